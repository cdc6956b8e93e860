#pragma warning disable 1591

namespace CodingClient.PostCodingServiceRef {
    
    
    /// <summary>
    /// Represents the connection to a WCF service and manages the lifetime and use of channels that are created from that connection.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PostCodingServiceDuplexClient : System.ServiceModel.DuplexClientBase<IPostCodingServiceDuplex>, IPostCodingServiceDuplex {
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginGetServiceVersionDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndGetServiceVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetServiceVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginGetAgentListDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndGetAgentListDelegate;
        
        private System.Threading.SendOrPostCallback onGetAgentListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginLoginDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndLoginDelegate;
        
        private System.Threading.SendOrPostCallback onLoginCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginLoginByNameDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndLoginByNameDelegate;
        
        private System.Threading.SendOrPostCallback onLoginByNameCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginLogoutDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndLogoutDelegate;
        
        private System.Threading.SendOrPostCallback onLogoutCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginLogoutSimpleDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndLogoutSimpleDelegate;
        
        private System.Threading.SendOrPostCallback onLogoutSimpleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginGetAgentCodingProjectsDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndGetAgentCodingProjectsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAgentCodingProjectsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginGetSurveyQuestionsDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndGetSurveyQuestionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSurveyQuestionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginGetInterviewsDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndGetInterviewsDelegate;
        
        private System.Threading.SendOrPostCallback onGetInterviewsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginGetInterviewByIDDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndGetInterviewByIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetInterviewByIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginGetInterviewsByIDsDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndGetInterviewsByIDsDelegate;
        
        private System.Threading.SendOrPostCallback onGetInterviewsByIDsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginExecuteCommandsDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndExecuteCommandsDelegate;
        
        private System.Threading.SendOrPostCallback onExecuteCommandsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginUpdateQuestionDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndUpdateQuestionDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateQuestionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginUpdateMultipleQuestionsDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndUpdateMultipleQuestionsDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateMultipleQuestionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginGetCodingSessionsDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndGetCodingSessionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetCodingSessionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginGetCodingCommandsDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndGetCodingCommandsDelegate;
        
        private System.Threading.SendOrPostCallback onGetCodingCommandsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginGetCodingCommandsFromSessionsDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndGetCodingCommandsFromSessionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetCodingCommandsFromSessionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginGetCodingAgentsDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndGetCodingAgentsDelegate;
        
        private System.Threading.SendOrPostCallback onGetCodingAgentsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginGetCCAVersionDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndGetCCAVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetCCAVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginGetListenersCountDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndGetListenersCountDelegate;
        
        private System.Threading.SendOrPostCallback onGetListenersCountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginGetSessionRemainingTimeDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndGetSessionRemainingTimeDelegate;
        
        private System.Threading.SendOrPostCallback onGetSessionRemainingTimeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginKeepAliveDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndKeepAliveDelegate;
        
        private System.Threading.SendOrPostCallback onKeepAliveCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginWebGetAgentListDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndWebGetAgentListDelegate;
        
        private System.Threading.SendOrPostCallback onWebGetAgentListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginEchoWithGetDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndEchoWithGetDelegate;
        
        private System.Threading.SendOrPostCallback onEchoWithGetCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginWebLogoutSimpleDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndWebLogoutSimpleDelegate;
        
        private System.Threading.SendOrPostCallback onWebLogoutSimpleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginSpoofQuestionChangesDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndSpoofQuestionChangesDelegate;
        
        private System.Threading.SendOrPostCallback onSpoofQuestionChangesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginSubscribeToQuestionChangesDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndSubscribeToQuestionChangesDelegate;
        
        private System.Threading.SendOrPostCallback onSubscribeToQuestionChangesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginUnSubscribeToQuestionChangesDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndUnSubscribeToQuestionChangesDelegate;
        
        private System.Threading.SendOrPostCallback onUnSubscribeToQuestionChangesCompletedDelegate;
        
        private bool useGeneratedCallback = false;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PostCodingServiceDuplexClient"/> class using the <see cref="InstanceContext"/> object.
        /// </summary>
        public PostCodingServiceDuplexClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PostCodingServiceDuplexClient"/> class using the <see cref="InstanceContext"/> object.
        /// </summary>
        public PostCodingServiceDuplexClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PostCodingServiceDuplexClient"/> class using the <see cref="InstanceContext"/> object.
        /// </summary>
        public PostCodingServiceDuplexClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PostCodingServiceDuplexClient"/> class using the <see cref="InstanceContext"/> object.
        /// </summary>
        public PostCodingServiceDuplexClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PostCodingServiceDuplexClient"/> class using the <see cref="InstanceContext"/> object.
        /// </summary>
        public PostCodingServiceDuplexClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PostCodingServiceDuplexClient"/> class.
        /// </summary>
        public PostCodingServiceDuplexClient(string endpointConfigurationName) : 
                this(new PostCodingServiceDuplexClientCallback(), endpointConfigurationName) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PostCodingServiceDuplexClient"/> class.
        /// </summary>
        private PostCodingServiceDuplexClient(PostCodingServiceDuplexClientCallback callbackImpl, string endpointConfigurationName) : 
                this(new System.ServiceModel.InstanceContext(callbackImpl), endpointConfigurationName) {
            this.useGeneratedCallback = true;
            callbackImpl.Initialize(this);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PostCodingServiceDuplexClient"/> class.
        /// </summary>
        public PostCodingServiceDuplexClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                this(new PostCodingServiceDuplexClientCallback(), binding, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PostCodingServiceDuplexClient"/> class.
        /// </summary>
        private PostCodingServiceDuplexClient(PostCodingServiceDuplexClientCallback callbackImpl, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                this(new System.ServiceModel.InstanceContext(callbackImpl), binding, remoteAddress) {
            this.useGeneratedCallback = true;
            callbackImpl.Initialize(this);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PostCodingServiceDuplexClient"/> class.
        /// </summary>
        public PostCodingServiceDuplexClient() : 
                this(new PostCodingServiceDuplexClientCallback()) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PostCodingServiceDuplexClient"/> class.
        /// </summary>
        private PostCodingServiceDuplexClient(PostCodingServiceDuplexClientCallback callbackImpl) : 
                this(new System.ServiceModel.InstanceContext(callbackImpl)) {
            this.useGeneratedCallback = true;
            callbackImpl.Initialize(this);
        }
        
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
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an " +
                            "HttpCookieContainerBindingElement.");
                }
            }
        }
        
        /// <summary>
        /// Occurs when the GetServiceVersion operation completes.
        /// </summary>
        public event System.EventHandler<GetServiceVersionCompletedEventArgs> GetServiceVersionCompleted;
        
        /// <summary>
        /// Occurs when the GetAgentList operation completes.
        /// </summary>
        public event System.EventHandler<GetAgentListCompletedEventArgs> GetAgentListCompleted;
        
        /// <summary>
        /// Occurs when the Login operation completes.
        /// </summary>
        public event System.EventHandler<LoginCompletedEventArgs> LoginCompleted;
        
        /// <summary>
        /// Occurs when the LoginByName operation completes.
        /// </summary>
        public event System.EventHandler<LoginByNameCompletedEventArgs> LoginByNameCompleted;
        
        /// <summary>
        /// Occurs when the Logout operation completes.
        /// </summary>
        public event System.EventHandler<LogoutCompletedEventArgs> LogoutCompleted;
        
        /// <summary>
        /// Occurs when the LogoutSimple operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogoutSimpleCompleted;
        
        /// <summary>
        /// Occurs when the GetAgentCodingProjects operation completes.
        /// </summary>
        public event System.EventHandler<GetAgentCodingProjectsCompletedEventArgs> GetAgentCodingProjectsCompleted;
        
        /// <summary>
        /// Occurs when the GetSurveyQuestions operation completes.
        /// </summary>
        public event System.EventHandler<GetSurveyQuestionsCompletedEventArgs> GetSurveyQuestionsCompleted;
        
        /// <summary>
        /// Occurs when the GetInterviews operation completes.
        /// </summary>
        public event System.EventHandler<GetInterviewsCompletedEventArgs> GetInterviewsCompleted;
        
        /// <summary>
        /// Occurs when the GetInterviewByID operation completes.
        /// </summary>
        public event System.EventHandler<GetInterviewByIDCompletedEventArgs> GetInterviewByIDCompleted;
        
        /// <summary>
        /// Occurs when the GetInterviewsByIDs operation completes.
        /// </summary>
        public event System.EventHandler<GetInterviewsByIDsCompletedEventArgs> GetInterviewsByIDsCompleted;
        
        /// <summary>
        /// Occurs when the ExecuteCommands operation completes.
        /// </summary>
        public event System.EventHandler<ExecuteCommandsCompletedEventArgs> ExecuteCommandsCompleted;
        
        /// <summary>
        /// Occurs when the UpdateQuestion operation completes.
        /// </summary>
        public event System.EventHandler<UpdateQuestionCompletedEventArgs> UpdateQuestionCompleted;
        
        /// <summary>
        /// Occurs when the UpdateMultipleQuestions operation completes.
        /// </summary>
        public event System.EventHandler<UpdateMultipleQuestionsCompletedEventArgs> UpdateMultipleQuestionsCompleted;
        
        /// <summary>
        /// Occurs when the GetCodingSessions operation completes.
        /// </summary>
        public event System.EventHandler<GetCodingSessionsCompletedEventArgs> GetCodingSessionsCompleted;
        
        /// <summary>
        /// Occurs when the GetCodingCommands operation completes.
        /// </summary>
        public event System.EventHandler<GetCodingCommandsCompletedEventArgs> GetCodingCommandsCompleted;
        
        /// <summary>
        /// Occurs when the GetCodingCommandsFromSessions operation completes.
        /// </summary>
        public event System.EventHandler<GetCodingCommandsFromSessionsCompletedEventArgs> GetCodingCommandsFromSessionsCompleted;
        
        /// <summary>
        /// Occurs when the GetCodingAgents operation completes.
        /// </summary>
        public event System.EventHandler<GetCodingAgentsCompletedEventArgs> GetCodingAgentsCompleted;
        
        /// <summary>
        /// Occurs when the GetCCAVersion operation completes.
        /// </summary>
        public event System.EventHandler<GetCCAVersionCompletedEventArgs> GetCCAVersionCompleted;
        
        /// <summary>
        /// Occurs when the GetListenersCount operation completes.
        /// </summary>
        public event System.EventHandler<GetListenersCountCompletedEventArgs> GetListenersCountCompleted;
        
        /// <summary>
        /// Occurs when the GetSessionRemainingTime operation completes.
        /// </summary>
        public event System.EventHandler<GetSessionRemainingTimeCompletedEventArgs> GetSessionRemainingTimeCompleted;
        
        /// <summary>
        /// Occurs when the KeepAlive operation completes.
        /// </summary>
        public event System.EventHandler<KeepAliveCompletedEventArgs> KeepAliveCompleted;
        
        /// <summary>
        /// Occurs when the WebGetAgentList operation completes.
        /// </summary>
        public event System.EventHandler<WebGetAgentListCompletedEventArgs> WebGetAgentListCompleted;
        
        /// <summary>
        /// Occurs when the EchoWithGet operation completes.
        /// </summary>
        public event System.EventHandler<EchoWithGetCompletedEventArgs> EchoWithGetCompleted;
        
        /// <summary>
        /// Occurs when the WebLogoutSimple operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> WebLogoutSimpleCompleted;
        
        /// <summary>
        /// Occurs when the SpoofQuestionChanges operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SpoofQuestionChangesCompleted;
        
        /// <summary>
        /// Occurs when the SubscribeToQuestionChanges operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SubscribeToQuestionChangesCompleted;
        
        /// <summary>
        /// Occurs when the UnSubscribeToQuestionChanges operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UnSubscribeToQuestionChangesCompleted;
        
        /// <summary>
        /// Occurs when the Inform event occurs.
        /// </summary>
        public event System.EventHandler<InformReceivedEventArgs> InformReceived;
        
        /// <summary>
        /// Occurs when the Open operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        /// <summary>
        /// Occurs when the Close operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginGetServiceVersion(GetServiceVersionMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetServiceVersion(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetServiceVersionMsgOut IPostCodingServiceDuplex.EndGetServiceVersion(System.IAsyncResult result) {
            return base.Channel.EndGetServiceVersion(result);
        }
        
        private System.IAsyncResult OnBeginGetServiceVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            GetServiceVersionMsgIn inValue0 = ((GetServiceVersionMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginGetServiceVersion(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetServiceVersion(System.IAsyncResult result) {
            GetServiceVersionMsgOut retVal = ((IPostCodingServiceDuplex)(this)).EndGetServiceVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetServiceVersionCompleted(object state) {
            if ((this.GetServiceVersionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetServiceVersionCompleted(this, new GetServiceVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to get the version of the CCA service.
        /// </summary>
        public void GetServiceVersionAsync(GetServiceVersionMsgIn message) {
            this.GetServiceVersionAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to get the version of the CCA service.
        /// </summary>
        public void GetServiceVersionAsync(GetServiceVersionMsgIn message, object userState) {
            if ((this.onBeginGetServiceVersionDelegate == null)) {
                this.onBeginGetServiceVersionDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginGetServiceVersion);
            }
            if ((this.onEndGetServiceVersionDelegate == null)) {
                this.onEndGetServiceVersionDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndGetServiceVersion);
            }
            if ((this.onGetServiceVersionCompletedDelegate == null)) {
                this.onGetServiceVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServiceVersionCompleted);
            }
            base.InvokeAsync(this.onBeginGetServiceVersionDelegate, new object[] {
                        message}, this.onEndGetServiceVersionDelegate, this.onGetServiceVersionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginGetAgentList(GetAgentListMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAgentList(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAgentListMsgOut IPostCodingServiceDuplex.EndGetAgentList(System.IAsyncResult result) {
            return base.Channel.EndGetAgentList(result);
        }
        
        private System.IAsyncResult OnBeginGetAgentList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            GetAgentListMsgIn inValue0 = ((GetAgentListMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginGetAgentList(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetAgentList(System.IAsyncResult result) {
            GetAgentListMsgOut retVal = ((IPostCodingServiceDuplex)(this)).EndGetAgentList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAgentListCompleted(object state) {
            if ((this.GetAgentListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAgentListCompleted(this, new GetAgentListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to get list of coders.
        /// </summary>
        public void GetAgentListAsync(GetAgentListMsgIn message) {
            this.GetAgentListAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to get list of coders.
        /// </summary>
        public void GetAgentListAsync(GetAgentListMsgIn message, object userState) {
            if ((this.onBeginGetAgentListDelegate == null)) {
                this.onBeginGetAgentListDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginGetAgentList);
            }
            if ((this.onEndGetAgentListDelegate == null)) {
                this.onEndGetAgentListDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndGetAgentList);
            }
            if ((this.onGetAgentListCompletedDelegate == null)) {
                this.onGetAgentListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAgentListCompleted);
            }
            base.InvokeAsync(this.onBeginGetAgentListDelegate, new object[] {
                        message}, this.onEndGetAgentListDelegate, this.onGetAgentListCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginLogin(LoginMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogin(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginMsgOut IPostCodingServiceDuplex.EndLogin(System.IAsyncResult result) {
            return base.Channel.EndLogin(result);
        }
        
        private System.IAsyncResult OnBeginLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            LoginMsgIn inValue0 = ((LoginMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginLogin(inValue0, callback, asyncState);
        }
        
        private object[] OnEndLogin(System.IAsyncResult result) {
            LoginMsgOut retVal = ((IPostCodingServiceDuplex)(this)).EndLogin(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoginCompleted(object state) {
            if ((this.LoginCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LoginCompleted(this, new LoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to log in a coder.
        /// </summary>
        public void LoginAsync(LoginMsgIn message) {
            this.LoginAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to log in a coder.
        /// </summary>
        public void LoginAsync(LoginMsgIn message, object userState) {
            if ((this.onBeginLoginDelegate == null)) {
                this.onBeginLoginDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginLogin);
            }
            if ((this.onEndLoginDelegate == null)) {
                this.onEndLoginDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndLogin);
            }
            if ((this.onLoginCompletedDelegate == null)) {
                this.onLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginCompleted);
            }
            base.InvokeAsync(this.onBeginLoginDelegate, new object[] {
                        message}, this.onEndLoginDelegate, this.onLoginCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginLoginByName(LoginByNameMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoginByName(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginMsgOut IPostCodingServiceDuplex.EndLoginByName(System.IAsyncResult result) {
            return base.Channel.EndLoginByName(result);
        }
        
        private System.IAsyncResult OnBeginLoginByName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            LoginByNameMsgIn inValue0 = ((LoginByNameMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginLoginByName(inValue0, callback, asyncState);
        }
        
        private object[] OnEndLoginByName(System.IAsyncResult result) {
            LoginMsgOut retVal = ((IPostCodingServiceDuplex)(this)).EndLoginByName(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoginByNameCompleted(object state) {
            if ((this.LoginByNameCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LoginByNameCompleted(this, new LoginByNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to log in a coder.
        /// </summary>
        public void LoginByNameAsync(LoginByNameMsgIn message) {
            this.LoginByNameAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to log in a coder.
        /// </summary>
        public void LoginByNameAsync(LoginByNameMsgIn message, object userState) {
            if ((this.onBeginLoginByNameDelegate == null)) {
                this.onBeginLoginByNameDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginLoginByName);
            }
            if ((this.onEndLoginByNameDelegate == null)) {
                this.onEndLoginByNameDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndLoginByName);
            }
            if ((this.onLoginByNameCompletedDelegate == null)) {
                this.onLoginByNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginByNameCompleted);
            }
            base.InvokeAsync(this.onBeginLoginByNameDelegate, new object[] {
                        message}, this.onEndLoginByNameDelegate, this.onLoginByNameCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginLogout(LogoutMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogout(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LogoutMsgOut IPostCodingServiceDuplex.EndLogout(System.IAsyncResult result) {
            return base.Channel.EndLogout(result);
        }
        
        private System.IAsyncResult OnBeginLogout(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            LogoutMsgIn inValue0 = ((LogoutMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginLogout(inValue0, callback, asyncState);
        }
        
        private object[] OnEndLogout(System.IAsyncResult result) {
            LogoutMsgOut retVal = ((IPostCodingServiceDuplex)(this)).EndLogout(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLogoutCompleted(object state) {
            if ((this.LogoutCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LogoutCompleted(this, new LogoutCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to log out a coder.
        /// </summary>
        public void LogoutAsync(LogoutMsgIn message) {
            this.LogoutAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to log out a coder.
        /// </summary>
        public void LogoutAsync(LogoutMsgIn message, object userState) {
            if ((this.onBeginLogoutDelegate == null)) {
                this.onBeginLogoutDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginLogout);
            }
            if ((this.onEndLogoutDelegate == null)) {
                this.onEndLogoutDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndLogout);
            }
            if ((this.onLogoutCompletedDelegate == null)) {
                this.onLogoutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogoutCompleted);
            }
            base.InvokeAsync(this.onBeginLogoutDelegate, new object[] {
                        message}, this.onEndLogoutDelegate, this.onLogoutCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginLogoutSimple(string token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogoutSimple(token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IPostCodingServiceDuplex.EndLogoutSimple(System.IAsyncResult result) {
            base.Channel.EndLogoutSimple(result);
        }
        
        private System.IAsyncResult OnBeginLogoutSimple(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            string inValue0 = ((string)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginLogoutSimple(inValue0, callback, asyncState);
        }
        
        private object[] OnEndLogoutSimple(System.IAsyncResult result) {
            ((IPostCodingServiceDuplex)(this)).EndLogoutSimple(result);
            return null;
        }
        
        private void OnLogoutSimpleCompleted(object state) {
            if ((this.LogoutSimpleCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LogoutSimpleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to log out a coder using its security token.
        /// </summary>
        public void LogoutSimpleAsync(string token) {
            this.LogoutSimpleAsync(token, null);
        }
        
        /// <summary>
        /// Asynchronously starts to log out a coder using its security token.
        /// </summary>
        public void LogoutSimpleAsync(string token, object userState) {
            if ((this.onBeginLogoutSimpleDelegate == null)) {
                this.onBeginLogoutSimpleDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginLogoutSimple);
            }
            if ((this.onEndLogoutSimpleDelegate == null)) {
                this.onEndLogoutSimpleDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndLogoutSimple);
            }
            if ((this.onLogoutSimpleCompletedDelegate == null)) {
                this.onLogoutSimpleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogoutSimpleCompleted);
            }
            base.InvokeAsync(this.onBeginLogoutSimpleDelegate, new object[] {
                        token}, this.onEndLogoutSimpleDelegate, this.onLogoutSimpleCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginGetAgentCodingProjects(GetAgentCodingProjectsMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAgentCodingProjects(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAgentCodingProjectsMsgOut IPostCodingServiceDuplex.EndGetAgentCodingProjects(System.IAsyncResult result) {
            return base.Channel.EndGetAgentCodingProjects(result);
        }
        
        private System.IAsyncResult OnBeginGetAgentCodingProjects(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            GetAgentCodingProjectsMsgIn inValue0 = ((GetAgentCodingProjectsMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginGetAgentCodingProjects(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetAgentCodingProjects(System.IAsyncResult result) {
            GetAgentCodingProjectsMsgOut retVal = ((IPostCodingServiceDuplex)(this)).EndGetAgentCodingProjects(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAgentCodingProjectsCompleted(object state) {
            if ((this.GetAgentCodingProjectsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAgentCodingProjectsCompleted(this, new GetAgentCodingProjectsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to get list of coding projects assigned to the coder.
        /// </summary>
        public void GetAgentCodingProjectsAsync(GetAgentCodingProjectsMsgIn message) {
            this.GetAgentCodingProjectsAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to get list of coding projects assigned to the coder.
        /// </summary>
        public void GetAgentCodingProjectsAsync(GetAgentCodingProjectsMsgIn message, object userState) {
            if ((this.onBeginGetAgentCodingProjectsDelegate == null)) {
                this.onBeginGetAgentCodingProjectsDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginGetAgentCodingProjects);
            }
            if ((this.onEndGetAgentCodingProjectsDelegate == null)) {
                this.onEndGetAgentCodingProjectsDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndGetAgentCodingProjects);
            }
            if ((this.onGetAgentCodingProjectsCompletedDelegate == null)) {
                this.onGetAgentCodingProjectsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAgentCodingProjectsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAgentCodingProjectsDelegate, new object[] {
                        message}, this.onEndGetAgentCodingProjectsDelegate, this.onGetAgentCodingProjectsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginGetSurveyQuestions(GetSurveyQuestionsMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSurveyQuestions(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSurveyQuestionsMsgOut IPostCodingServiceDuplex.EndGetSurveyQuestions(System.IAsyncResult result) {
            return base.Channel.EndGetSurveyQuestions(result);
        }
        
        private System.IAsyncResult OnBeginGetSurveyQuestions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            GetSurveyQuestionsMsgIn inValue0 = ((GetSurveyQuestionsMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginGetSurveyQuestions(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetSurveyQuestions(System.IAsyncResult result) {
            GetSurveyQuestionsMsgOut retVal = ((IPostCodingServiceDuplex)(this)).EndGetSurveyQuestions(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSurveyQuestionsCompleted(object state) {
            if ((this.GetSurveyQuestionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSurveyQuestionsCompleted(this, new GetSurveyQuestionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to get headers of all questions defined in the survey.
        /// </summary>
        public void GetSurveyQuestionsAsync(GetSurveyQuestionsMsgIn message) {
            this.GetSurveyQuestionsAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to get headers of all questions defined in the survey.
        /// </summary>
        public void GetSurveyQuestionsAsync(GetSurveyQuestionsMsgIn message, object userState) {
            if ((this.onBeginGetSurveyQuestionsDelegate == null)) {
                this.onBeginGetSurveyQuestionsDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginGetSurveyQuestions);
            }
            if ((this.onEndGetSurveyQuestionsDelegate == null)) {
                this.onEndGetSurveyQuestionsDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndGetSurveyQuestions);
            }
            if ((this.onGetSurveyQuestionsCompletedDelegate == null)) {
                this.onGetSurveyQuestionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSurveyQuestionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetSurveyQuestionsDelegate, new object[] {
                        message}, this.onEndGetSurveyQuestionsDelegate, this.onGetSurveyQuestionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginGetInterviews(GetInterviewsMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetInterviews(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInterviewsMsgOut IPostCodingServiceDuplex.EndGetInterviews(System.IAsyncResult result) {
            return base.Channel.EndGetInterviews(result);
        }
        
        private System.IAsyncResult OnBeginGetInterviews(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            GetInterviewsMsgIn inValue0 = ((GetInterviewsMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginGetInterviews(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetInterviews(System.IAsyncResult result) {
            GetInterviewsMsgOut retVal = ((IPostCodingServiceDuplex)(this)).EndGetInterviews(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetInterviewsCompleted(object state) {
            if ((this.GetInterviewsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetInterviewsCompleted(this, new GetInterviewsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to get headers of all interviews in assigned coding projects meeting the paging and
        /// tagging conditions.
        /// </summary>
        public void GetInterviewsAsync(GetInterviewsMsgIn message) {
            this.GetInterviewsAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to get headers of all interviews in assigned coding projects meeting the paging and
        /// tagging conditions.
        /// </summary>
        public void GetInterviewsAsync(GetInterviewsMsgIn message, object userState) {
            if ((this.onBeginGetInterviewsDelegate == null)) {
                this.onBeginGetInterviewsDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginGetInterviews);
            }
            if ((this.onEndGetInterviewsDelegate == null)) {
                this.onEndGetInterviewsDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndGetInterviews);
            }
            if ((this.onGetInterviewsCompletedDelegate == null)) {
                this.onGetInterviewsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetInterviewsCompleted);
            }
            base.InvokeAsync(this.onBeginGetInterviewsDelegate, new object[] {
                        message}, this.onEndGetInterviewsDelegate, this.onGetInterviewsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginGetInterviewByID(GetInterviewByIDMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetInterviewByID(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInterviewByIDMsgOut IPostCodingServiceDuplex.EndGetInterviewByID(System.IAsyncResult result) {
            return base.Channel.EndGetInterviewByID(result);
        }
        
        private System.IAsyncResult OnBeginGetInterviewByID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            GetInterviewByIDMsgIn inValue0 = ((GetInterviewByIDMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginGetInterviewByID(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetInterviewByID(System.IAsyncResult result) {
            GetInterviewByIDMsgOut retVal = ((IPostCodingServiceDuplex)(this)).EndGetInterviewByID(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetInterviewByIDCompleted(object state) {
            if ((this.GetInterviewByIDCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetInterviewByIDCompleted(this, new GetInterviewByIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to get a view on the interview.
        /// </summary>
        public void GetInterviewByIDAsync(GetInterviewByIDMsgIn message) {
            this.GetInterviewByIDAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to get a view on the interview.
        /// </summary>
        public void GetInterviewByIDAsync(GetInterviewByIDMsgIn message, object userState) {
            if ((this.onBeginGetInterviewByIDDelegate == null)) {
                this.onBeginGetInterviewByIDDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginGetInterviewByID);
            }
            if ((this.onEndGetInterviewByIDDelegate == null)) {
                this.onEndGetInterviewByIDDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndGetInterviewByID);
            }
            if ((this.onGetInterviewByIDCompletedDelegate == null)) {
                this.onGetInterviewByIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetInterviewByIDCompleted);
            }
            base.InvokeAsync(this.onBeginGetInterviewByIDDelegate, new object[] {
                        message}, this.onEndGetInterviewByIDDelegate, this.onGetInterviewByIDCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginGetInterviewsByIDs(GetInterviewsByIDsMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetInterviewsByIDs(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInterviewsByIDsMsgOut IPostCodingServiceDuplex.EndGetInterviewsByIDs(System.IAsyncResult result) {
            return base.Channel.EndGetInterviewsByIDs(result);
        }
        
        private System.IAsyncResult OnBeginGetInterviewsByIDs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            GetInterviewsByIDsMsgIn inValue0 = ((GetInterviewsByIDsMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginGetInterviewsByIDs(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetInterviewsByIDs(System.IAsyncResult result) {
            GetInterviewsByIDsMsgOut retVal = ((IPostCodingServiceDuplex)(this)).EndGetInterviewsByIDs(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetInterviewsByIDsCompleted(object state) {
            if ((this.GetInterviewsByIDsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetInterviewsByIDsCompleted(this, new GetInterviewsByIDsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to get views on multiple interviews.
        /// </summary>
        public void GetInterviewsByIDsAsync(GetInterviewsByIDsMsgIn message) {
            this.GetInterviewsByIDsAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to get views on multiple interviews.
        /// </summary>
        public void GetInterviewsByIDsAsync(GetInterviewsByIDsMsgIn message, object userState) {
            if ((this.onBeginGetInterviewsByIDsDelegate == null)) {
                this.onBeginGetInterviewsByIDsDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginGetInterviewsByIDs);
            }
            if ((this.onEndGetInterviewsByIDsDelegate == null)) {
                this.onEndGetInterviewsByIDsDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndGetInterviewsByIDs);
            }
            if ((this.onGetInterviewsByIDsCompletedDelegate == null)) {
                this.onGetInterviewsByIDsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetInterviewsByIDsCompleted);
            }
            base.InvokeAsync(this.onBeginGetInterviewsByIDsDelegate, new object[] {
                        message}, this.onEndGetInterviewsByIDsDelegate, this.onGetInterviewsByIDsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginExecuteCommands(ExecuteCommandsMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExecuteCommands(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecuteCommandsMsgOut IPostCodingServiceDuplex.EndExecuteCommands(System.IAsyncResult result) {
            return base.Channel.EndExecuteCommands(result);
        }
        
        private System.IAsyncResult OnBeginExecuteCommands(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            ExecuteCommandsMsgIn inValue0 = ((ExecuteCommandsMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginExecuteCommands(inValue0, callback, asyncState);
        }
        
        private object[] OnEndExecuteCommands(System.IAsyncResult result) {
            ExecuteCommandsMsgOut retVal = ((IPostCodingServiceDuplex)(this)).EndExecuteCommands(result);
            return new object[] {
                    retVal};
        }
        
        private void OnExecuteCommandsCompleted(object state) {
            if ((this.ExecuteCommandsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ExecuteCommandsCompleted(this, new ExecuteCommandsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to executes coding commands within the interview or interviews. This allows
        /// to change tag values and status of the interview.
        /// </summary>
        public void ExecuteCommandsAsync(ExecuteCommandsMsgIn message) {
            this.ExecuteCommandsAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to executes coding commands within the interview or interviews. This allows
        /// to change tag values and status of the interview.
        /// </summary>
        public void ExecuteCommandsAsync(ExecuteCommandsMsgIn message, object userState) {
            if ((this.onBeginExecuteCommandsDelegate == null)) {
                this.onBeginExecuteCommandsDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginExecuteCommands);
            }
            if ((this.onEndExecuteCommandsDelegate == null)) {
                this.onEndExecuteCommandsDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndExecuteCommands);
            }
            if ((this.onExecuteCommandsCompletedDelegate == null)) {
                this.onExecuteCommandsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExecuteCommandsCompleted);
            }
            base.InvokeAsync(this.onBeginExecuteCommandsDelegate, new object[] {
                        message}, this.onEndExecuteCommandsDelegate, this.onExecuteCommandsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginUpdateQuestion(UpdateQuestionMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateQuestion(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateQuestionMsgOut IPostCodingServiceDuplex.EndUpdateQuestion(System.IAsyncResult result) {
            return base.Channel.EndUpdateQuestion(result);
        }
        
        private System.IAsyncResult OnBeginUpdateQuestion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            UpdateQuestionMsgIn inValue0 = ((UpdateQuestionMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginUpdateQuestion(inValue0, callback, asyncState);
        }
        
        private object[] OnEndUpdateQuestion(System.IAsyncResult result) {
            UpdateQuestionMsgOut retVal = ((IPostCodingServiceDuplex)(this)).EndUpdateQuestion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateQuestionCompleted(object state) {
            if ((this.UpdateQuestionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UpdateQuestionCompleted(this, new UpdateQuestionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to update the question on a server.
        /// </summary>
        public void UpdateQuestionAsync(UpdateQuestionMsgIn message) {
            this.UpdateQuestionAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to update the question on a server.
        /// </summary>
        public void UpdateQuestionAsync(UpdateQuestionMsgIn message, object userState) {
            if ((this.onBeginUpdateQuestionDelegate == null)) {
                this.onBeginUpdateQuestionDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginUpdateQuestion);
            }
            if ((this.onEndUpdateQuestionDelegate == null)) {
                this.onEndUpdateQuestionDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndUpdateQuestion);
            }
            if ((this.onUpdateQuestionCompletedDelegate == null)) {
                this.onUpdateQuestionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateQuestionCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateQuestionDelegate, new object[] {
                        message}, this.onEndUpdateQuestionDelegate, this.onUpdateQuestionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginUpdateMultipleQuestions(UpdateMultipleQuestionsMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateMultipleQuestions(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateMultipleQuestionsMsgOut IPostCodingServiceDuplex.EndUpdateMultipleQuestions(System.IAsyncResult result) {
            return base.Channel.EndUpdateMultipleQuestions(result);
        }
        
        private System.IAsyncResult OnBeginUpdateMultipleQuestions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            UpdateMultipleQuestionsMsgIn inValue0 = ((UpdateMultipleQuestionsMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginUpdateMultipleQuestions(inValue0, callback, asyncState);
        }
        
        private object[] OnEndUpdateMultipleQuestions(System.IAsyncResult result) {
            UpdateMultipleQuestionsMsgOut retVal = ((IPostCodingServiceDuplex)(this)).EndUpdateMultipleQuestions(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateMultipleQuestionsCompleted(object state) {
            if ((this.UpdateMultipleQuestionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UpdateMultipleQuestionsCompleted(this, new UpdateMultipleQuestionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to update multiple questions on the server.
        /// </summary>
        public void UpdateMultipleQuestionsAsync(UpdateMultipleQuestionsMsgIn message) {
            this.UpdateMultipleQuestionsAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to update multiple questions on the server.
        /// </summary>
        public void UpdateMultipleQuestionsAsync(UpdateMultipleQuestionsMsgIn message, object userState) {
            if ((this.onBeginUpdateMultipleQuestionsDelegate == null)) {
                this.onBeginUpdateMultipleQuestionsDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginUpdateMultipleQuestions);
            }
            if ((this.onEndUpdateMultipleQuestionsDelegate == null)) {
                this.onEndUpdateMultipleQuestionsDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndUpdateMultipleQuestions);
            }
            if ((this.onUpdateMultipleQuestionsCompletedDelegate == null)) {
                this.onUpdateMultipleQuestionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateMultipleQuestionsCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateMultipleQuestionsDelegate, new object[] {
                        message}, this.onEndUpdateMultipleQuestionsDelegate, this.onUpdateMultipleQuestionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginGetCodingSessions(GetCodingSessionsMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCodingSessions(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCodingSessionsMsgOut IPostCodingServiceDuplex.EndGetCodingSessions(System.IAsyncResult result) {
            return base.Channel.EndGetCodingSessions(result);
        }
        
        private System.IAsyncResult OnBeginGetCodingSessions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            GetCodingSessionsMsgIn inValue0 = ((GetCodingSessionsMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginGetCodingSessions(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetCodingSessions(System.IAsyncResult result) {
            GetCodingSessionsMsgOut retVal = ((IPostCodingServiceDuplex)(this)).EndGetCodingSessions(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCodingSessionsCompleted(object state) {
            if ((this.GetCodingSessionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCodingSessionsCompleted(this, new GetCodingSessionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to get coding sessions of specific coding project (optionally
        /// for specific interview within a project).
        /// </summary>
        public void GetCodingSessionsAsync(GetCodingSessionsMsgIn message) {
            this.GetCodingSessionsAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to get coding sessions of specific coding project (optionally
        /// for specific interview within a project).
        /// </summary>
        public void GetCodingSessionsAsync(GetCodingSessionsMsgIn message, object userState) {
            if ((this.onBeginGetCodingSessionsDelegate == null)) {
                this.onBeginGetCodingSessionsDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginGetCodingSessions);
            }
            if ((this.onEndGetCodingSessionsDelegate == null)) {
                this.onEndGetCodingSessionsDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndGetCodingSessions);
            }
            if ((this.onGetCodingSessionsCompletedDelegate == null)) {
                this.onGetCodingSessionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCodingSessionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetCodingSessionsDelegate, new object[] {
                        message}, this.onEndGetCodingSessionsDelegate, this.onGetCodingSessionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginGetCodingCommands(GetCodingCommandsMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCodingCommands(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCodingCommandsMsgOut IPostCodingServiceDuplex.EndGetCodingCommands(System.IAsyncResult result) {
            return base.Channel.EndGetCodingCommands(result);
        }
        
        private System.IAsyncResult OnBeginGetCodingCommands(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            GetCodingCommandsMsgIn inValue0 = ((GetCodingCommandsMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginGetCodingCommands(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetCodingCommands(System.IAsyncResult result) {
            GetCodingCommandsMsgOut retVal = ((IPostCodingServiceDuplex)(this)).EndGetCodingCommands(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCodingCommandsCompleted(object state) {
            if ((this.GetCodingCommandsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCodingCommandsCompleted(this, new GetCodingCommandsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to get coding commands (also changes to interview status or tags)
        /// of specific coding project.
        /// </summary>
        public void GetCodingCommandsAsync(GetCodingCommandsMsgIn message) {
            this.GetCodingCommandsAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to get coding commands (also changes to interview status or tags)
        /// of specific coding project.
        /// </summary>
        public void GetCodingCommandsAsync(GetCodingCommandsMsgIn message, object userState) {
            if ((this.onBeginGetCodingCommandsDelegate == null)) {
                this.onBeginGetCodingCommandsDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginGetCodingCommands);
            }
            if ((this.onEndGetCodingCommandsDelegate == null)) {
                this.onEndGetCodingCommandsDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndGetCodingCommands);
            }
            if ((this.onGetCodingCommandsCompletedDelegate == null)) {
                this.onGetCodingCommandsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCodingCommandsCompleted);
            }
            base.InvokeAsync(this.onBeginGetCodingCommandsDelegate, new object[] {
                        message}, this.onEndGetCodingCommandsDelegate, this.onGetCodingCommandsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginGetCodingCommandsFromSessions(GetCodingCommandsFromSessionsMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCodingCommandsFromSessions(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCodingCommandsMsgOut IPostCodingServiceDuplex.EndGetCodingCommandsFromSessions(System.IAsyncResult result) {
            return base.Channel.EndGetCodingCommandsFromSessions(result);
        }
        
        private System.IAsyncResult OnBeginGetCodingCommandsFromSessions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            GetCodingCommandsFromSessionsMsgIn inValue0 = ((GetCodingCommandsFromSessionsMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginGetCodingCommandsFromSessions(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetCodingCommandsFromSessions(System.IAsyncResult result) {
            GetCodingCommandsMsgOut retVal = ((IPostCodingServiceDuplex)(this)).EndGetCodingCommandsFromSessions(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCodingCommandsFromSessionsCompleted(object state) {
            if ((this.GetCodingCommandsFromSessionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCodingCommandsFromSessionsCompleted(this, new GetCodingCommandsFromSessionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to get commands of multiple sessions.
        /// </summary>
        public void GetCodingCommandsFromSessionsAsync(GetCodingCommandsFromSessionsMsgIn message) {
            this.GetCodingCommandsFromSessionsAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to get commands of multiple sessions.
        /// </summary>
        public void GetCodingCommandsFromSessionsAsync(GetCodingCommandsFromSessionsMsgIn message, object userState) {
            if ((this.onBeginGetCodingCommandsFromSessionsDelegate == null)) {
                this.onBeginGetCodingCommandsFromSessionsDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginGetCodingCommandsFromSessions);
            }
            if ((this.onEndGetCodingCommandsFromSessionsDelegate == null)) {
                this.onEndGetCodingCommandsFromSessionsDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndGetCodingCommandsFromSessions);
            }
            if ((this.onGetCodingCommandsFromSessionsCompletedDelegate == null)) {
                this.onGetCodingCommandsFromSessionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCodingCommandsFromSessionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetCodingCommandsFromSessionsDelegate, new object[] {
                        message}, this.onEndGetCodingCommandsFromSessionsDelegate, this.onGetCodingCommandsFromSessionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginGetCodingAgents(GetCodingAgentsMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCodingAgents(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCodingAgentsMsgOut IPostCodingServiceDuplex.EndGetCodingAgents(System.IAsyncResult result) {
            return base.Channel.EndGetCodingAgents(result);
        }
        
        private System.IAsyncResult OnBeginGetCodingAgents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            GetCodingAgentsMsgIn inValue0 = ((GetCodingAgentsMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginGetCodingAgents(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetCodingAgents(System.IAsyncResult result) {
            GetCodingAgentsMsgOut retVal = ((IPostCodingServiceDuplex)(this)).EndGetCodingAgents(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCodingAgentsCompleted(object state) {
            if ((this.GetCodingAgentsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCodingAgentsCompleted(this, new GetCodingAgentsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to get agents coding interviews from the project, optionally for
        /// especific interview.
        /// </summary>
        public void GetCodingAgentsAsync(GetCodingAgentsMsgIn message) {
            this.GetCodingAgentsAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to get agents coding interviews from the project, optionally for
        /// especific interview.
        /// </summary>
        public void GetCodingAgentsAsync(GetCodingAgentsMsgIn message, object userState) {
            if ((this.onBeginGetCodingAgentsDelegate == null)) {
                this.onBeginGetCodingAgentsDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginGetCodingAgents);
            }
            if ((this.onEndGetCodingAgentsDelegate == null)) {
                this.onEndGetCodingAgentsDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndGetCodingAgents);
            }
            if ((this.onGetCodingAgentsCompletedDelegate == null)) {
                this.onGetCodingAgentsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCodingAgentsCompleted);
            }
            base.InvokeAsync(this.onBeginGetCodingAgentsDelegate, new object[] {
                        message}, this.onEndGetCodingAgentsDelegate, this.onGetCodingAgentsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginGetCCAVersion(GetCCAVersionMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCCAVersion(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCCAVersionMsgOut IPostCodingServiceDuplex.EndGetCCAVersion(System.IAsyncResult result) {
            return base.Channel.EndGetCCAVersion(result);
        }
        
        private System.IAsyncResult OnBeginGetCCAVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            GetCCAVersionMsgIn inValue0 = ((GetCCAVersionMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginGetCCAVersion(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetCCAVersion(System.IAsyncResult result) {
            GetCCAVersionMsgOut retVal = ((IPostCodingServiceDuplex)(this)).EndGetCCAVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCCAVersionCompleted(object state) {
            if ((this.GetCCAVersionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCCAVersionCompleted(this, new GetCCAVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to check the current version on the server.
        /// </summary>
        public void GetCCAVersionAsync(GetCCAVersionMsgIn message) {
            this.GetCCAVersionAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to check the current version on the server.
        /// </summary>
        public void GetCCAVersionAsync(GetCCAVersionMsgIn message, object userState) {
            if ((this.onBeginGetCCAVersionDelegate == null)) {
                this.onBeginGetCCAVersionDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginGetCCAVersion);
            }
            if ((this.onEndGetCCAVersionDelegate == null)) {
                this.onEndGetCCAVersionDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndGetCCAVersion);
            }
            if ((this.onGetCCAVersionCompletedDelegate == null)) {
                this.onGetCCAVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCCAVersionCompleted);
            }
            base.InvokeAsync(this.onBeginGetCCAVersionDelegate, new object[] {
                        message}, this.onEndGetCCAVersionDelegate, this.onGetCCAVersionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginGetListenersCount(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetListenersCount(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int IPostCodingServiceDuplex.EndGetListenersCount(System.IAsyncResult result) {
            return base.Channel.EndGetListenersCount(result);
        }
        
        private System.IAsyncResult OnBeginGetListenersCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            return ((IPostCodingServiceDuplex)(this)).BeginGetListenersCount(callback, asyncState);
        }
        
        private object[] OnEndGetListenersCount(System.IAsyncResult result) {
            int retVal = ((IPostCodingServiceDuplex)(this)).EndGetListenersCount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetListenersCountCompleted(object state) {
            if ((this.GetListenersCountCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetListenersCountCompleted(this, new GetListenersCountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Just a spoof method to make client locates on the right PosPostCodingService implementation.
        /// </summary>
        public void GetListenersCountAsync() {
            this.GetListenersCountAsync(null);
        }
        
        /// <summary>
        /// Just a spoof method to make client locates on the right PosPostCodingService implementation.
        /// </summary>
        public void GetListenersCountAsync(object userState) {
            if ((this.onBeginGetListenersCountDelegate == null)) {
                this.onBeginGetListenersCountDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginGetListenersCount);
            }
            if ((this.onEndGetListenersCountDelegate == null)) {
                this.onEndGetListenersCountDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndGetListenersCount);
            }
            if ((this.onGetListenersCountCompletedDelegate == null)) {
                this.onGetListenersCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetListenersCountCompleted);
            }
            base.InvokeAsync(this.onBeginGetListenersCountDelegate, null, this.onEndGetListenersCountDelegate, this.onGetListenersCountCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginGetSessionRemainingTime(GetSessionRemainingTimeMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSessionRemainingTime(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSessionRemainingTimeMsgOut IPostCodingServiceDuplex.EndGetSessionRemainingTime(System.IAsyncResult result) {
            return base.Channel.EndGetSessionRemainingTime(result);
        }
        
        private System.IAsyncResult OnBeginGetSessionRemainingTime(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            GetSessionRemainingTimeMsgIn inValue0 = ((GetSessionRemainingTimeMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginGetSessionRemainingTime(inValue0, callback, asyncState);
        }
        
        private object[] OnEndGetSessionRemainingTime(System.IAsyncResult result) {
            GetSessionRemainingTimeMsgOut retVal = ((IPostCodingServiceDuplex)(this)).EndGetSessionRemainingTime(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSessionRemainingTimeCompleted(object state) {
            if ((this.GetSessionRemainingTimeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSessionRemainingTimeCompleted(this, new GetSessionRemainingTimeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to get remaining time of a coding session (in seconds).
        /// </summary>
        public void GetSessionRemainingTimeAsync(GetSessionRemainingTimeMsgIn message) {
            this.GetSessionRemainingTimeAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to get remaining time of a coding session (in seconds).
        /// </summary>
        public void GetSessionRemainingTimeAsync(GetSessionRemainingTimeMsgIn message, object userState) {
            if ((this.onBeginGetSessionRemainingTimeDelegate == null)) {
                this.onBeginGetSessionRemainingTimeDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginGetSessionRemainingTime);
            }
            if ((this.onEndGetSessionRemainingTimeDelegate == null)) {
                this.onEndGetSessionRemainingTimeDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndGetSessionRemainingTime);
            }
            if ((this.onGetSessionRemainingTimeCompletedDelegate == null)) {
                this.onGetSessionRemainingTimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSessionRemainingTimeCompleted);
            }
            base.InvokeAsync(this.onBeginGetSessionRemainingTimeDelegate, new object[] {
                        message}, this.onEndGetSessionRemainingTimeDelegate, this.onGetSessionRemainingTimeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginKeepAlive(KeepAliveMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginKeepAlive(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KeepAliveMsgOut IPostCodingServiceDuplex.EndKeepAlive(System.IAsyncResult result) {
            return base.Channel.EndKeepAlive(result);
        }
        
        private System.IAsyncResult OnBeginKeepAlive(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            KeepAliveMsgIn inValue0 = ((KeepAliveMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginKeepAlive(inValue0, callback, asyncState);
        }
        
        private object[] OnEndKeepAlive(System.IAsyncResult result) {
            KeepAliveMsgOut retVal = ((IPostCodingServiceDuplex)(this)).EndKeepAlive(result);
            return new object[] {
                    retVal};
        }
        
        private void OnKeepAliveCompleted(object state) {
            if ((this.KeepAliveCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.KeepAliveCompleted(this, new KeepAliveCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to keep the session alive.
        /// </summary>
        public void KeepAliveAsync(KeepAliveMsgIn message) {
            this.KeepAliveAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to keep the session alive.
        /// </summary>
        public void KeepAliveAsync(KeepAliveMsgIn message, object userState) {
            if ((this.onBeginKeepAliveDelegate == null)) {
                this.onBeginKeepAliveDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginKeepAlive);
            }
            if ((this.onEndKeepAliveDelegate == null)) {
                this.onEndKeepAliveDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndKeepAlive);
            }
            if ((this.onKeepAliveCompletedDelegate == null)) {
                this.onKeepAliveCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnKeepAliveCompleted);
            }
            base.InvokeAsync(this.onBeginKeepAliveDelegate, new object[] {
                        message}, this.onEndKeepAliveDelegate, this.onKeepAliveCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginWebGetAgentList(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWebGetAgentList(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] IPostCodingServiceDuplex.EndWebGetAgentList(System.IAsyncResult result) {
            return base.Channel.EndWebGetAgentList(result);
        }
        
        private System.IAsyncResult OnBeginWebGetAgentList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            return ((IPostCodingServiceDuplex)(this)).BeginWebGetAgentList(callback, asyncState);
        }
        
        private object[] OnEndWebGetAgentList(System.IAsyncResult result) {
            byte[] retVal = ((IPostCodingServiceDuplex)(this)).EndWebGetAgentList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnWebGetAgentListCompleted(object state) {
            if ((this.WebGetAgentListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.WebGetAgentListCompleted(this, new WebGetAgentListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Just a spoof method to make client locates on the right PosPostCodingService implementation.
        /// </summary>
        public void WebGetAgentListAsync() {
            this.WebGetAgentListAsync(null);
        }
        
        /// <summary>
        /// Just a spoof method to make client locates on the right PosPostCodingService implementation.
        /// </summary>
        public void WebGetAgentListAsync(object userState) {
            if ((this.onBeginWebGetAgentListDelegate == null)) {
                this.onBeginWebGetAgentListDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginWebGetAgentList);
            }
            if ((this.onEndWebGetAgentListDelegate == null)) {
                this.onEndWebGetAgentListDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndWebGetAgentList);
            }
            if ((this.onWebGetAgentListCompletedDelegate == null)) {
                this.onWebGetAgentListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnWebGetAgentListCompleted);
            }
            base.InvokeAsync(this.onBeginWebGetAgentListDelegate, null, this.onEndWebGetAgentListDelegate, this.onWebGetAgentListCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginEchoWithGet(string text, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEchoWithGet(text, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] IPostCodingServiceDuplex.EndEchoWithGet(System.IAsyncResult result) {
            return base.Channel.EndEchoWithGet(result);
        }
        
        private System.IAsyncResult OnBeginEchoWithGet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            string inValue0 = ((string)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginEchoWithGet(inValue0, callback, asyncState);
        }
        
        private object[] OnEndEchoWithGet(System.IAsyncResult result) {
            byte[] retVal = ((IPostCodingServiceDuplex)(this)).EndEchoWithGet(result);
            return new object[] {
                    retVal};
        }
        
        private void OnEchoWithGetCompleted(object state) {
            if ((this.EchoWithGetCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.EchoWithGetCompleted(this, new EchoWithGetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Just a spoof method to test HTTP GET binding.
        /// </summary>
        public void EchoWithGetAsync(string text) {
            this.EchoWithGetAsync(text, null);
        }
        
        /// <summary>
        /// Just a spoof method to test HTTP GET binding.
        /// </summary>
        public void EchoWithGetAsync(string text, object userState) {
            if ((this.onBeginEchoWithGetDelegate == null)) {
                this.onBeginEchoWithGetDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginEchoWithGet);
            }
            if ((this.onEndEchoWithGetDelegate == null)) {
                this.onEndEchoWithGetDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndEchoWithGet);
            }
            if ((this.onEchoWithGetCompletedDelegate == null)) {
                this.onEchoWithGetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEchoWithGetCompleted);
            }
            base.InvokeAsync(this.onBeginEchoWithGetDelegate, new object[] {
                        text}, this.onEndEchoWithGetDelegate, this.onEchoWithGetCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginWebLogoutSimple(byte[] input, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWebLogoutSimple(input, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IPostCodingServiceDuplex.EndWebLogoutSimple(System.IAsyncResult result) {
            base.Channel.EndWebLogoutSimple(result);
        }
        
        private System.IAsyncResult OnBeginWebLogoutSimple(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            byte[] inValue0 = ((byte[])(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginWebLogoutSimple(inValue0, callback, asyncState);
        }
        
        private object[] OnEndWebLogoutSimple(System.IAsyncResult result) {
            ((IPostCodingServiceDuplex)(this)).EndWebLogoutSimple(result);
            return null;
        }
        
        private void OnWebLogoutSimpleCompleted(object state) {
            if ((this.WebLogoutSimpleCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.WebLogoutSimpleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to spoof a log out implementation for iOs clients.
        /// </summary>
        public void WebLogoutSimpleAsync(byte[] input) {
            this.WebLogoutSimpleAsync(input, null);
        }
        
        /// <summary>
        /// Asynchronously starts to spoof a log out implementation for iOs clients.
        /// </summary>
        public void WebLogoutSimpleAsync(byte[] input, object userState) {
            if ((this.onBeginWebLogoutSimpleDelegate == null)) {
                this.onBeginWebLogoutSimpleDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginWebLogoutSimple);
            }
            if ((this.onEndWebLogoutSimpleDelegate == null)) {
                this.onEndWebLogoutSimpleDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndWebLogoutSimple);
            }
            if ((this.onWebLogoutSimpleCompletedDelegate == null)) {
                this.onWebLogoutSimpleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnWebLogoutSimpleCompleted);
            }
            base.InvokeAsync(this.onBeginWebLogoutSimpleDelegate, new object[] {
                        input}, this.onEndWebLogoutSimpleDelegate, this.onWebLogoutSimpleCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginSpoofQuestionChanges(long surveyID, long questionID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSpoofQuestionChanges(surveyID, questionID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IPostCodingServiceDuplex.EndSpoofQuestionChanges(System.IAsyncResult result) {
            base.Channel.EndSpoofQuestionChanges(result);
        }
        
        private System.IAsyncResult OnBeginSpoofQuestionChanges(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            long inValue0 = ((long)(inValues[0]));
            long inValue1 = ((long)(inValues[1]));
            return ((IPostCodingServiceDuplex)(this)).BeginSpoofQuestionChanges(inValue0, inValue1, callback, asyncState);
        }
        
        private object[] OnEndSpoofQuestionChanges(System.IAsyncResult result) {
            ((IPostCodingServiceDuplex)(this)).EndSpoofQuestionChanges(result);
            return null;
        }
        
        private void OnSpoofQuestionChangesCompleted(object state) {
            if ((this.SpoofQuestionChangesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SpoofQuestionChangesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to spoof a generation of question changes from a server. This is
        /// here to test what happened when  question is sent over the wire. Used coupled with
        /// SpoofSendQuestionWorker.
        /// </summary>
        public void SpoofQuestionChangesAsync(long surveyID, long questionID) {
            this.SpoofQuestionChangesAsync(surveyID, questionID, null);
        }
        
        /// <summary>
        /// Asynchronously starts to spoof a generation of question changes from a server. This is
        /// here to test what happened when  question is sent over the wire. Used coupled with
        /// SpoofSendQuestionWorker.
        /// </summary>
        public void SpoofQuestionChangesAsync(long surveyID, long questionID, object userState) {
            if ((this.onBeginSpoofQuestionChangesDelegate == null)) {
                this.onBeginSpoofQuestionChangesDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginSpoofQuestionChanges);
            }
            if ((this.onEndSpoofQuestionChangesDelegate == null)) {
                this.onEndSpoofQuestionChangesDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndSpoofQuestionChanges);
            }
            if ((this.onSpoofQuestionChangesCompletedDelegate == null)) {
                this.onSpoofQuestionChangesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSpoofQuestionChangesCompleted);
            }
            base.InvokeAsync(this.onBeginSpoofQuestionChangesDelegate, new object[] {
                        surveyID,
                        questionID}, this.onEndSpoofQuestionChangesDelegate, this.onSpoofQuestionChangesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginSubscribeToQuestionChanges(SubscribeToQuestionChangesMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSubscribeToQuestionChanges(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IPostCodingServiceDuplex.EndSubscribeToQuestionChanges(System.IAsyncResult result) {
            base.Channel.EndSubscribeToQuestionChanges(result);
        }
        
        private System.IAsyncResult OnBeginSubscribeToQuestionChanges(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            SubscribeToQuestionChangesMsgIn inValue0 = ((SubscribeToQuestionChangesMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginSubscribeToQuestionChanges(inValue0, callback, asyncState);
        }
        
        private object[] OnEndSubscribeToQuestionChanges(System.IAsyncResult result) {
            ((IPostCodingServiceDuplex)(this)).EndSubscribeToQuestionChanges(result);
            return null;
        }
        
        private void OnSubscribeToQuestionChangesCompleted(object state) {
            if ((this.SubscribeToQuestionChangesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SubscribeToQuestionChangesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to subscribe to the changes to a question which is in interview coded at the moment.
        /// </summary>
        public void SubscribeToQuestionChangesAsync(SubscribeToQuestionChangesMsgIn message) {
            this.SubscribeToQuestionChangesAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to subscribe to the changes to a question which is in interview coded at the moment.
        /// </summary>
        public void SubscribeToQuestionChangesAsync(SubscribeToQuestionChangesMsgIn message, object userState) {
            if ((this.onBeginSubscribeToQuestionChangesDelegate == null)) {
                this.onBeginSubscribeToQuestionChangesDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginSubscribeToQuestionChanges);
            }
            if ((this.onEndSubscribeToQuestionChangesDelegate == null)) {
                this.onEndSubscribeToQuestionChangesDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndSubscribeToQuestionChanges);
            }
            if ((this.onSubscribeToQuestionChangesCompletedDelegate == null)) {
                this.onSubscribeToQuestionChangesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSubscribeToQuestionChangesCompleted);
            }
            base.InvokeAsync(this.onBeginSubscribeToQuestionChangesDelegate, new object[] {
                        message}, this.onEndSubscribeToQuestionChangesDelegate, this.onSubscribeToQuestionChangesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPostCodingServiceDuplex.BeginUnSubscribeToQuestionChanges(UnSubscribeToQuestionChangesMsgIn message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnSubscribeToQuestionChanges(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IPostCodingServiceDuplex.EndUnSubscribeToQuestionChanges(System.IAsyncResult result) {
            base.Channel.EndUnSubscribeToQuestionChanges(result);
        }
        
        private System.IAsyncResult OnBeginUnSubscribeToQuestionChanges(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            UnSubscribeToQuestionChangesMsgIn inValue0 = ((UnSubscribeToQuestionChangesMsgIn)(inValues[0]));
            return ((IPostCodingServiceDuplex)(this)).BeginUnSubscribeToQuestionChanges(inValue0, callback, asyncState);
        }
        
        private object[] OnEndUnSubscribeToQuestionChanges(System.IAsyncResult result) {
            ((IPostCodingServiceDuplex)(this)).EndUnSubscribeToQuestionChanges(result);
            return null;
        }
        
        private void OnUnSubscribeToQuestionChangesCompleted(object state) {
            if ((this.UnSubscribeToQuestionChangesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UnSubscribeToQuestionChangesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Asynchronously starts to to unsubscribe to the changes to a question which is in interview coded at
        /// the moment.
        /// </summary>
        public void UnSubscribeToQuestionChangesAsync(UnSubscribeToQuestionChangesMsgIn message) {
            this.UnSubscribeToQuestionChangesAsync(message, null);
        }
        
        /// <summary>
        /// Asynchronously starts to to unsubscribe to the changes to a question which is in interview coded at
        /// the moment.
        /// </summary>
        public void UnSubscribeToQuestionChangesAsync(UnSubscribeToQuestionChangesMsgIn message, object userState) {
            if ((this.onBeginUnSubscribeToQuestionChangesDelegate == null)) {
                this.onBeginUnSubscribeToQuestionChangesDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginUnSubscribeToQuestionChanges);
            }
            if ((this.onEndUnSubscribeToQuestionChangesDelegate == null)) {
                this.onEndUnSubscribeToQuestionChangesDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndUnSubscribeToQuestionChanges);
            }
            if ((this.onUnSubscribeToQuestionChangesCompletedDelegate == null)) {
                this.onUnSubscribeToQuestionChangesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUnSubscribeToQuestionChangesCompleted);
            }
            base.InvokeAsync(this.onBeginUnSubscribeToQuestionChangesDelegate, new object[] {
                        message}, this.onEndUnSubscribeToQuestionChangesDelegate, this.onUnSubscribeToQuestionChangesCompletedDelegate, userState);
        }
        
        private void OnInformReceived(object state) {
            if ((this.InformReceived != null)) {
                object[] args = ((object[])(state));
                this.InformReceived(this, new InformReceivedEventArgs(args, null, false, null));
            }
        }
        
        private void VerifyCallbackEvents() {
            if (((this.useGeneratedCallback == false) 
                        && (this.InformReceived != null))) {
                throw new System.InvalidOperationException("Callback events cannot be used when the callback InstanceContext is specified. Please c" +
                        "hoose between specifying the callback InstanceContext or subscribing to the cal" +
                        "lback events.");
            }
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts to open the  channel asynchronously.
        /// </summary>
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        /// <summary>
        /// Starts to open the  channel asynchronously.
        /// </summary>
        /// <param name="userState">User-supplied state object.</param>
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndOpen);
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts to close the  channel asynchronously.
        /// </summary>
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        /// <summary>
        /// Starts to close the  channel asynchronously.
        /// </summary>
        /// <param name="userState">User-supplied state object.</param>
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<IPostCodingServiceDuplex>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override IPostCodingServiceDuplex CreateChannel() {
            return new PostCodingServiceDuplexClientChannel(this);
        }
        
        private class PostCodingServiceDuplexClientCallback : IPostCodingServiceDuplexCallback {
            
            private CodingClient.PostCodingServiceRef.PostCodingServiceDuplexClient proxy;
            
            public void Initialize(CodingClient.PostCodingServiceRef.PostCodingServiceDuplexClient proxy) {
                this.proxy = proxy;
            }
            
            public void Inform(UpdatedQuestionInfo info) {
                this.proxy.OnInformReceived(new object[] {
                            info});
            }
        }
        
        private class PostCodingServiceDuplexClientChannel : ChannelBase<IPostCodingServiceDuplex>, IPostCodingServiceDuplex {
            
            public PostCodingServiceDuplexClientChannel(System.ServiceModel.DuplexClientBase<IPostCodingServiceDuplex> client) : 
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
            
            public System.IAsyncResult BeginSubscribeToQuestionChanges(SubscribeToQuestionChangesMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("SubscribeToQuestionChanges", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSubscribeToQuestionChanges(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SubscribeToQuestionChanges", _args, result);
            }
            
            public System.IAsyncResult BeginUnSubscribeToQuestionChanges(UnSubscribeToQuestionChangesMsgIn message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("UnSubscribeToQuestionChanges", _args, callback, asyncState);
                return _result;
            }
            
            public void EndUnSubscribeToQuestionChanges(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UnSubscribeToQuestionChanges", _args, result);
            }
        }
    }
}

#pragma warning restore 1591
