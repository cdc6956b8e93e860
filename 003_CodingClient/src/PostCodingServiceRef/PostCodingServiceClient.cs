namespace CodingClient.PostCodingServiceRef {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PostCodingServiceClient : System.ServiceModel.ClientBase<IPostCodingService>, IPostCodingService {
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginGetServiceVersionDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndGetServiceVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetServiceVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginGetAgentListDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndGetAgentListDelegate;
        
        private System.Threading.SendOrPostCallback onGetAgentListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginLoginDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndLoginDelegate;
        
        private System.Threading.SendOrPostCallback onLoginCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginLoginByNameDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndLoginByNameDelegate;
        
        private System.Threading.SendOrPostCallback onLoginByNameCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginLogoutDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndLogoutDelegate;
        
        private System.Threading.SendOrPostCallback onLogoutCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginLogoutSimpleDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndLogoutSimpleDelegate;
        
        private System.Threading.SendOrPostCallback onLogoutSimpleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginGetAgentCodingProjectsDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndGetAgentCodingProjectsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAgentCodingProjectsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginGetSurveyQuestionsDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndGetSurveyQuestionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSurveyQuestionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginGetInterviewsDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndGetInterviewsDelegate;
        
        private System.Threading.SendOrPostCallback onGetInterviewsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginGetInterviewByIDDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndGetInterviewByIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetInterviewByIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginGetInterviewsByIDsDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndGetInterviewsByIDsDelegate;
        
        private System.Threading.SendOrPostCallback onGetInterviewsByIDsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginExecuteCommandsDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndExecuteCommandsDelegate;
        
        private System.Threading.SendOrPostCallback onExecuteCommandsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginUpdateQuestionDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndUpdateQuestionDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateQuestionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginUpdateMultipleQuestionsDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndUpdateMultipleQuestionsDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateMultipleQuestionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginGetCodingSessionsDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndGetCodingSessionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetCodingSessionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginGetCodingCommandsDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndGetCodingCommandsDelegate;
        
        private System.Threading.SendOrPostCallback onGetCodingCommandsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginGetCodingCommandsFromSessionsDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndGetCodingCommandsFromSessionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetCodingCommandsFromSessionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginGetCodingAgentsDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndGetCodingAgentsDelegate;
        
        private System.Threading.SendOrPostCallback onGetCodingAgentsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginGetCCAVersionDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndGetCCAVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetCCAVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginGetListenersCountDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndGetListenersCountDelegate;
        
        private System.Threading.SendOrPostCallback onGetListenersCountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginGetSessionRemainingTimeDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndGetSessionRemainingTimeDelegate;
        
        private System.Threading.SendOrPostCallback onGetSessionRemainingTimeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginKeepAliveDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndKeepAliveDelegate;
        
        private System.Threading.SendOrPostCallback onKeepAliveCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginWebGetAgentListDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndWebGetAgentListDelegate;
        
        private System.Threading.SendOrPostCallback onWebGetAgentListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginEchoWithGetDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndEchoWithGetDelegate;
        
        private System.Threading.SendOrPostCallback onEchoWithGetCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginWebLogoutSimpleDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndWebLogoutSimpleDelegate;
        
        private System.Threading.SendOrPostCallback onWebLogoutSimpleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginSpoofQuestionChangesDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndSpoofQuestionChangesDelegate;
        
        private System.Threading.SendOrPostCallback onSpoofQuestionChangesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        /// <remarks/>
        public void SetOperationTimeout(System.TimeSpan timeout) {
            ((System.ServiceModel.IContextChannel)(base.Channel)).OperationTimeout = timeout;
        }
        
        /// <remarks/>
        public PostCodingServiceClient() {
        }
        
        /// <remarks/>
        public PostCodingServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public PostCodingServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public PostCodingServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public PostCodingServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<GetServiceVersionCompletedEventArgs1> GetServiceVersionCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetAgentListCompletedEventArgs1> GetAgentListCompleted;
        
        /// <remarks/>
        public event System.EventHandler<LoginCompletedEventArgs1> LoginCompleted;
        
        /// <remarks/>
        public event System.EventHandler<LoginByNameCompletedEventArgs1> LoginByNameCompleted;
        
        /// <remarks/>
        public event System.EventHandler<LogoutCompletedEventArgs1> LogoutCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogoutSimpleCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetAgentCodingProjectsCompletedEventArgs1> GetAgentCodingProjectsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetSurveyQuestionsCompletedEventArgs1> GetSurveyQuestionsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetInterviewsCompletedEventArgs1> GetInterviewsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetInterviewByIDCompletedEventArgs1> GetInterviewByIDCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetInterviewsByIDsCompletedEventArgs1> GetInterviewsByIDsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ExecuteCommandsCompletedEventArgs1> ExecuteCommandsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<UpdateQuestionCompletedEventArgs1> UpdateQuestionCompleted;
        
        /// <remarks/>
        public event System.EventHandler<UpdateMultipleQuestionsCompletedEventArgs1> UpdateMultipleQuestionsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetCodingSessionsCompletedEventArgs1> GetCodingSessionsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetCodingCommandsCompletedEventArgs1> GetCodingCommandsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetCodingCommandsFromSessionsCompletedEventArgs1> GetCodingCommandsFromSessionsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetCodingAgentsCompletedEventArgs1> GetCodingAgentsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetCCAVersionCompletedEventArgs1> GetCCAVersionCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetListenersCountCompletedEventArgs1> GetListenersCountCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetSessionRemainingTimeCompletedEventArgs1> GetSessionRemainingTimeCompleted;
        
        /// <remarks/>
        public event System.EventHandler<KeepAliveCompletedEventArgs1> KeepAliveCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WebGetAgentListCompletedEventArgs1> WebGetAgentListCompleted;
        
        /// <remarks/>
        public event System.EventHandler<EchoWithGetCompletedEventArgs1> EchoWithGetCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> WebLogoutSimpleCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SpoofQuestionChangesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginGetServiceVersion(GetServiceVersionMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetServiceVersion(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetServiceVersionMsgOut IPostCodingService.EndGetServiceVersion(System.IAsyncResult result) {
            return base.Channel.EndGetServiceVersion(result);
        }
        
        private System.IAsyncResult OnBeginGetServiceVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetServiceVersionMsgIn inValue0 = ((GetServiceVersionMsgIn)(inValues[0]));
            return ((IPostCodingService)(this)).BeginGetServiceVersion(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetServiceVersion(System.IAsyncResult result) {
            GetServiceVersionMsgOut retVal = ((IPostCodingService)(this)).EndGetServiceVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetServiceVersionCompleted(object state) {
            if ((this.GetServiceVersionCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetServiceVersionCompleted(this, new GetServiceVersionCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetServiceVersionAsync(GetServiceVersionMsgIn message) {
            this.GetServiceVersionAsync(message, null);
        }
        
        /// <remarks/>
        public void GetServiceVersionAsync(GetServiceVersionMsgIn message, object userState) {
            if ((this.onBeginGetServiceVersionDelegate == null)) {
                this.onBeginGetServiceVersionDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginGetServiceVersion);
            }
            if ((this.onEndGetServiceVersionDelegate == null)) {
                this.onEndGetServiceVersionDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndGetServiceVersion);
            }
            if ((this.onGetServiceVersionCompletedDelegate == null)) {
                this.onGetServiceVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServiceVersionCompleted);
            }
            base.InvokeAsync(this.onBeginGetServiceVersionDelegate, new object[] {
                        message}, this.onEndGetServiceVersionDelegate, this.onGetServiceVersionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginGetAgentList(GetAgentListMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAgentList(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAgentListMsgOut IPostCodingService.EndGetAgentList(System.IAsyncResult result) {
            return base.Channel.EndGetAgentList(result);
        }
        
        private System.IAsyncResult OnBeginGetAgentList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetAgentListMsgIn inValue0 = ((GetAgentListMsgIn)(inValues[0]));
            return ((IPostCodingService)(this)).BeginGetAgentList(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetAgentList(System.IAsyncResult result) {
            GetAgentListMsgOut retVal = ((IPostCodingService)(this)).EndGetAgentList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAgentListCompleted(object state) {
            if ((this.GetAgentListCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAgentListCompleted(this, new GetAgentListCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetAgentListAsync(GetAgentListMsgIn message) {
            this.GetAgentListAsync(message, null);
        }
        
        /// <remarks/>
        public void GetAgentListAsync(GetAgentListMsgIn message, object userState) {
            if ((this.onBeginGetAgentListDelegate == null)) {
                this.onBeginGetAgentListDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginGetAgentList);
            }
            if ((this.onEndGetAgentListDelegate == null)) {
                this.onEndGetAgentListDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndGetAgentList);
            }
            if ((this.onGetAgentListCompletedDelegate == null)) {
                this.onGetAgentListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAgentListCompleted);
            }
            base.InvokeAsync(this.onBeginGetAgentListDelegate, new object[] {
                        message}, this.onEndGetAgentListDelegate, this.onGetAgentListCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginLogin(LoginMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogin(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginMsgOut IPostCodingService.EndLogin(System.IAsyncResult result) {
            return base.Channel.EndLogin(result);
        }
        
        private System.IAsyncResult OnBeginLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            LoginMsgIn inValue0 = ((LoginMsgIn)(inValues[0]));
            return ((IPostCodingService)(this)).BeginLogin(inValue0, callback, asyncState);
        }
        
        private object[] OnEndLogin(System.IAsyncResult result) {
            LoginMsgOut retVal = ((IPostCodingService)(this)).EndLogin(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoginCompleted(object state) {
            if ((this.LoginCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.LoginCompleted(this, new LoginCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void LoginAsync(LoginMsgIn message) {
            this.LoginAsync(message, null);
        }
        
        /// <remarks/>
        public void LoginAsync(LoginMsgIn message, object userState) {
            if ((this.onBeginLoginDelegate == null)) {
                this.onBeginLoginDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginLogin);
            }
            if ((this.onEndLoginDelegate == null)) {
                this.onEndLoginDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndLogin);
            }
            if ((this.onLoginCompletedDelegate == null)) {
                this.onLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginCompleted);
            }
            base.InvokeAsync(this.onBeginLoginDelegate, new object[] {
                        message}, this.onEndLoginDelegate, this.onLoginCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginLoginByName(LoginByNameMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoginByName(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginMsgOut IPostCodingService.EndLoginByName(System.IAsyncResult result) {
            return base.Channel.EndLoginByName(result);
        }
        
        private System.IAsyncResult OnBeginLoginByName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            LoginByNameMsgIn inValue0 = ((LoginByNameMsgIn)(inValues[0]));
            return ((IPostCodingService)(this)).BeginLoginByName(inValue0, callback, asyncState);
        }
        
        private object[] OnEndLoginByName(System.IAsyncResult result) {
            LoginMsgOut retVal = ((IPostCodingService)(this)).EndLoginByName(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoginByNameCompleted(object state) {
            if ((this.LoginByNameCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.LoginByNameCompleted(this, new LoginByNameCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void LoginByNameAsync(LoginByNameMsgIn message) {
            this.LoginByNameAsync(message, null);
        }
        
        /// <remarks/>
        public void LoginByNameAsync(LoginByNameMsgIn message, object userState) {
            if ((this.onBeginLoginByNameDelegate == null)) {
                this.onBeginLoginByNameDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginLoginByName);
            }
            if ((this.onEndLoginByNameDelegate == null)) {
                this.onEndLoginByNameDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndLoginByName);
            }
            if ((this.onLoginByNameCompletedDelegate == null)) {
                this.onLoginByNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginByNameCompleted);
            }
            base.InvokeAsync(this.onBeginLoginByNameDelegate, new object[] {
                        message}, this.onEndLoginByNameDelegate, this.onLoginByNameCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginLogout(LogoutMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogout(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LogoutMsgOut IPostCodingService.EndLogout(System.IAsyncResult result) {
            return base.Channel.EndLogout(result);
        }
        
        private System.IAsyncResult OnBeginLogout(object[] inValues, System.AsyncCallback callback, object asyncState) {
            LogoutMsgIn inValue0 = ((LogoutMsgIn)(inValues[0]));
            return ((IPostCodingService)(this)).BeginLogout(inValue0, callback, asyncState);
        }
        
        private object[] OnEndLogout(System.IAsyncResult result) {
            LogoutMsgOut retVal = ((IPostCodingService)(this)).EndLogout(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLogoutCompleted(object state) {
            if ((this.LogoutCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.LogoutCompleted(this, new LogoutCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void LogoutAsync(LogoutMsgIn message) {
            this.LogoutAsync(message, null);
        }
        
        /// <remarks/>
        public void LogoutAsync(LogoutMsgIn message, object userState) {
            if ((this.onBeginLogoutDelegate == null)) {
                this.onBeginLogoutDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginLogout);
            }
            if ((this.onEndLogoutDelegate == null)) {
                this.onEndLogoutDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndLogout);
            }
            if ((this.onLogoutCompletedDelegate == null)) {
                this.onLogoutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogoutCompleted);
            }
            base.InvokeAsync(this.onBeginLogoutDelegate, new object[] {
                        message}, this.onEndLogoutDelegate, this.onLogoutCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginLogoutSimple(string token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogoutSimple(token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IPostCodingService.EndLogoutSimple(System.IAsyncResult result) {
            base.Channel.EndLogoutSimple(result);
        }
        
        private System.IAsyncResult OnBeginLogoutSimple(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string inValue0 = ((string)(inValues[0]));
            return ((IPostCodingService)(this)).BeginLogoutSimple(inValue0, callback, asyncState);
        }
        
        private object[] OnEndLogoutSimple(System.IAsyncResult result) {
            ((IPostCodingService)(this)).EndLogoutSimple(result);
            return null;
        }
        
        private void OnLogoutSimpleCompleted(object state) {
            if ((this.LogoutSimpleCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.LogoutSimpleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void LogoutSimpleAsync(string token) {
            this.LogoutSimpleAsync(token, null);
        }
        
        /// <remarks/>
        public void LogoutSimpleAsync(string token, object userState) {
            if ((this.onBeginLogoutSimpleDelegate == null)) {
                this.onBeginLogoutSimpleDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginLogoutSimple);
            }
            if ((this.onEndLogoutSimpleDelegate == null)) {
                this.onEndLogoutSimpleDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndLogoutSimple);
            }
            if ((this.onLogoutSimpleCompletedDelegate == null)) {
                this.onLogoutSimpleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogoutSimpleCompleted);
            }
            base.InvokeAsync(this.onBeginLogoutSimpleDelegate, new object[] {
                        token}, this.onEndLogoutSimpleDelegate, this.onLogoutSimpleCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginGetAgentCodingProjects(GetAgentCodingProjectsMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAgentCodingProjects(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAgentCodingProjectsMsgOut IPostCodingService.EndGetAgentCodingProjects(System.IAsyncResult result) {
            return base.Channel.EndGetAgentCodingProjects(result);
        }
        
        private System.IAsyncResult OnBeginGetAgentCodingProjects(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetAgentCodingProjectsMsgIn inValue0 = ((GetAgentCodingProjectsMsgIn)(inValues[0]));
            return ((IPostCodingService)(this)).BeginGetAgentCodingProjects(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetAgentCodingProjects(System.IAsyncResult result) {
            GetAgentCodingProjectsMsgOut retVal = ((IPostCodingService)(this)).EndGetAgentCodingProjects(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAgentCodingProjectsCompleted(object state) {
            if ((this.GetAgentCodingProjectsCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAgentCodingProjectsCompleted(this, new GetAgentCodingProjectsCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetAgentCodingProjectsAsync(GetAgentCodingProjectsMsgIn message) {
            this.GetAgentCodingProjectsAsync(message, null);
        }
        
        /// <remarks/>
        public void GetAgentCodingProjectsAsync(GetAgentCodingProjectsMsgIn message, object userState) {
            if ((this.onBeginGetAgentCodingProjectsDelegate == null)) {
                this.onBeginGetAgentCodingProjectsDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginGetAgentCodingProjects);
            }
            if ((this.onEndGetAgentCodingProjectsDelegate == null)) {
                this.onEndGetAgentCodingProjectsDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndGetAgentCodingProjects);
            }
            if ((this.onGetAgentCodingProjectsCompletedDelegate == null)) {
                this.onGetAgentCodingProjectsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAgentCodingProjectsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAgentCodingProjectsDelegate, new object[] {
                        message}, this.onEndGetAgentCodingProjectsDelegate, this.onGetAgentCodingProjectsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginGetSurveyQuestions(GetSurveyQuestionsMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSurveyQuestions(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSurveyQuestionsMsgOut IPostCodingService.EndGetSurveyQuestions(System.IAsyncResult result) {
            return base.Channel.EndGetSurveyQuestions(result);
        }
        
        private System.IAsyncResult OnBeginGetSurveyQuestions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetSurveyQuestionsMsgIn inValue0 = ((GetSurveyQuestionsMsgIn)(inValues[0]));
            return ((IPostCodingService)(this)).BeginGetSurveyQuestions(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetSurveyQuestions(System.IAsyncResult result) {
            GetSurveyQuestionsMsgOut retVal = ((IPostCodingService)(this)).EndGetSurveyQuestions(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSurveyQuestionsCompleted(object state) {
            if ((this.GetSurveyQuestionsCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSurveyQuestionsCompleted(this, new GetSurveyQuestionsCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetSurveyQuestionsAsync(GetSurveyQuestionsMsgIn message) {
            this.GetSurveyQuestionsAsync(message, null);
        }
        
        /// <remarks/>
        public void GetSurveyQuestionsAsync(GetSurveyQuestionsMsgIn message, object userState) {
            if ((this.onBeginGetSurveyQuestionsDelegate == null)) {
                this.onBeginGetSurveyQuestionsDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginGetSurveyQuestions);
            }
            if ((this.onEndGetSurveyQuestionsDelegate == null)) {
                this.onEndGetSurveyQuestionsDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndGetSurveyQuestions);
            }
            if ((this.onGetSurveyQuestionsCompletedDelegate == null)) {
                this.onGetSurveyQuestionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSurveyQuestionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetSurveyQuestionsDelegate, new object[] {
                        message}, this.onEndGetSurveyQuestionsDelegate, this.onGetSurveyQuestionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginGetInterviews(GetInterviewsMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetInterviews(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInterviewsMsgOut IPostCodingService.EndGetInterviews(System.IAsyncResult result) {
            return base.Channel.EndGetInterviews(result);
        }
        
        private System.IAsyncResult OnBeginGetInterviews(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetInterviewsMsgIn inValue0 = ((GetInterviewsMsgIn)(inValues[0]));
            return ((IPostCodingService)(this)).BeginGetInterviews(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetInterviews(System.IAsyncResult result) {
            GetInterviewsMsgOut retVal = ((IPostCodingService)(this)).EndGetInterviews(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetInterviewsCompleted(object state) {
            if ((this.GetInterviewsCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetInterviewsCompleted(this, new GetInterviewsCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetInterviewsAsync(GetInterviewsMsgIn message) {
            this.GetInterviewsAsync(message, null);
        }
        
        /// <remarks/>
        public void GetInterviewsAsync(GetInterviewsMsgIn message, object userState) {
            if ((this.onBeginGetInterviewsDelegate == null)) {
                this.onBeginGetInterviewsDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginGetInterviews);
            }
            if ((this.onEndGetInterviewsDelegate == null)) {
                this.onEndGetInterviewsDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndGetInterviews);
            }
            if ((this.onGetInterviewsCompletedDelegate == null)) {
                this.onGetInterviewsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetInterviewsCompleted);
            }
            base.InvokeAsync(this.onBeginGetInterviewsDelegate, new object[] {
                        message}, this.onEndGetInterviewsDelegate, this.onGetInterviewsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginGetInterviewByID(GetInterviewByIDMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetInterviewByID(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInterviewByIDMsgOut IPostCodingService.EndGetInterviewByID(System.IAsyncResult result) {
            return base.Channel.EndGetInterviewByID(result);
        }
        
        private System.IAsyncResult OnBeginGetInterviewByID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetInterviewByIDMsgIn inValue0 = ((GetInterviewByIDMsgIn)(inValues[0]));
            return ((IPostCodingService)(this)).BeginGetInterviewByID(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetInterviewByID(System.IAsyncResult result) {
            GetInterviewByIDMsgOut retVal = ((IPostCodingService)(this)).EndGetInterviewByID(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetInterviewByIDCompleted(object state) {
            if ((this.GetInterviewByIDCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetInterviewByIDCompleted(this, new GetInterviewByIDCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetInterviewByIDAsync(GetInterviewByIDMsgIn message) {
            this.GetInterviewByIDAsync(message, null);
        }
        
        /// <remarks/>
        public void GetInterviewByIDAsync(GetInterviewByIDMsgIn message, object userState) {
            if ((this.onBeginGetInterviewByIDDelegate == null)) {
                this.onBeginGetInterviewByIDDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginGetInterviewByID);
            }
            if ((this.onEndGetInterviewByIDDelegate == null)) {
                this.onEndGetInterviewByIDDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndGetInterviewByID);
            }
            if ((this.onGetInterviewByIDCompletedDelegate == null)) {
                this.onGetInterviewByIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetInterviewByIDCompleted);
            }
            base.InvokeAsync(this.onBeginGetInterviewByIDDelegate, new object[] {
                        message}, this.onEndGetInterviewByIDDelegate, this.onGetInterviewByIDCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginGetInterviewsByIDs(GetInterviewsByIDsMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetInterviewsByIDs(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInterviewsByIDsMsgOut IPostCodingService.EndGetInterviewsByIDs(System.IAsyncResult result) {
            return base.Channel.EndGetInterviewsByIDs(result);
        }
        
        private System.IAsyncResult OnBeginGetInterviewsByIDs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetInterviewsByIDsMsgIn inValue0 = ((GetInterviewsByIDsMsgIn)(inValues[0]));
            return ((IPostCodingService)(this)).BeginGetInterviewsByIDs(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetInterviewsByIDs(System.IAsyncResult result) {
            GetInterviewsByIDsMsgOut retVal = ((IPostCodingService)(this)).EndGetInterviewsByIDs(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetInterviewsByIDsCompleted(object state) {
            if ((this.GetInterviewsByIDsCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetInterviewsByIDsCompleted(this, new GetInterviewsByIDsCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetInterviewsByIDsAsync(GetInterviewsByIDsMsgIn message) {
            this.GetInterviewsByIDsAsync(message, null);
        }
        
        /// <remarks/>
        public void GetInterviewsByIDsAsync(GetInterviewsByIDsMsgIn message, object userState) {
            if ((this.onBeginGetInterviewsByIDsDelegate == null)) {
                this.onBeginGetInterviewsByIDsDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginGetInterviewsByIDs);
            }
            if ((this.onEndGetInterviewsByIDsDelegate == null)) {
                this.onEndGetInterviewsByIDsDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndGetInterviewsByIDs);
            }
            if ((this.onGetInterviewsByIDsCompletedDelegate == null)) {
                this.onGetInterviewsByIDsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetInterviewsByIDsCompleted);
            }
            base.InvokeAsync(this.onBeginGetInterviewsByIDsDelegate, new object[] {
                        message}, this.onEndGetInterviewsByIDsDelegate, this.onGetInterviewsByIDsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginExecuteCommands(ExecuteCommandsMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExecuteCommands(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecuteCommandsMsgOut IPostCodingService.EndExecuteCommands(System.IAsyncResult result) {
            return base.Channel.EndExecuteCommands(result);
        }
        
        private System.IAsyncResult OnBeginExecuteCommands(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ExecuteCommandsMsgIn inValue0 = ((ExecuteCommandsMsgIn)(inValues[0]));
            return ((IPostCodingService)(this)).BeginExecuteCommands(inValue0, callback, asyncState);
        }
        
        private object[] OnEndExecuteCommands(System.IAsyncResult result) {
            ExecuteCommandsMsgOut retVal = ((IPostCodingService)(this)).EndExecuteCommands(result);
            return new object[] {
                    retVal};
        }
        
        private void OnExecuteCommandsCompleted(object state) {
            if ((this.ExecuteCommandsCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExecuteCommandsCompleted(this, new ExecuteCommandsCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ExecuteCommandsAsync(ExecuteCommandsMsgIn message) {
            this.ExecuteCommandsAsync(message, null);
        }
        
        /// <remarks/>
        public void ExecuteCommandsAsync(ExecuteCommandsMsgIn message, object userState) {
            if ((this.onBeginExecuteCommandsDelegate == null)) {
                this.onBeginExecuteCommandsDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginExecuteCommands);
            }
            if ((this.onEndExecuteCommandsDelegate == null)) {
                this.onEndExecuteCommandsDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndExecuteCommands);
            }
            if ((this.onExecuteCommandsCompletedDelegate == null)) {
                this.onExecuteCommandsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExecuteCommandsCompleted);
            }
            base.InvokeAsync(this.onBeginExecuteCommandsDelegate, new object[] {
                        message}, this.onEndExecuteCommandsDelegate, this.onExecuteCommandsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginUpdateQuestion(UpdateQuestionMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateQuestion(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateQuestionMsgOut IPostCodingService.EndUpdateQuestion(System.IAsyncResult result) {
            return base.Channel.EndUpdateQuestion(result);
        }
        
        private System.IAsyncResult OnBeginUpdateQuestion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            UpdateQuestionMsgIn inValue0 = ((UpdateQuestionMsgIn)(inValues[0]));
            return ((IPostCodingService)(this)).BeginUpdateQuestion(inValue0, callback, asyncState);
        }
        
        private object[] OnEndUpdateQuestion(System.IAsyncResult result) {
            UpdateQuestionMsgOut retVal = ((IPostCodingService)(this)).EndUpdateQuestion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateQuestionCompleted(object state) {
            if ((this.UpdateQuestionCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateQuestionCompleted(this, new UpdateQuestionCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void UpdateQuestionAsync(UpdateQuestionMsgIn message) {
            this.UpdateQuestionAsync(message, null);
        }
        
        /// <remarks/>
        public void UpdateQuestionAsync(UpdateQuestionMsgIn message, object userState) {
            if ((this.onBeginUpdateQuestionDelegate == null)) {
                this.onBeginUpdateQuestionDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginUpdateQuestion);
            }
            if ((this.onEndUpdateQuestionDelegate == null)) {
                this.onEndUpdateQuestionDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndUpdateQuestion);
            }
            if ((this.onUpdateQuestionCompletedDelegate == null)) {
                this.onUpdateQuestionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateQuestionCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateQuestionDelegate, new object[] {
                        message}, this.onEndUpdateQuestionDelegate, this.onUpdateQuestionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginUpdateMultipleQuestions(UpdateMultipleQuestionsMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateMultipleQuestions(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateMultipleQuestionsMsgOut IPostCodingService.EndUpdateMultipleQuestions(System.IAsyncResult result) {
            return base.Channel.EndUpdateMultipleQuestions(result);
        }
        
        private System.IAsyncResult OnBeginUpdateMultipleQuestions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            UpdateMultipleQuestionsMsgIn inValue0 = ((UpdateMultipleQuestionsMsgIn)(inValues[0]));
            return ((IPostCodingService)(this)).BeginUpdateMultipleQuestions(inValue0, callback, asyncState);
        }
        
        private object[] OnEndUpdateMultipleQuestions(System.IAsyncResult result) {
            UpdateMultipleQuestionsMsgOut retVal = ((IPostCodingService)(this)).EndUpdateMultipleQuestions(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateMultipleQuestionsCompleted(object state) {
            if ((this.UpdateMultipleQuestionsCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateMultipleQuestionsCompleted(this, new UpdateMultipleQuestionsCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void UpdateMultipleQuestionsAsync(UpdateMultipleQuestionsMsgIn message) {
            this.UpdateMultipleQuestionsAsync(message, null);
        }
        
        /// <remarks/>
        public void UpdateMultipleQuestionsAsync(UpdateMultipleQuestionsMsgIn message, object userState) {
            if ((this.onBeginUpdateMultipleQuestionsDelegate == null)) {
                this.onBeginUpdateMultipleQuestionsDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginUpdateMultipleQuestions);
            }
            if ((this.onEndUpdateMultipleQuestionsDelegate == null)) {
                this.onEndUpdateMultipleQuestionsDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndUpdateMultipleQuestions);
            }
            if ((this.onUpdateMultipleQuestionsCompletedDelegate == null)) {
                this.onUpdateMultipleQuestionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateMultipleQuestionsCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateMultipleQuestionsDelegate, new object[] {
                        message}, this.onEndUpdateMultipleQuestionsDelegate, this.onUpdateMultipleQuestionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginGetCodingSessions(GetCodingSessionsMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCodingSessions(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCodingSessionsMsgOut IPostCodingService.EndGetCodingSessions(System.IAsyncResult result) {
            return base.Channel.EndGetCodingSessions(result);
        }
        
        private System.IAsyncResult OnBeginGetCodingSessions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetCodingSessionsMsgIn inValue0 = ((GetCodingSessionsMsgIn)(inValues[0]));
            return ((IPostCodingService)(this)).BeginGetCodingSessions(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetCodingSessions(System.IAsyncResult result) {
            GetCodingSessionsMsgOut retVal = ((IPostCodingService)(this)).EndGetCodingSessions(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCodingSessionsCompleted(object state) {
            if ((this.GetCodingSessionsCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCodingSessionsCompleted(this, new GetCodingSessionsCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCodingSessionsAsync(GetCodingSessionsMsgIn message) {
            this.GetCodingSessionsAsync(message, null);
        }
        
        /// <remarks/>
        public void GetCodingSessionsAsync(GetCodingSessionsMsgIn message, object userState) {
            if ((this.onBeginGetCodingSessionsDelegate == null)) {
                this.onBeginGetCodingSessionsDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginGetCodingSessions);
            }
            if ((this.onEndGetCodingSessionsDelegate == null)) {
                this.onEndGetCodingSessionsDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndGetCodingSessions);
            }
            if ((this.onGetCodingSessionsCompletedDelegate == null)) {
                this.onGetCodingSessionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCodingSessionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetCodingSessionsDelegate, new object[] {
                        message}, this.onEndGetCodingSessionsDelegate, this.onGetCodingSessionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginGetCodingCommands(GetCodingCommandsMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCodingCommands(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCodingCommandsMsgOut IPostCodingService.EndGetCodingCommands(System.IAsyncResult result) {
            return base.Channel.EndGetCodingCommands(result);
        }
        
        private System.IAsyncResult OnBeginGetCodingCommands(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetCodingCommandsMsgIn inValue0 = ((GetCodingCommandsMsgIn)(inValues[0]));
            return ((IPostCodingService)(this)).BeginGetCodingCommands(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetCodingCommands(System.IAsyncResult result) {
            GetCodingCommandsMsgOut retVal = ((IPostCodingService)(this)).EndGetCodingCommands(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCodingCommandsCompleted(object state) {
            if ((this.GetCodingCommandsCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCodingCommandsCompleted(this, new GetCodingCommandsCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCodingCommandsAsync(GetCodingCommandsMsgIn message) {
            this.GetCodingCommandsAsync(message, null);
        }
        
        /// <remarks/>
        public void GetCodingCommandsAsync(GetCodingCommandsMsgIn message, object userState) {
            if ((this.onBeginGetCodingCommandsDelegate == null)) {
                this.onBeginGetCodingCommandsDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginGetCodingCommands);
            }
            if ((this.onEndGetCodingCommandsDelegate == null)) {
                this.onEndGetCodingCommandsDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndGetCodingCommands);
            }
            if ((this.onGetCodingCommandsCompletedDelegate == null)) {
                this.onGetCodingCommandsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCodingCommandsCompleted);
            }
            base.InvokeAsync(this.onBeginGetCodingCommandsDelegate, new object[] {
                        message}, this.onEndGetCodingCommandsDelegate, this.onGetCodingCommandsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginGetCodingCommandsFromSessions(GetCodingCommandsFromSessionsMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCodingCommandsFromSessions(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCodingCommandsMsgOut IPostCodingService.EndGetCodingCommandsFromSessions(System.IAsyncResult result) {
            return base.Channel.EndGetCodingCommandsFromSessions(result);
        }
        
        private System.IAsyncResult OnBeginGetCodingCommandsFromSessions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetCodingCommandsFromSessionsMsgIn inValue0 = ((GetCodingCommandsFromSessionsMsgIn)(inValues[0]));
            return ((IPostCodingService)(this)).BeginGetCodingCommandsFromSessions(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetCodingCommandsFromSessions(System.IAsyncResult result) {
            GetCodingCommandsMsgOut retVal = ((IPostCodingService)(this)).EndGetCodingCommandsFromSessions(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCodingCommandsFromSessionsCompleted(object state) {
            if ((this.GetCodingCommandsFromSessionsCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCodingCommandsFromSessionsCompleted(this, new GetCodingCommandsFromSessionsCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCodingCommandsFromSessionsAsync(GetCodingCommandsFromSessionsMsgIn message) {
            this.GetCodingCommandsFromSessionsAsync(message, null);
        }
        
        /// <remarks/>
        public void GetCodingCommandsFromSessionsAsync(GetCodingCommandsFromSessionsMsgIn message, object userState) {
            if ((this.onBeginGetCodingCommandsFromSessionsDelegate == null)) {
                this.onBeginGetCodingCommandsFromSessionsDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginGetCodingCommandsFromSessions);
            }
            if ((this.onEndGetCodingCommandsFromSessionsDelegate == null)) {
                this.onEndGetCodingCommandsFromSessionsDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndGetCodingCommandsFromSessions);
            }
            if ((this.onGetCodingCommandsFromSessionsCompletedDelegate == null)) {
                this.onGetCodingCommandsFromSessionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCodingCommandsFromSessionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetCodingCommandsFromSessionsDelegate, new object[] {
                        message}, this.onEndGetCodingCommandsFromSessionsDelegate, this.onGetCodingCommandsFromSessionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginGetCodingAgents(GetCodingAgentsMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCodingAgents(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCodingAgentsMsgOut IPostCodingService.EndGetCodingAgents(System.IAsyncResult result) {
            return base.Channel.EndGetCodingAgents(result);
        }
        
        private System.IAsyncResult OnBeginGetCodingAgents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetCodingAgentsMsgIn inValue0 = ((GetCodingAgentsMsgIn)(inValues[0]));
            return ((IPostCodingService)(this)).BeginGetCodingAgents(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetCodingAgents(System.IAsyncResult result) {
            GetCodingAgentsMsgOut retVal = ((IPostCodingService)(this)).EndGetCodingAgents(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCodingAgentsCompleted(object state) {
            if ((this.GetCodingAgentsCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCodingAgentsCompleted(this, new GetCodingAgentsCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCodingAgentsAsync(GetCodingAgentsMsgIn message) {
            this.GetCodingAgentsAsync(message, null);
        }
        
        /// <remarks/>
        public void GetCodingAgentsAsync(GetCodingAgentsMsgIn message, object userState) {
            if ((this.onBeginGetCodingAgentsDelegate == null)) {
                this.onBeginGetCodingAgentsDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginGetCodingAgents);
            }
            if ((this.onEndGetCodingAgentsDelegate == null)) {
                this.onEndGetCodingAgentsDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndGetCodingAgents);
            }
            if ((this.onGetCodingAgentsCompletedDelegate == null)) {
                this.onGetCodingAgentsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCodingAgentsCompleted);
            }
            base.InvokeAsync(this.onBeginGetCodingAgentsDelegate, new object[] {
                        message}, this.onEndGetCodingAgentsDelegate, this.onGetCodingAgentsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginGetCCAVersion(GetCCAVersionMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCCAVersion(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCCAVersionMsgOut IPostCodingService.EndGetCCAVersion(System.IAsyncResult result) {
            return base.Channel.EndGetCCAVersion(result);
        }
        
        private System.IAsyncResult OnBeginGetCCAVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetCCAVersionMsgIn inValue0 = ((GetCCAVersionMsgIn)(inValues[0]));
            return ((IPostCodingService)(this)).BeginGetCCAVersion(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetCCAVersion(System.IAsyncResult result) {
            GetCCAVersionMsgOut retVal = ((IPostCodingService)(this)).EndGetCCAVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCCAVersionCompleted(object state) {
            if ((this.GetCCAVersionCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCCAVersionCompleted(this, new GetCCAVersionCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCCAVersionAsync(GetCCAVersionMsgIn message) {
            this.GetCCAVersionAsync(message, null);
        }
        
        /// <remarks/>
        public void GetCCAVersionAsync(GetCCAVersionMsgIn message, object userState) {
            if ((this.onBeginGetCCAVersionDelegate == null)) {
                this.onBeginGetCCAVersionDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginGetCCAVersion);
            }
            if ((this.onEndGetCCAVersionDelegate == null)) {
                this.onEndGetCCAVersionDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndGetCCAVersion);
            }
            if ((this.onGetCCAVersionCompletedDelegate == null)) {
                this.onGetCCAVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCCAVersionCompleted);
            }
            base.InvokeAsync(this.onBeginGetCCAVersionDelegate, new object[] {
                        message}, this.onEndGetCCAVersionDelegate, this.onGetCCAVersionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginGetListenersCount(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetListenersCount(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int IPostCodingService.EndGetListenersCount(System.IAsyncResult result) {
            return base.Channel.EndGetListenersCount(result);
        }
        
        private System.IAsyncResult OnBeginGetListenersCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IPostCodingService)(this)).BeginGetListenersCount(callback, asyncState);
        }
        
        private object[] OnEndGetListenersCount(System.IAsyncResult result) {
            int retVal = ((IPostCodingService)(this)).EndGetListenersCount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetListenersCountCompleted(object state) {
            if ((this.GetListenersCountCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetListenersCountCompleted(this, new GetListenersCountCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetListenersCountAsync() {
            this.GetListenersCountAsync(null);
        }
        
        /// <remarks/>
        public void GetListenersCountAsync(object userState) {
            if ((this.onBeginGetListenersCountDelegate == null)) {
                this.onBeginGetListenersCountDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginGetListenersCount);
            }
            if ((this.onEndGetListenersCountDelegate == null)) {
                this.onEndGetListenersCountDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndGetListenersCount);
            }
            if ((this.onGetListenersCountCompletedDelegate == null)) {
                this.onGetListenersCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetListenersCountCompleted);
            }
            base.InvokeAsync(this.onBeginGetListenersCountDelegate, null, this.onEndGetListenersCountDelegate, this.onGetListenersCountCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginGetSessionRemainingTime(GetSessionRemainingTimeMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSessionRemainingTime(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSessionRemainingTimeMsgOut IPostCodingService.EndGetSessionRemainingTime(System.IAsyncResult result) {
            return base.Channel.EndGetSessionRemainingTime(result);
        }
        
        private System.IAsyncResult OnBeginGetSessionRemainingTime(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetSessionRemainingTimeMsgIn inValue0 = ((GetSessionRemainingTimeMsgIn)(inValues[0]));
            return ((IPostCodingService)(this)).BeginGetSessionRemainingTime(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetSessionRemainingTime(System.IAsyncResult result) {
            GetSessionRemainingTimeMsgOut retVal = ((IPostCodingService)(this)).EndGetSessionRemainingTime(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSessionRemainingTimeCompleted(object state) {
            if ((this.GetSessionRemainingTimeCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSessionRemainingTimeCompleted(this, new GetSessionRemainingTimeCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetSessionRemainingTimeAsync(GetSessionRemainingTimeMsgIn message) {
            this.GetSessionRemainingTimeAsync(message, null);
        }
        
        /// <remarks/>
        public void GetSessionRemainingTimeAsync(GetSessionRemainingTimeMsgIn message, object userState) {
            if ((this.onBeginGetSessionRemainingTimeDelegate == null)) {
                this.onBeginGetSessionRemainingTimeDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginGetSessionRemainingTime);
            }
            if ((this.onEndGetSessionRemainingTimeDelegate == null)) {
                this.onEndGetSessionRemainingTimeDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndGetSessionRemainingTime);
            }
            if ((this.onGetSessionRemainingTimeCompletedDelegate == null)) {
                this.onGetSessionRemainingTimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSessionRemainingTimeCompleted);
            }
            base.InvokeAsync(this.onBeginGetSessionRemainingTimeDelegate, new object[] {
                        message}, this.onEndGetSessionRemainingTimeDelegate, this.onGetSessionRemainingTimeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginKeepAlive(KeepAliveMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginKeepAlive(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KeepAliveMsgOut IPostCodingService.EndKeepAlive(System.IAsyncResult result) {
            return base.Channel.EndKeepAlive(result);
        }
        
        private System.IAsyncResult OnBeginKeepAlive(object[] inValues, System.AsyncCallback callback, object asyncState) {
            KeepAliveMsgIn inValue0 = ((KeepAliveMsgIn)(inValues[0]));
            return ((IPostCodingService)(this)).BeginKeepAlive(inValue0, callback, asyncState);
        }
        
        private object[] OnEndKeepAlive(System.IAsyncResult result) {
            KeepAliveMsgOut retVal = ((IPostCodingService)(this)).EndKeepAlive(result);
            return new object[] {
                    retVal};
        }
        
        private void OnKeepAliveCompleted(object state) {
            if ((this.KeepAliveCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.KeepAliveCompleted(this, new KeepAliveCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void KeepAliveAsync(KeepAliveMsgIn message) {
            this.KeepAliveAsync(message, null);
        }
        
        /// <remarks/>
        public void KeepAliveAsync(KeepAliveMsgIn message, object userState) {
            if ((this.onBeginKeepAliveDelegate == null)) {
                this.onBeginKeepAliveDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginKeepAlive);
            }
            if ((this.onEndKeepAliveDelegate == null)) {
                this.onEndKeepAliveDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndKeepAlive);
            }
            if ((this.onKeepAliveCompletedDelegate == null)) {
                this.onKeepAliveCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnKeepAliveCompleted);
            }
            base.InvokeAsync(this.onBeginKeepAliveDelegate, new object[] {
                        message}, this.onEndKeepAliveDelegate, this.onKeepAliveCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginWebGetAgentList(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWebGetAgentList(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] IPostCodingService.EndWebGetAgentList(System.IAsyncResult result) {
            return base.Channel.EndWebGetAgentList(result);
        }
        
        private System.IAsyncResult OnBeginWebGetAgentList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IPostCodingService)(this)).BeginWebGetAgentList(callback, asyncState);
        }
        
        private object[] OnEndWebGetAgentList(System.IAsyncResult result) {
            byte[] retVal = ((IPostCodingService)(this)).EndWebGetAgentList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnWebGetAgentListCompleted(object state) {
            if ((this.WebGetAgentListCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.WebGetAgentListCompleted(this, new WebGetAgentListCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void WebGetAgentListAsync() {
            this.WebGetAgentListAsync(null);
        }
        
        /// <remarks/>
        public void WebGetAgentListAsync(object userState) {
            if ((this.onBeginWebGetAgentListDelegate == null)) {
                this.onBeginWebGetAgentListDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginWebGetAgentList);
            }
            if ((this.onEndWebGetAgentListDelegate == null)) {
                this.onEndWebGetAgentListDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndWebGetAgentList);
            }
            if ((this.onWebGetAgentListCompletedDelegate == null)) {
                this.onWebGetAgentListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnWebGetAgentListCompleted);
            }
            base.InvokeAsync(this.onBeginWebGetAgentListDelegate, null, this.onEndWebGetAgentListDelegate, this.onWebGetAgentListCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginEchoWithGet(string text, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEchoWithGet(text, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] IPostCodingService.EndEchoWithGet(System.IAsyncResult result) {
            return base.Channel.EndEchoWithGet(result);
        }
        
        private System.IAsyncResult OnBeginEchoWithGet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string inValue0 = ((string)(inValues[0]));
            return ((IPostCodingService)(this)).BeginEchoWithGet(inValue0, callback, asyncState);
        }
        
        private object[] OnEndEchoWithGet(System.IAsyncResult result) {
            byte[] retVal = ((IPostCodingService)(this)).EndEchoWithGet(result);
            return new object[] {
                    retVal};
        }
        
        private void OnEchoWithGetCompleted(object state) {
            if ((this.EchoWithGetCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.EchoWithGetCompleted(this, new EchoWithGetCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void EchoWithGetAsync(string text) {
            this.EchoWithGetAsync(text, null);
        }
        
        /// <remarks/>
        public void EchoWithGetAsync(string text, object userState) {
            if ((this.onBeginEchoWithGetDelegate == null)) {
                this.onBeginEchoWithGetDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginEchoWithGet);
            }
            if ((this.onEndEchoWithGetDelegate == null)) {
                this.onEndEchoWithGetDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndEchoWithGet);
            }
            if ((this.onEchoWithGetCompletedDelegate == null)) {
                this.onEchoWithGetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEchoWithGetCompleted);
            }
            base.InvokeAsync(this.onBeginEchoWithGetDelegate, new object[] {
                        text}, this.onEndEchoWithGetDelegate, this.onEchoWithGetCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginWebLogoutSimple(byte[] input, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWebLogoutSimple(input, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IPostCodingService.EndWebLogoutSimple(System.IAsyncResult result) {
            base.Channel.EndWebLogoutSimple(result);
        }
        
        private System.IAsyncResult OnBeginWebLogoutSimple(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] inValue0 = ((byte[])(inValues[0]));
            return ((IPostCodingService)(this)).BeginWebLogoutSimple(inValue0, callback, asyncState);
        }
        
        private object[] OnEndWebLogoutSimple(System.IAsyncResult result) {
            ((IPostCodingService)(this)).EndWebLogoutSimple(result);
            return null;
        }
        
        private void OnWebLogoutSimpleCompleted(object state) {
            if ((this.WebLogoutSimpleCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.WebLogoutSimpleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void WebLogoutSimpleAsync(byte[] input) {
            this.WebLogoutSimpleAsync(input, null);
        }
        
        /// <remarks/>
        public void WebLogoutSimpleAsync(byte[] input, object userState) {
            if ((this.onBeginWebLogoutSimpleDelegate == null)) {
                this.onBeginWebLogoutSimpleDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginWebLogoutSimple);
            }
            if ((this.onEndWebLogoutSimpleDelegate == null)) {
                this.onEndWebLogoutSimpleDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndWebLogoutSimple);
            }
            if ((this.onWebLogoutSimpleCompletedDelegate == null)) {
                this.onWebLogoutSimpleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnWebLogoutSimpleCompleted);
            }
            base.InvokeAsync(this.onBeginWebLogoutSimpleDelegate, new object[] {
                        input}, this.onEndWebLogoutSimpleDelegate, this.onWebLogoutSimpleCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingService.BeginSpoofQuestionChanges(long surveyID, long questionID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSpoofQuestionChanges(surveyID, questionID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IPostCodingService.EndSpoofQuestionChanges(System.IAsyncResult result) {
            base.Channel.EndSpoofQuestionChanges(result);
        }
        
        private System.IAsyncResult OnBeginSpoofQuestionChanges(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long inValue0 = ((long)(inValues[0]));
            long inValue1 = ((long)(inValues[1]));
            return ((IPostCodingService)(this)).BeginSpoofQuestionChanges(inValue0, inValue1, callback, asyncState);
        }
        
        private object[] OnEndSpoofQuestionChanges(System.IAsyncResult result) {
            ((IPostCodingService)(this)).EndSpoofQuestionChanges(result);
            return null;
        }
        
        private void OnSpoofQuestionChangesCompleted(object state) {
            if ((this.SpoofQuestionChangesCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.SpoofQuestionChangesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SpoofQuestionChangesAsync(long surveyID, long questionID) {
            this.SpoofQuestionChangesAsync(surveyID, questionID, null);
        }
        
        /// <remarks/>
        public void SpoofQuestionChangesAsync(long surveyID, long questionID, object userState) {
            if ((this.onBeginSpoofQuestionChangesDelegate == null)) {
                this.onBeginSpoofQuestionChangesDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginSpoofQuestionChanges);
            }
            if ((this.onEndSpoofQuestionChangesDelegate == null)) {
                this.onEndSpoofQuestionChangesDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndSpoofQuestionChanges);
            }
            if ((this.onSpoofQuestionChangesCompletedDelegate == null)) {
                this.onSpoofQuestionChangesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSpoofQuestionChangesCompleted);
            }
            base.InvokeAsync(this.onBeginSpoofQuestionChangesDelegate, new object[] {
                        surveyID,
                        questionID}, this.onEndSpoofQuestionChangesDelegate, this.onSpoofQuestionChangesCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        /// <remarks/>
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPostCodingService>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        /// <remarks/>
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<IPostCodingService>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override IPostCodingService CreateChannel() {
            return new PostCodingServiceClientChannel(this);
        }
        
        private class PostCodingServiceClientChannel : System.ServiceModel.ClientBase<IPostCodingService>.ChannelBase<IPostCodingService>, IPostCodingService {
            
            public PostCodingServiceClientChannel(System.ServiceModel.ClientBase<IPostCodingService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetServiceVersion(GetServiceVersionMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("GetServiceVersion", _args, callback, asyncState);
                return _result;
            }
            
            public GetServiceVersionMsgOut EndGetServiceVersion(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetServiceVersionMsgOut _result = ((GetServiceVersionMsgOut)(base.EndInvoke("GetServiceVersion", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetAgentList(GetAgentListMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("GetAgentList", _args, callback, asyncState);
                return _result;
            }
            
            public GetAgentListMsgOut EndGetAgentList(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetAgentListMsgOut _result = ((GetAgentListMsgOut)(base.EndInvoke("GetAgentList", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginLogin(LoginMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("Login", _args, callback, asyncState);
                return _result;
            }
            
            public LoginMsgOut EndLogin(System.IAsyncResult result) {
                object[] _args = new object[0];
                LoginMsgOut _result = ((LoginMsgOut)(base.EndInvoke("Login", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginLoginByName(LoginByNameMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("LoginByName", _args, callback, asyncState);
                return _result;
            }
            
            public LoginMsgOut EndLoginByName(System.IAsyncResult result) {
                object[] _args = new object[0];
                LoginMsgOut _result = ((LoginMsgOut)(base.EndInvoke("LoginByName", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginLogout(LogoutMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("Logout", _args, callback, asyncState);
                return _result;
            }
            
            public LogoutMsgOut EndLogout(System.IAsyncResult result) {
                object[] _args = new object[0];
                LogoutMsgOut _result = ((LogoutMsgOut)(base.EndInvoke("Logout", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginLogoutSimple(string token, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = token;
                System.IAsyncResult _result = base.BeginInvoke("LogoutSimple", _args, callback, asyncState);
                return _result;
            }
            
            public void EndLogoutSimple(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("LogoutSimple", _args, result);
            }
            
            public System.IAsyncResult BeginGetAgentCodingProjects(GetAgentCodingProjectsMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("GetAgentCodingProjects", _args, callback, asyncState);
                return _result;
            }
            
            public GetAgentCodingProjectsMsgOut EndGetAgentCodingProjects(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetAgentCodingProjectsMsgOut _result = ((GetAgentCodingProjectsMsgOut)(base.EndInvoke("GetAgentCodingProjects", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetSurveyQuestions(GetSurveyQuestionsMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("GetSurveyQuestions", _args, callback, asyncState);
                return _result;
            }
            
            public GetSurveyQuestionsMsgOut EndGetSurveyQuestions(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetSurveyQuestionsMsgOut _result = ((GetSurveyQuestionsMsgOut)(base.EndInvoke("GetSurveyQuestions", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetInterviews(GetInterviewsMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("GetInterviews", _args, callback, asyncState);
                return _result;
            }
            
            public GetInterviewsMsgOut EndGetInterviews(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetInterviewsMsgOut _result = ((GetInterviewsMsgOut)(base.EndInvoke("GetInterviews", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetInterviewByID(GetInterviewByIDMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("GetInterviewByID", _args, callback, asyncState);
                return _result;
            }
            
            public GetInterviewByIDMsgOut EndGetInterviewByID(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetInterviewByIDMsgOut _result = ((GetInterviewByIDMsgOut)(base.EndInvoke("GetInterviewByID", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetInterviewsByIDs(GetInterviewsByIDsMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("GetInterviewsByIDs", _args, callback, asyncState);
                return _result;
            }
            
            public GetInterviewsByIDsMsgOut EndGetInterviewsByIDs(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetInterviewsByIDsMsgOut _result = ((GetInterviewsByIDsMsgOut)(base.EndInvoke("GetInterviewsByIDs", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginExecuteCommands(ExecuteCommandsMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("ExecuteCommands", _args, callback, asyncState);
                return _result;
            }
            
            public ExecuteCommandsMsgOut EndExecuteCommands(System.IAsyncResult result) {
                object[] _args = new object[0];
                ExecuteCommandsMsgOut _result = ((ExecuteCommandsMsgOut)(base.EndInvoke("ExecuteCommands", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUpdateQuestion(UpdateQuestionMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("UpdateQuestion", _args, callback, asyncState);
                return _result;
            }
            
            public UpdateQuestionMsgOut EndUpdateQuestion(System.IAsyncResult result) {
                object[] _args = new object[0];
                UpdateQuestionMsgOut _result = ((UpdateQuestionMsgOut)(base.EndInvoke("UpdateQuestion", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUpdateMultipleQuestions(UpdateMultipleQuestionsMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("UpdateMultipleQuestions", _args, callback, asyncState);
                return _result;
            }
            
            public UpdateMultipleQuestionsMsgOut EndUpdateMultipleQuestions(System.IAsyncResult result) {
                object[] _args = new object[0];
                UpdateMultipleQuestionsMsgOut _result = ((UpdateMultipleQuestionsMsgOut)(base.EndInvoke("UpdateMultipleQuestions", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCodingSessions(GetCodingSessionsMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("GetCodingSessions", _args, callback, asyncState);
                return _result;
            }
            
            public GetCodingSessionsMsgOut EndGetCodingSessions(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetCodingSessionsMsgOut _result = ((GetCodingSessionsMsgOut)(base.EndInvoke("GetCodingSessions", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCodingCommands(GetCodingCommandsMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("GetCodingCommands", _args, callback, asyncState);
                return _result;
            }
            
            public GetCodingCommandsMsgOut EndGetCodingCommands(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetCodingCommandsMsgOut _result = ((GetCodingCommandsMsgOut)(base.EndInvoke("GetCodingCommands", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCodingCommandsFromSessions(GetCodingCommandsFromSessionsMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("GetCodingCommandsFromSessions", _args, callback, asyncState);
                return _result;
            }
            
            public GetCodingCommandsMsgOut EndGetCodingCommandsFromSessions(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetCodingCommandsMsgOut _result = ((GetCodingCommandsMsgOut)(base.EndInvoke("GetCodingCommandsFromSessions", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCodingAgents(GetCodingAgentsMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("GetCodingAgents", _args, callback, asyncState);
                return _result;
            }
            
            public GetCodingAgentsMsgOut EndGetCodingAgents(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetCodingAgentsMsgOut _result = ((GetCodingAgentsMsgOut)(base.EndInvoke("GetCodingAgents", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCCAVersion(GetCCAVersionMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("GetCCAVersion", _args, callback, asyncState);
                return _result;
            }
            
            public GetCCAVersionMsgOut EndGetCCAVersion(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetCCAVersionMsgOut _result = ((GetCCAVersionMsgOut)(base.EndInvoke("GetCCAVersion", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetListenersCount(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetListenersCount", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetListenersCount(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetListenersCount", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetSessionRemainingTime(GetSessionRemainingTimeMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("GetSessionRemainingTime", _args, callback, asyncState);
                return _result;
            }
            
            public GetSessionRemainingTimeMsgOut EndGetSessionRemainingTime(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetSessionRemainingTimeMsgOut _result = ((GetSessionRemainingTimeMsgOut)(base.EndInvoke("GetSessionRemainingTime", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginKeepAlive(KeepAliveMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("KeepAlive", _args, callback, asyncState);
                return _result;
            }
            
            public KeepAliveMsgOut EndKeepAlive(System.IAsyncResult result) {
                object[] _args = new object[0];
                KeepAliveMsgOut _result = ((KeepAliveMsgOut)(base.EndInvoke("KeepAlive", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginWebGetAgentList(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("WebGetAgentList", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndWebGetAgentList(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("WebGetAgentList", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginEchoWithGet(string text, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = text;
                System.IAsyncResult _result = base.BeginInvoke("EchoWithGet", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndEchoWithGet(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("EchoWithGet", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginWebLogoutSimple(byte[] input, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = input;
                System.IAsyncResult _result = base.BeginInvoke("WebLogoutSimple", _args, callback, asyncState);
                return _result;
            }
            
            public void EndWebLogoutSimple(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("WebLogoutSimple", _args, result);
            }
            
            public System.IAsyncResult BeginSpoofQuestionChanges(long surveyID, long questionID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = surveyID;
                _args[1] = questionID;
                System.IAsyncResult _result = base.BeginInvoke("SpoofQuestionChanges", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSpoofQuestionChanges(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SpoofQuestionChanges", _args, result);
            }
        }
    }
}
