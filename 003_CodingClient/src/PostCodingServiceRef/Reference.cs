namespace CodingClient.PostCodingServiceRef {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://syvonix.com/webservices/", ConfigurationName="CodingClient.PostCodingServiceRef.IPostCodingService")]
    public interface IPostCodingService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetServiceVersion", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetServiceVersionResponse")]
        System.IAsyncResult BeginGetServiceVersion(GetServiceVersionMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetServiceVersionMsgOut EndGetServiceVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetAgentList", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetAgentListResponse")]
        System.IAsyncResult BeginGetAgentList(GetAgentListMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetAgentListMsgOut EndGetAgentList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/Login", ReplyAction="http://syvonix.com/webservices/IPostCodingService/LoginResponse")]
        System.IAsyncResult BeginLogin(LoginMsgIn message, System.AsyncCallback callback, object asyncState);
        
        LoginMsgOut EndLogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/LoginByName", ReplyAction="http://syvonix.com/webservices/IPostCodingService/LoginByNameResponse")]
        System.IAsyncResult BeginLoginByName(LoginByNameMsgIn message, System.AsyncCallback callback, object asyncState);
        
        LoginMsgOut EndLoginByName(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/Logout", ReplyAction="http://syvonix.com/webservices/IPostCodingService/LogoutResponse")]
        System.IAsyncResult BeginLogout(LogoutMsgIn message, System.AsyncCallback callback, object asyncState);
        
        LogoutMsgOut EndLogout(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/LogoutSimple", ReplyAction="http://syvonix.com/webservices/IPostCodingService/LogoutSimpleResponse")]
        System.IAsyncResult BeginLogoutSimple(string token, System.AsyncCallback callback, object asyncState);
        
        void EndLogoutSimple(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetAgentCodingProjects", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetAgentCodingProjectsResponse")]
        System.IAsyncResult BeginGetAgentCodingProjects(GetAgentCodingProjectsMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetAgentCodingProjectsMsgOut EndGetAgentCodingProjects(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetSurveyQuestions", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetSurveyQuestionsResponse")]
        System.IAsyncResult BeginGetSurveyQuestions(GetSurveyQuestionsMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetSurveyQuestionsMsgOut EndGetSurveyQuestions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetInterviews", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetInterviewsResponse")]
        System.IAsyncResult BeginGetInterviews(GetInterviewsMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetInterviewsMsgOut EndGetInterviews(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetInterviewByID", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetInterviewByIDResponse")]
        System.IAsyncResult BeginGetInterviewByID(GetInterviewByIDMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetInterviewByIDMsgOut EndGetInterviewByID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetInterviewsByIDs", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetInterviewsByIDsResponse")]
        System.IAsyncResult BeginGetInterviewsByIDs(GetInterviewsByIDsMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetInterviewsByIDsMsgOut EndGetInterviewsByIDs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/ExecuteCommands", ReplyAction="http://syvonix.com/webservices/IPostCodingService/ExecuteCommandsResponse")]
        System.IAsyncResult BeginExecuteCommands(ExecuteCommandsMsgIn message, System.AsyncCallback callback, object asyncState);
        
        ExecuteCommandsMsgOut EndExecuteCommands(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/UpdateQuestion", ReplyAction="http://syvonix.com/webservices/IPostCodingService/UpdateQuestionResponse")]
        System.IAsyncResult BeginUpdateQuestion(UpdateQuestionMsgIn message, System.AsyncCallback callback, object asyncState);
        
        UpdateQuestionMsgOut EndUpdateQuestion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/UpdateMultipleQuestions", ReplyAction="http://syvonix.com/webservices/IPostCodingService/UpdateMultipleQuestionsResponse")]
        System.IAsyncResult BeginUpdateMultipleQuestions(UpdateMultipleQuestionsMsgIn message, System.AsyncCallback callback, object asyncState);
        
        UpdateMultipleQuestionsMsgOut EndUpdateMultipleQuestions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetCodingSessions", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetCodingSessionsResponse")]
        System.IAsyncResult BeginGetCodingSessions(GetCodingSessionsMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetCodingSessionsMsgOut EndGetCodingSessions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetCodingCommands", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetCodingCommandsResponse")]
        System.IAsyncResult BeginGetCodingCommands(GetCodingCommandsMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetCodingCommandsMsgOut EndGetCodingCommands(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetCodingCommandsFromSessions", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetCodingCommandsFromSessionsRespo" +
            "nse")]
        System.IAsyncResult BeginGetCodingCommandsFromSessions(GetCodingCommandsFromSessionsMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetCodingCommandsMsgOut EndGetCodingCommandsFromSessions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetCodingAgents", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetCodingAgentsResponse")]
        System.IAsyncResult BeginGetCodingAgents(GetCodingAgentsMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetCodingAgentsMsgOut EndGetCodingAgents(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetCCAVersion", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetCCAVersionResponse")]
        System.IAsyncResult BeginGetCCAVersion(GetCCAVersionMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetCCAVersionMsgOut EndGetCCAVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetListenersCount", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetListenersCountResponse")]
        System.IAsyncResult BeginGetListenersCount(System.AsyncCallback callback, object asyncState);
        
        int EndGetListenersCount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetSessionRemainingTime", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetSessionRemainingTimeResponse")]
        System.IAsyncResult BeginGetSessionRemainingTime(GetSessionRemainingTimeMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetSessionRemainingTimeMsgOut EndGetSessionRemainingTime(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/KeepAlive", ReplyAction="http://syvonix.com/webservices/IPostCodingService/KeepAliveResponse")]
        System.IAsyncResult BeginKeepAlive(KeepAliveMsgIn message, System.AsyncCallback callback, object asyncState);
        
        KeepAliveMsgOut EndKeepAlive(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/WebGetAgentList", ReplyAction="http://syvonix.com/webservices/IPostCodingService/WebGetAgentListResponse")]
        System.IAsyncResult BeginWebGetAgentList(System.AsyncCallback callback, object asyncState);
        
        byte[] EndWebGetAgentList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/EchoWithGet", ReplyAction="http://syvonix.com/webservices/IPostCodingService/EchoWithGetResponse")]
        System.IAsyncResult BeginEchoWithGet(string text, System.AsyncCallback callback, object asyncState);
        
        byte[] EndEchoWithGet(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/WebLogoutSimple", ReplyAction="http://syvonix.com/webservices/IPostCodingService/WebLogoutSimpleResponse")]
        System.IAsyncResult BeginWebLogoutSimple(byte[] input, System.AsyncCallback callback, object asyncState);
        
        void EndWebLogoutSimple(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/SpoofQuestionChanges")]
        System.IAsyncResult BeginSpoofQuestionChanges(long surveyID, long questionID, System.AsyncCallback callback, object asyncState);
        
        void EndSpoofQuestionChanges(System.IAsyncResult result);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://syvonix.com/webservices/", ConfigurationName="CodingClient.PostCodingServiceRef.IPostCodingServiceDuplex", CallbackContract=typeof(CodingClient.PostCodingServiceRef.IPostCodingServiceDuplexCallback))]
    public interface IPostCodingServiceDuplex {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetServiceVersion", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetServiceVersionResponse")]
        System.IAsyncResult BeginGetServiceVersion(GetServiceVersionMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetServiceVersionMsgOut EndGetServiceVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetAgentList", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetAgentListResponse")]
        System.IAsyncResult BeginGetAgentList(GetAgentListMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetAgentListMsgOut EndGetAgentList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/Login", ReplyAction="http://syvonix.com/webservices/IPostCodingService/LoginResponse")]
        System.IAsyncResult BeginLogin(LoginMsgIn message, System.AsyncCallback callback, object asyncState);
        
        LoginMsgOut EndLogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/LoginByName", ReplyAction="http://syvonix.com/webservices/IPostCodingService/LoginByNameResponse")]
        System.IAsyncResult BeginLoginByName(LoginByNameMsgIn message, System.AsyncCallback callback, object asyncState);
        
        LoginMsgOut EndLoginByName(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/Logout", ReplyAction="http://syvonix.com/webservices/IPostCodingService/LogoutResponse")]
        System.IAsyncResult BeginLogout(LogoutMsgIn message, System.AsyncCallback callback, object asyncState);
        
        LogoutMsgOut EndLogout(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/LogoutSimple", ReplyAction="http://syvonix.com/webservices/IPostCodingService/LogoutSimpleResponse")]
        System.IAsyncResult BeginLogoutSimple(string token, System.AsyncCallback callback, object asyncState);
        
        void EndLogoutSimple(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetAgentCodingProjects", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetAgentCodingProjectsResponse")]
        System.IAsyncResult BeginGetAgentCodingProjects(GetAgentCodingProjectsMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetAgentCodingProjectsMsgOut EndGetAgentCodingProjects(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetSurveyQuestions", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetSurveyQuestionsResponse")]
        System.IAsyncResult BeginGetSurveyQuestions(GetSurveyQuestionsMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetSurveyQuestionsMsgOut EndGetSurveyQuestions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetInterviews", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetInterviewsResponse")]
        System.IAsyncResult BeginGetInterviews(GetInterviewsMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetInterviewsMsgOut EndGetInterviews(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetInterviewByID", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetInterviewByIDResponse")]
        System.IAsyncResult BeginGetInterviewByID(GetInterviewByIDMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetInterviewByIDMsgOut EndGetInterviewByID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetInterviewsByIDs", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetInterviewsByIDsResponse")]
        System.IAsyncResult BeginGetInterviewsByIDs(GetInterviewsByIDsMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetInterviewsByIDsMsgOut EndGetInterviewsByIDs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/ExecuteCommands", ReplyAction="http://syvonix.com/webservices/IPostCodingService/ExecuteCommandsResponse")]
        System.IAsyncResult BeginExecuteCommands(ExecuteCommandsMsgIn message, System.AsyncCallback callback, object asyncState);
        
        ExecuteCommandsMsgOut EndExecuteCommands(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/UpdateQuestion", ReplyAction="http://syvonix.com/webservices/IPostCodingService/UpdateQuestionResponse")]
        System.IAsyncResult BeginUpdateQuestion(UpdateQuestionMsgIn message, System.AsyncCallback callback, object asyncState);
        
        UpdateQuestionMsgOut EndUpdateQuestion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/UpdateMultipleQuestions", ReplyAction="http://syvonix.com/webservices/IPostCodingService/UpdateMultipleQuestionsResponse")]
        System.IAsyncResult BeginUpdateMultipleQuestions(UpdateMultipleQuestionsMsgIn message, System.AsyncCallback callback, object asyncState);
        
        UpdateMultipleQuestionsMsgOut EndUpdateMultipleQuestions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetCodingSessions", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetCodingSessionsResponse")]
        System.IAsyncResult BeginGetCodingSessions(GetCodingSessionsMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetCodingSessionsMsgOut EndGetCodingSessions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetCodingCommands", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetCodingCommandsResponse")]
        System.IAsyncResult BeginGetCodingCommands(GetCodingCommandsMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetCodingCommandsMsgOut EndGetCodingCommands(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetCodingCommandsFromSessions", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetCodingCommandsFromSessionsRespo" +
            "nse")]
        System.IAsyncResult BeginGetCodingCommandsFromSessions(GetCodingCommandsFromSessionsMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetCodingCommandsMsgOut EndGetCodingCommandsFromSessions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetCodingAgents", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetCodingAgentsResponse")]
        System.IAsyncResult BeginGetCodingAgents(GetCodingAgentsMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetCodingAgentsMsgOut EndGetCodingAgents(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetCCAVersion", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetCCAVersionResponse")]
        System.IAsyncResult BeginGetCCAVersion(GetCCAVersionMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetCCAVersionMsgOut EndGetCCAVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetListenersCount", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetListenersCountResponse")]
        System.IAsyncResult BeginGetListenersCount(System.AsyncCallback callback, object asyncState);
        
        int EndGetListenersCount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/GetSessionRemainingTime", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetSessionRemainingTimeResponse")]
        System.IAsyncResult BeginGetSessionRemainingTime(GetSessionRemainingTimeMsgIn message, System.AsyncCallback callback, object asyncState);
        
        GetSessionRemainingTimeMsgOut EndGetSessionRemainingTime(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/KeepAlive", ReplyAction="http://syvonix.com/webservices/IPostCodingService/KeepAliveResponse")]
        System.IAsyncResult BeginKeepAlive(KeepAliveMsgIn message, System.AsyncCallback callback, object asyncState);
        
        KeepAliveMsgOut EndKeepAlive(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/WebGetAgentList", ReplyAction="http://syvonix.com/webservices/IPostCodingService/WebGetAgentListResponse")]
        System.IAsyncResult BeginWebGetAgentList(System.AsyncCallback callback, object asyncState);
        
        byte[] EndWebGetAgentList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/EchoWithGet", ReplyAction="http://syvonix.com/webservices/IPostCodingService/EchoWithGetResponse")]
        System.IAsyncResult BeginEchoWithGet(string text, System.AsyncCallback callback, object asyncState);
        
        byte[] EndEchoWithGet(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/WebLogoutSimple", ReplyAction="http://syvonix.com/webservices/IPostCodingService/WebLogoutSimpleResponse")]
        System.IAsyncResult BeginWebLogoutSimple(byte[] input, System.AsyncCallback callback, object asyncState);
        
        void EndWebLogoutSimple(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingService/SpoofQuestionChanges")]
        System.IAsyncResult BeginSpoofQuestionChanges(long surveyID, long questionID, System.AsyncCallback callback, object asyncState);
        
        void EndSpoofQuestionChanges(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingServiceDuplex/SubscribeToQuestionChanges")]
        System.IAsyncResult BeginSubscribeToQuestionChanges(SubscribeToQuestionChangesMsgIn message, System.AsyncCallback callback, object asyncState);
        
        void EndSubscribeToQuestionChanges(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://syvonix.com/webservices/IPostCodingServiceDuplex/UnSubscribeToQuestionChanges")]
        System.IAsyncResult BeginUnSubscribeToQuestionChanges(UnSubscribeToQuestionChangesMsgIn message, System.AsyncCallback callback, object asyncState);
        
        void EndUnSubscribeToQuestionChanges(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IPostCodingServiceDuplexCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://syvonix.com/webservices/IPostCodingServiceDuplex/Inform")]
        void Inform(CodingClient.PostCodingServiceRef.UpdatedQuestionInfo info);
    }
}
