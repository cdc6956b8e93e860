/*
 * Declares the coding service's request/reply operations: signing in and out, loading agents,
 * projects, questions and interviews, saving code-frame changes and coding, and keeping the
 * session alive. Most operations take one message object and return another. The client reads
 * failures from the reply's error code and fault information. Three operations also answer plain
 * web requests.
 */
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace CodingService
{
    /// <summary>
    /// Request/reply contract of the coding service (the duplex contract IPostCodingServiceDuplex
    /// repeats these operations under the same actions)
    /// </summary>
    [ServiceContract(Namespace = "http://syvonix.com/webservices/")]
    public interface IPostCodingService
    {
        [OperationContract]
        GetServiceVersionMsgOut GetServiceVersion(GetServiceVersionMsgIn message);

        /// <summary>
        /// The client calls this first after a login and parses its XML for the agents before
        /// asking for the projects.
        /// </summary>
        [OperationContract]
        GetAgentListMsgOut GetAgentList(GetAgentListMsgIn message);

        [OperationContract]
        LoginMsgOut Login(LoginMsgIn message);

        /// <summary>
        /// After this login the client starts the session with user ID -1, and reads the agent's ID
        /// from the agentID attribute of the Roles element in GetAgentCodingProjects's reply.
        /// </summary>
        [OperationContract]
        LoginMsgOut LoginByName(LoginByNameMsgIn message);

        [OperationContract]
        LogoutMsgOut Logout(LogoutMsgIn message);

        [OperationContract]
        void LogoutSimple(string token);

        [OperationContract]
        GetAgentCodingProjectsMsgOut GetAgentCodingProjects(GetAgentCodingProjectsMsgIn message);

        [OperationContract]
        GetSurveyQuestionsMsgOut GetSurveyQuestions(GetSurveyQuestionsMsgIn message);

        /// <summary>
        /// Takes a count but no offset, so the client asks for ever larger counts: having asked for
        /// 200 and got 200, it next asks for 200 plus one chunk.
        /// </summary>
        [OperationContract]
        GetInterviewsMsgOut GetInterviews(GetInterviewsMsgIn message);

        [OperationContract]
        GetInterviewByIDMsgOut GetInterviewByID(GetInterviewByIDMsgIn message);

        [OperationContract]
        GetInterviewsByIDsMsgOut GetInterviewsByIDs(GetInterviewsByIDsMsgIn message);

        [OperationContract]
        ExecuteCommandsMsgOut ExecuteCommands(ExecuteCommandsMsgIn message);

        [OperationContract]
        UpdateQuestionMsgOut UpdateQuestion(UpdateQuestionMsgIn message);

        /// <summary>
        /// The reply's QuestionsXML gives the IDs of the categories sent with a negative local ID:
        /// by position, where new categories follow the existing ones.
        /// </summary>
        [OperationContract]
        UpdateMultipleQuestionsMsgOut UpdateMultipleQuestions(UpdateMultipleQuestionsMsgIn message);

        [OperationContract]
        GetCodingSessionsMsgOut GetCodingSessions(GetCodingSessionsMsgIn message);

        [OperationContract]
        GetCodingCommandsMsgOut GetCodingCommands(GetCodingCommandsMsgIn message);

        [OperationContract]
        GetCodingCommandsMsgOut GetCodingCommandsFromSessions(GetCodingCommandsFromSessionsMsgIn message);

        [OperationContract]
        GetCodingAgentsMsgOut GetCodingAgents(GetCodingAgentsMsgIn message);

        [OperationContract]
        GetCCAVersionMsgOut GetCCAVersion(GetCCAVersionMsgIn message);

        [OperationContract]
        int GetListenersCount();

        [OperationContract]
        GetSessionRemainingTimeMsgOut GetSessionRemainingTime(GetSessionRemainingTimeMsgIn message);

        /// <summary>
        /// The client ends the session when the reply reports eERR_LOGIN_EXPIRED or
        /// eERR_UNKNOWN_OBJECT; other failures wait for the next tick.
        /// </summary>
        [OperationContract]
        KeepAliveMsgOut KeepAlive(KeepAliveMsgIn message);

        /// <summary>
        /// The agent list's XML, also as a web GET on the web endpoint
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "WebGetAgentList")]
        Stream WebGetAgentList();

        /// <summary>
        /// Returns its text, also as a web GET on the web endpoint
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "EchoWithGet?text={text}")]
        Stream EchoWithGet(string text);

        /// <summary>
        /// Logs out the session whose token is the body's text
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "WebLogoutSimple")]
        void WebLogoutSimple(Stream input);
    }
}
