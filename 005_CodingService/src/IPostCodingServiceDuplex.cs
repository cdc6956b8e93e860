#pragma warning disable 1591

namespace CodingService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SyvonixFieldAPIErrors", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public enum SyvonixFieldAPIErrors {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eNO_ERROR = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_SOCKET_NO_READY = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_NO_REPLY = -2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_WRONG_RESPONSE = -3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_ENCRYPT_ERROR = -4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_INVALID_PASSWORD = -5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_LOGIN_EXPIRED = -6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_BAD_POINTER = -7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_CANNOT_CREATE_COM_OBJECT = -8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_UNKNOWN_OBJECT = -9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_CANNOT_READ_STRUCTURE = -10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_NO_RIGHT = -11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_NO_DATA = -12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_INVALID_XML = -13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_NO_RIGHT_TO_API = -14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_ALREADY_LOCKED = -15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_EXISTING_OBJECT = -16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_UNKNOWN = -17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_DATABASE_ERROR = -18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_SUBSURVEY_LOCKED = -19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_SUBSURVEY_NOT_LOCKED = -20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_LOCK_TIMEOUT = -21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_UNKNOWN_QUESTION = -22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_NOT_IMPLEMENTED_YET = -23,
    }
}

[System.ServiceModel.ServiceContractAttribute(Namespace="http://syvonix.com/webservices/", ConfigurationName="IPostCodingServiceDuplex", CallbackContract=typeof(IPostCodingServiceDuplexCallback))]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public interface IPostCodingServiceDuplex {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/GetServiceVersion", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetServiceVersionResponse")]
    CodingService.GetServiceVersionMsgOut GetServiceVersion(CodingService.GetServiceVersionMsgIn message);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/GetAgentList", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetAgentListResponse")]
    CodingService.GetAgentListMsgOut GetAgentList(CodingService.GetAgentListMsgIn message);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/Login", ReplyAction="http://syvonix.com/webservices/IPostCodingService/LoginResponse")]
    CodingService.LoginMsgOut Login(CodingService.LoginMsgIn message);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/Logout", ReplyAction="http://syvonix.com/webservices/IPostCodingService/LogoutResponse")]
    CodingService.LogoutMsgOut Logout(CodingService.LogoutMsgIn message);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/LogoutSimple", ReplyAction="http://syvonix.com/webservices/IPostCodingService/LogoutSimpleResponse")]
    void LogoutSimple(string token);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/GetAgentCodingProjects", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetAgentCodingProjectsResponse")]
    CodingService.GetAgentCodingProjectsMsgOut GetAgentCodingProjects(CodingService.GetAgentCodingProjectsMsgIn message);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/GetSurveyQuestions", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetSurveyQuestionsResponse")]
    CodingService.GetSurveyQuestionsMsgOut GetSurveyQuestions(CodingService.GetSurveyQuestionsMsgIn message);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/GetInterviews", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetInterviewsResponse")]
    CodingService.GetInterviewsMsgOut GetInterviews(CodingService.GetInterviewsMsgIn message);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/GetInterviewByID", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetInterviewByIDResponse")]
    CodingService.GetInterviewByIDMsgOut GetInterviewByID(CodingService.GetInterviewByIDMsgIn message);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/GetInterviewsByIDs", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetInterviewsByIDsResponse")]
    CodingService.GetInterviewsByIDsMsgOut GetInterviewsByIDs(CodingService.GetInterviewsByIDsMsgIn message);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/ExecuteCommands", ReplyAction="http://syvonix.com/webservices/IPostCodingService/ExecuteCommandsResponse")]
    CodingService.ExecuteCommandsMsgOut ExecuteCommands(CodingService.ExecuteCommandsMsgIn message);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/UpdateQuestion", ReplyAction="http://syvonix.com/webservices/IPostCodingService/UpdateQuestionResponse")]
    CodingService.UpdateQuestionMsgOut UpdateQuestion(CodingService.UpdateQuestionMsgIn message);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/UpdateMultipleQuestions", ReplyAction="http://syvonix.com/webservices/IPostCodingService/UpdateMultipleQuestionsResponse")]
    CodingService.UpdateMultipleQuestionsMsgOut UpdateMultipleQuestions(CodingService.UpdateMultipleQuestionsMsgIn message);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/GetCodingSessions", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetCodingSessionsResponse")]
    CodingService.GetCodingSessionsMsgOut GetCodingSessions(CodingService.GetCodingSessionsMsgIn message);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/GetCodingCommands", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetCodingCommandsResponse")]
    CodingService.GetCodingCommandsMsgOut GetCodingCommands(CodingService.GetCodingCommandsMsgIn message);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/GetCodingCommandsFromSessions", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetCodingCommandsFromSessionsRespo" +
        "nse")]
    CodingService.GetCodingCommandsMsgOut GetCodingCommandsFromSessions(CodingService.GetCodingCommandsFromSessionsMsgIn message);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/GetCodingAgents", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetCodingAgentsResponse")]
    CodingService.GetCodingAgentsMsgOut GetCodingAgents(CodingService.GetCodingAgentsMsgIn message);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/GetCCAVersion", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetCCAVersionResponse")]
    CodingService.GetCCAVersionMsgOut GetCCAVersion(CodingService.GetCCAVersionMsgIn message);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/GetListenersCount", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetListenersCountResponse")]
    int GetListenersCount();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/GetSessionRemainingTime", ReplyAction="http://syvonix.com/webservices/IPostCodingService/GetSessionRemainingTimeResponse")]
    CodingService.GetSessionRemainingTimeMsgOut GetSessionRemainingTime(CodingService.GetSessionRemainingTimeMsgIn message);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/KeepAlive", ReplyAction="http://syvonix.com/webservices/IPostCodingService/KeepAliveResponse")]
    CodingService.KeepAliveMsgOut KeepAlive(CodingService.KeepAliveMsgIn message);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/WebGetAgentList", ReplyAction="http://syvonix.com/webservices/IPostCodingService/WebGetAgentListResponse")]
    System.IO.Stream WebGetAgentList();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/EchoWithGet", ReplyAction="http://syvonix.com/webservices/IPostCodingService/EchoWithGetResponse")]
    System.IO.Stream EchoWithGet(string text);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://syvonix.com/webservices/IPostCodingService/WebLogoutSimple", ReplyAction="http://syvonix.com/webservices/IPostCodingService/WebLogoutSimpleResponse")]
    void WebLogoutSimple(System.IO.Stream input);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://syvonix.com/webservices/IPostCodingServiceDuplex/SubscribeToQuestionChanges")]
    void SubscribeToQuestionChanges(CodingService.SubscribeToQuestionChangesMsgIn message);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://syvonix.com/webservices/IPostCodingServiceDuplex/UnSubscribeToQuestionChanges")]
    void UnSubscribeToQuestionChanges(CodingService.UnSubscribeToQuestionChangesMsgIn message);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public interface IPostCodingServiceDuplexCallback {
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://syvonix.com/webservices/IPostCodingServiceDuplex/Inform")]
    void Inform(CodingService.UpdatedQuestionInfo info);
}

#pragma warning restore 1591
