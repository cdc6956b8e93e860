using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using BraroVex;

namespace CodingService
{
    #region General

    /// <summary>
    /// Standard outgoing msg
    /// </summary>
    [DataContract]
    public class StandardMessageOut
    {
        /// <summary>
        /// ctr
        /// </summary>
        public StandardMessageOut()
        {
            // These defaults hold only for replies built with new on the sending side. Every reply
            // message inherits them, so a handler that sets no error reports eNO_ERROR and an
            // empty fault text. Because members emit default values, the receiver gets whatever
            // was sent.
            eSyvonixFieldAPIError = SyvonixFieldAPIErrors.eNO_ERROR;
            SyvonixFaultInfo = String.Empty;
        }

        /// <summary>
        /// error [optional]
        /// </summary>
        [DataMember]
        public SyvonixFieldAPIErrors eSyvonixFieldAPIError { get; set; }
        /// <summary>
        /// secondary error message [optional]
        /// </summary>
        [DataMember]
        public string SyvonixFaultInfo { get; set; }
    }

    /// <summary>
    /// Standard incoming msg
    /// </summary>
    [DataContract]
    public class StandardMessageIn
    {
        /// <summary>
        /// ctr
        /// </summary>
        public StandardMessageIn()
        {
            // DataContractSerializer does not run constructors when it deserializes. So on the
            // receiving side an incoming message with no Token element arrives with null, not this
            // empty string. Code that checks the token must handle both.
            Token = String.Empty;
        }

        /// <summary>
        /// any service function requires login (UserID and Password params) before any other function is called
        /// If login was successful, then we'll recieve a token so all other functions will recieve the token as well
        /// </summary>
        [DataMember]
        public string Token { get; set; }
    }

    #endregion

    #region get service version

    /// <summary>
    /// Incoming msg to get version of coding service
    /// </summary>
    [DataContract]
    public class GetServiceVersionMsgIn
    {
        /// <summary>
        /// ctr
        /// </summary>
        public GetServiceVersionMsgIn()
        {
        }
    }

    /// <summary>
    /// Outgoing msg to get version of coding service
    /// </summary>
    [DataContract]
    public class GetServiceVersionMsgOut : StandardMessageOut
    {
        /// <summary>
        /// ctr
        /// </summary>
        public GetServiceVersionMsgOut()
        {
        }

        /// <summary>
        /// The four parts are sent as separate integers in the order Major.Minor.Build.Revision.
        /// For example, 1, 2, 3 and 4 read as version 1.2.3.4. Parts the handler does not set
        /// arrive as 0.
        /// </summary>
        [DataMember]
        public int Major { get; set; }
        [DataMember]
        public int Minor { get; set; }
        [DataMember]
        public int Build { get; set; }
        [DataMember]
        public int Revision { get; set; }
    }

    #endregion

    #region get agent list

    /// <summary>
    /// Incoming msg to get list of agents (not coders)
    /// </summary>
    [DataContract]
    public class GetAgentListMsgIn
    {
        /// <summary>
        /// ctr
        /// </summary>
        public GetAgentListMsgIn()
        {
        }
    }

    /// <summary>
    /// Outgoing msg to get list of agents (not coders)
    /// </summary>
    [DataContract]
    public class GetAgentListMsgOut : StandardMessageOut
    {
        /// <summary>
        /// ctr
        /// </summary>
        public GetAgentListMsgOut()
        {
            // An empty string is not a well-formed XML document. Clients should check for it
            // before loading, since an unfilled or failed reply carries exactly this value.
            XML = String.Empty;
        }

        /// <summary>
        /// XML of list of agents
        /// </summary>
        [DataMember]
        public string XML { get; set; }
    }

    #endregion

    #region login and login by name

    /// <summary>
    /// Incoming msg to login into session
    /// </summary>
    [DataContract]
    public class LoginMsgIn
    {
        /// <summary>
        /// There is no parameterless constructor. This still deserializes, because
        /// DataContractSerializer does not call constructors and fills UserID and Password from the
        /// message.
        /// </summary>
        public LoginMsgIn(long userID, string password)
        {
            // Values are stored as given. A null password is not rejected here.
            UserID = userID;
            Password = password;
        }

        /// <summary>
        /// User ID
        /// </summary>
        [DataMember]
        public long UserID { get; set; }
        /// <summary>
        /// Password
        /// </summary>
        [DataMember]
        public string Password { get; set; }
    }

    /// <summary>
    /// Incoming msg to login into session by user name (may not be supported by legacy projects)
    /// </summary>
    [DataContract]
    public class LoginByNameMsgIn
    {
        /// <summary>
        /// Same as LoginMsgIn: the serializer bypasses this constructor, and null arguments are
        /// stored unchanged.
        /// </summary>
        public LoginByNameMsgIn(string username, string password)
        {
            UserName = username;
            Password = password;
        }

        /// <summary>
        /// User name
        /// </summary>
        [DataMember]
        public string UserName { get; set; }
        /// <summary>
        /// Password
        /// </summary>
        [DataMember]
        public string Password { get; set; }
    }

    /// <summary>
    /// Outgoing msg to login into session (by user id or user name)
    /// </summary>
    [DataContract]
    public class LoginMsgOut : StandardMessageOut
    {
        /// <summary>
        /// ctr
        /// </summary>
        public LoginMsgOut()
        {
            // The token stays empty until a successful login sets it. A reply carrying an error
            // should be expected to keep this empty value.
            Token = String.Empty;
        }

        /// <summary>
        /// token
        /// </summary>
        [DataMember]
        public string Token { get; set; }
    }

    #endregion

    #region logout

    /// <summary>
    /// Incoming msg to logout from session
    /// </summary>
    [DataContract]
    public class LogoutMsgIn : StandardMessageIn
    {
        /// <summary>
        /// ctr
        /// </summary>
        public LogoutMsgIn()
        {
        }
    }

    /// <summary>
    /// Outgoing msg to logout from session
    /// </summary>
    [DataContract]
    public class LogoutMsgOut : StandardMessageOut
    {
        /// <summary>
        /// ctr
        /// </summary>
        public LogoutMsgOut()
        {
        }
    }

    #endregion

    #region get agent coder project (only projects that agent is their coders)

    /// <summary>
    /// Incoming msg to get coding projects
    /// </summary>
    [DataContract]
    public class GetAgentCodingProjectsMsgIn : StandardMessageIn
    {
        /// <summary>
        /// ctr
        /// </summary>
        public GetAgentCodingProjectsMsgIn()
        {
        }
    }

    /// <summary>
    /// Outgoing msg to get coding projects
    /// </summary>
    [DataContract]
    public class GetAgentCodingProjectsMsgOut : StandardMessageOut
    {
        /// <summary>
        /// ctr
        /// </summary>
        public GetAgentCodingProjectsMsgOut()
        {
            // Same as the other XML replies: empty means nothing was filled in, and it must not be
            // parsed as XML.
            XML = String.Empty;
        }

        /// <summary>
        /// XML of list of coding projects that this agent can code
        /// </summary>
        [DataMember]
        public string XML { get; set; }
    }

    #endregion

    #region get survey questions

    /// <summary>
    /// Incoming msg to get survey questions
    /// </summary>
    [DataContract]
    public class GetSurveyQuestionsMsgIn : StandardMessageIn
    {
        /// <summary>
        /// survey ID
        /// </summary>
        [DataMember]
        public long SurveyID { get; set; }
        /// <summary>
        /// Specific question shortcuts for which we wish to get questions
        /// </summary>
        [DataMember]
        public string[] Shortcuts { get; set; }

        /// <summary>
        /// ctr
        /// </summary>
        public GetSurveyQuestionsMsgIn()
        {
        }
    }

    /// <summary>
    /// Outgoing msg to get survey questions
    /// </summary>
    [DataContract]
    public class GetSurveyQuestionsMsgOut : StandardMessageOut
    {
        /// <summary>
        /// ctr
        /// </summary>
        public GetSurveyQuestionsMsgOut()
        {
            // Empty until the questions are written. Check for empty before parsing.
            XML = String.Empty;
        }

        /// <summary>
        /// XML of survey questions
        /// </summary>
        [DataMember]
        public string XML { get; set; }
    }

    #endregion

    #region get interviews

    /// <summary>
    /// Incoming msg to get survey interviews
    /// </summary>
    [DataContract]
    public class GetInterviewsMsgIn : StandardMessageIn
    {
        /// <summary>
        /// Project ID
        /// </summary>
        [DataMember]
        public long ProjectID { get; set; }
        /// <summary>
        /// Paging: how many records to return (0 means return all records)
        /// </summary>
        [DataMember]
        public long InterviewCount { get; set; }

        /// <summary>
        /// ctr
        /// </summary>
        public GetInterviewsMsgIn()
        {
        }
    }

    /// <summary>
    /// Outgoing msg to get survey interviews
    /// </summary>
    [DataContract]
    public class GetInterviewsMsgOut : StandardMessageOut
    {
        /// <summary>
        /// ctr
        /// </summary>
        public GetInterviewsMsgOut()
        {
            // Empty until the interviews are written. Check for empty before parsing.
            XML = String.Empty;
        }

        /// <summary>
        /// XML of interviews metadata
        /// </summary>
        [DataMember]
        public string XML { get; set; }
    }

    /// <summary>
    /// Incoming msg to get interviews by their IDs
    /// </summary>
    [DataContract]
    public class GetInterviewsByIDsMsgIn : StandardMessageIn
    {
        /// <summary>
        /// Survey ID
        /// </summary>
        [DataMember]
        public long SurveyID { get; set; }
        /// <summary>
        /// Interview IDs
        /// </summary>
        [DataMember]
        public long[] InterviewIDs { get; set; }

        /// <summary>
        /// ctr
        /// </summary>
        public GetInterviewsByIDsMsgIn()
        {
        }
    }

    /// <summary>
    /// Outgoing msg to get interviews by their IDs
    /// </summary>
    [DataContract]
    public class GetInterviewsByIDsMsgOut : StandardMessageOut
    {
        /// <summary>
        /// ctr
        /// </summary>
        public GetInterviewsByIDsMsgOut()
        {
            // Empty until the requested interviews are written. Check for empty before parsing.
            XML = String.Empty;
        }

        /// <summary>
        /// XML of interviews metadata
        /// </summary>
        [DataMember]
        public string XML { get; set; }
    }

    /// <summary>
    /// Incoming msg to get one interview by its ID
    /// </summary>
    [DataContract]
    public class GetInterviewByIDMsgIn : StandardMessageIn
    {
        /// <summary>
        /// Survey ID
        /// </summary>
        [DataMember]
        public long SurveyID { get; set; }
        /// <summary>
        /// Interview ID
        /// </summary>
        [DataMember]
        public long InterviewID { get; set; }

        /// <summary>
        /// ctr
        /// </summary>
        public GetInterviewByIDMsgIn()
        {
        }
    }

    /// <summary>
    /// Outgoing msg to get one interview by its ID
    /// </summary>
    [DataContract]
    public class GetInterviewByIDMsgOut : StandardMessageOut
    {
        /// <summary>
        /// ctr
        /// </summary>
        public GetInterviewByIDMsgOut()
        {
            // Empty until the interview is written. Check for empty before parsing.
            XML = String.Empty;
        }

        /// <summary>
        /// XML of interviews metadata
        /// </summary>
        [DataMember]
        public string XML { get; set; }
    }
    #endregion

    #region execute commands

    /// <summary>
    /// Incoming msg to execute coding commands
    /// </summary>
    [DataContract]
    public class ExecuteCommandsMsgIn : StandardMessageIn
    {
        /// <summary>
        /// Project ID
        /// </summary>
        [DataMember]
        public long ProjectID { get; set; }
        /// <summary>
        /// Survey ID
        /// </summary>
        [DataMember]
        public long SurveyID { get; set; }
        /// <summary>
        /// XML of coding commands
        /// </summary>
        [DataMember]
        public string CommandsXML { get; set; }

        /// <summary>
        /// ctr
        /// </summary>
        public ExecuteCommandsMsgIn()
        {
        }
    }

    /// <summary>
    /// Outgoing msg to execute coding commands
    /// </summary>
    [DataContract]
    public class ExecuteCommandsMsgOut : StandardMessageOut
    {
        /// <summary>
        /// ctr
        /// </summary>
        public ExecuteCommandsMsgOut()
        {
            // Success starts as true, so the handler must set it to false on every failure path. A
            // reply left untouched reports success.
            Success = true;
        }

        /// <summary>
        /// success?
        /// </summary>
        [DataMember]
        public bool Success { get; set; }
    }

    #endregion

    #region update question

    /// <summary>
    /// Incoming msg to update a question
    /// </summary>
    [DataContract]
    public class UpdateQuestionMsgIn : StandardMessageIn
    {
        /// <summary>
        /// Project ID where the survey wger question sits is
        /// </summary>
        [DataMember]
        public long ProjectID { get; set; }
        /// <summary>
        /// Survey ID where the survey wger question sits is
        /// </summary>
        [DataMember]
        public long SurveyID { get; set; }
        /// <summary>
        /// XML of the survey wger question
        /// </summary>
        [DataMember]
        public string QuestionXML { get; set; }

        /// <summary>
        /// ctr
        /// </summary>
        public UpdateQuestionMsgIn()
        {
        }
    }

    /// <summary>
    /// Outgoing msg to update a question
    /// </summary>
    [DataContract]
    public class UpdateQuestionMsgOut : StandardMessageOut
    {
        /// <summary>
        /// ctr
        /// </summary>
        public UpdateQuestionMsgOut()
        {
            // As with the other replies, Success defaults to true. QuestionXML may differ from the
            // XML that was sent, so clients should take this value rather than reuse their own.
            Success = true;
            QuestionXML = String.Empty;
        }

        /// <summary>
        /// success?
        /// </summary>
        [DataMember]
        public bool Success { get; set; }
        /// <summary>
        /// actual XML of the updated survey wger question (note: the XML of the updated question may be different then 
        /// the one sent, because we use here constraints meaning we can't simply update any question, so 
        /// the destination question may not represent the exact update we sent)
        /// </summary>
        [DataMember]
        public string QuestionXML { get; set; }
    }

    #endregion

    #region update multiple

    /// <summary>
    /// Incoming msg to update multiple questions
    /// </summary>
    [DataContract]
    public class UpdateMultipleQuestionsMsgIn : StandardMessageIn
    {
        /// <summary>
        /// Project ID where the survey wger questions sits is
        /// </summary>
        [DataMember]
        public long ProjectID { get; set; }
        /// <summary>
        /// Survey ID where the survey wger questions sits is
        /// </summary>
        [DataMember]
        public long SurveyID { get; set; }
        /// <summary>
        /// XML of the survey wger questions
        /// </summary>
        [DataMember]
        public string QuestionsXML { get; set; }

        /// <summary>
        /// ctr
        /// </summary>
        public UpdateMultipleQuestionsMsgIn()
        {
        }
    }

    /// <summary>
    /// Outgoing msg to update multiple questions
    /// </summary>
    [DataContract]
    public class UpdateMultipleQuestionsMsgOut : StandardMessageOut
    {
        /// <summary>
        /// ctr
        /// </summary>
        public UpdateMultipleQuestionsMsgOut()
        {
            // FailedOnIndex -1 marks "no failing question", and Success starts as true. A handler
            // that fails must set both, or the client sees success with no index. Clients should
            // test for -1 before using the value as a position in the incoming XML.
            Success = true;
            FailedOnIndex = -1;
            QuestionsXML = String.Empty;
        }

        /// <summary>
        /// success?
        /// </summary>
        [DataMember]
        public bool Success { get; set; }
        /// <summary>
        /// Index of the question in the incoming XML which the function failed on (-1 by default)
        /// </summary>
        [DataMember]
        public int FailedOnIndex { get; set; }
        /// <summary>
        /// XML of the questions that were updated [in the same order as on the incoming]
        /// </summary>
        [DataMember]
        public string QuestionsXML { get; set; }
    }

    #endregion

    #region get coding sessions

    /// <summary>
    /// Outgoing msg to get coding sessions
    /// </summary>
    [DataContract]
    public class GetCodingSessionsMsgOut : StandardMessageOut
    {
        /// <summary>
        /// ctr
        /// </summary>
        public GetCodingSessionsMsgOut()
        {
            // Empty until the sessions are written. Check for empty before parsing.
            XML = String.Empty;
        }

        /// <summary>
        /// XML of coding sessions
        /// </summary>
        [DataMember]
        public string XML { get; set; }
    }

    /// <summary>
    /// Incoming msg to get coding sessions
    /// </summary>
    [DataContract]
    public class GetCodingSessionsMsgIn : StandardMessageIn
    {
        /// <summary>
        /// Agent ID
        /// </summary>
        [DataMember]
        public long AgentID { get; set; }
        /// <summary>
        /// Project ID
        /// </summary>
        [DataMember]
        public long ProjectID { get; set; }
        /// <summary>
        /// Start date
        /// </summary>
        [DataMember]
        public DateTime StartDate { get; set; }
        /// <summary>
        /// End date
        /// </summary>
        [DataMember]
        public DateTime EndDate { get; set; }

        /// <summary>
        /// ctr
        /// </summary>
        public GetCodingSessionsMsgIn()
        {
        }
    }

    #endregion

    #region get coding commands

    /// <summary>
    /// Outgoing msg to get coding commands
    /// </summary>
    [DataContract]
    public class GetCodingCommandsMsgOut : StandardMessageOut
    {
        /// <summary>
        /// ctr
        /// </summary>
        public GetCodingCommandsMsgOut()
        {
            // Empty until the commands are written. Check for empty before parsing.
            XML = String.Empty;
        }

        /// <summary>
        /// XML of coding commands
        /// </summary>
        [DataMember]
        public string XML { get; set; }
    }

    /// <summary>
    /// Incoming msg to get coding commands
    /// </summary>
    [DataContract]
    public class GetCodingCommandsMsgIn : StandardMessageIn
    {
        /// <summary>
        /// Session ID
        /// </summary>
        [DataMember]
        public long SessionID { get; set; }

        /// <summary>
        /// ctr
        /// </summary>
        public GetCodingCommandsMsgIn()
        {
        }
    }

    /// <summary>
    /// Incoming msg to get coding commands from sessions
    /// </summary>
    [DataContract]
    public class GetCodingCommandsFromSessionsMsgIn : StandardMessageIn
    {
        /// <summary>
        /// Session IDs
        /// </summary>
        [DataMember]
        public long[] SessionIDs { get; set; }

        /// <summary>
        /// ctr
        /// </summary>
        public GetCodingCommandsFromSessionsMsgIn()
        {
        }
    }

    #endregion

    #region get coders

    /// <summary>
    /// Incoming msg to get coders
    /// </summary>
    [DataContract]
    public class GetCodingAgentsMsgIn : StandardMessageIn
    {
        /// <summary>
        /// Project ID
        /// </summary>
        [DataMember]
        public long ProjectID { get; set; }

        /// <summary>
        /// ctr
        /// </summary>
        public GetCodingAgentsMsgIn()
        {
        }
    }

    /// <summary>
    /// Outgoing msg to get coders
    /// </summary>
    [DataContract]
    public class GetCodingAgentsMsgOut : StandardMessageOut
    {
        /// <summary>
        /// ctr
        /// </summary>
        public GetCodingAgentsMsgOut()
        {
        }

        /// <summary>
        /// Coders IDs
        /// </summary>
        [DataMember]
        public long[] AgentIDs { get; set; }
    }

    #endregion

    #region get CCA version

    /// <summary>
    /// Incoming msg to get CCA version
    /// </summary>
    [DataContract]
    public class GetCCAVersionMsgIn
    {
        /// <summary>
        /// ctr
        /// </summary>
        public GetCCAVersionMsgIn()
        {
        }
    }

    /// <summary>
    /// Outgoing msg to get CCA version
    /// </summary>
    [DataContract]
    public class GetCCAVersionMsgOut : StandardMessageOut
    {
        /// <summary>
        /// ctr
        /// </summary>
        public GetCCAVersionMsgOut()
        {
        }

        /// <summary>
        /// Same layout as the service version: four separate integers, Major.Minor.Build.Revision,
        /// with 0 for any part left unset.
        /// </summary>
        [DataMember]
        public int Major { get; set; }
        [DataMember]
        public int Minor { get; set; }
        [DataMember]
        public int Build { get; set; }
        [DataMember]
        public int Revision { get; set; }
    }
    #endregion

    #region subscribe to question changes during session
    /// <summary>
    /// Incoming msg to subscribe to question changes during session
    /// </summary>
    [DataContract]
    public class SubscribeToQuestionChangesMsgIn : StandardMessageIn
    {
        /// <summary>
        /// Survey ID
        /// </summary>
        [DataMember]
        public long SurveyID { get; set; }
        /// <summary>
        /// Question IDs that we wish to subscribe to
        /// </summary>
        [DataMember]
        public long[] QuestionIDs { get; set; }

        /// <summary>
        /// ctr
        /// </summary>
        public SubscribeToQuestionChangesMsgIn()
        {
        }
    }

    /// <summary>
    /// Incoming msg to unsubscribe to question changes during session
    /// </summary>
    [DataContract]
    public class UnSubscribeToQuestionChangesMsgIn : StandardMessageIn
    {
        /// <summary>
        /// Survey ID
        /// </summary>
        [DataMember]
        public long SurveyID { get; set; }
        /// <summary>
        /// Question IDs that we wish to unsubscribe to
        /// </summary>
        [DataMember]
        public long[] QuestionIDs { get; set; }

        /// <summary>
        /// ctr
        /// </summary>
        public UnSubscribeToQuestionChangesMsgIn()
        {
        }
    }
    #endregion

    #region get session remaining time
    /// <summary>
    /// Incoming msg to get session remaining time
    /// </summary>
    [DataContract]
    public class GetSessionRemainingTimeMsgIn : StandardMessageIn
    {
        public GetSessionRemainingTimeMsgIn()
        {
        }
    }

    /// <summary>
    /// Outgoing msg to get session remaining time
    /// </summary>
    [DataContract]
    public class GetSessionRemainingTimeMsgOut : StandardMessageOut
    {
        /// <summary>
        /// SecondsRemaining is not initialised here, so a reply that never sets it reports 0.
        /// </summary>
        public GetSessionRemainingTimeMsgOut()
        {
        }

        /// <summary>
        /// remaining seconds
        /// </summary>
        [DataMember]
        public int SecondsRemaining { get; set; }
    }
    #endregion

    #region keep alive
    /// <summary>
    /// Incoming msg to keep session alive
    /// </summary>
    [DataContract]
    public class KeepAliveMsgIn : StandardMessageIn
    {
        public KeepAliveMsgIn()
        {
        }
    }

    /// <summary>
    /// Outgoing msg to keep session alive
    /// </summary>
    [DataContract]
    public class KeepAliveMsgOut : StandardMessageOut
    {
        public KeepAliveMsgOut()
        {
        }
    }
    #endregion

    #region silverlight client access policy
    /// <summary>
    /// Cross Domain Service
    /// </summary>
    public class CrossDomainService : ICrossDomainService
    {
        /// <summary>
        /// Read the policy file
        /// </summary>
        /// <returns></returns>
        public System.ServiceModel.Channels.Message ProvidePolicyFile()
        {
            // A missing or locked policy file throws to the caller. Nothing here falls back to a
            // built-in policy.
            try
            {
                // The message body is read from this reader only when the reply is written, so the
                // file is read whole into memory first and closed at once; the reader then holds no
                // file handle. The relative path resolves against the process's current
                // directory, not the assembly folder.
                System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(new System.IO.MemoryStream(System.IO.File.ReadAllBytes("ClientAccessPolicy.xml")));
                // MessageVersion.None sends the policy XML as a raw body with no SOAP envelope.
                // The action is left empty because the request carries no SOAP action to match.
                return System.ServiceModel.Channels.Message.CreateMessage(System.ServiceModel.Channels.MessageVersion.None, "", xmlReader);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
    #endregion

    /// <summary>
    /// Factory
    /// </summary>
    public class Factory
    {
        /// <summary>
        /// Create the field API library
        /// </summary>
        /// <returns></returns>
        public static ValreVo GetBraroVex()
        {
            // get settings
            CodingService.Properties.Settings settings = new Properties.Settings();

            // Each call creates a new COM instance and never caches or shares it. The caller owns
            // it and its connection for as long as it is used.
            ValreVo fieldApi = new ValreVoClass();
            // Address, port and timeout factor come from application settings read fresh on every
            // call. They are not validated here, so a bad setting only shows up when the API
            // connects.
            fieldApi.FieldIPAddress = settings.FieldIPAddress;
            fieldApi.FieldPort = settings.FieldPort;
            fieldApi.TimeOutFactor = settings.TimeOutFactor;
            // The module name is set last, after the connection settings. Per the existing note,
            // the API refuses to work without it.
            fieldApi.FieldModule = "Kodim";    // Mandatory, even in C# API
            return fieldApi;
        }

        /// <summary>
        /// Returns a new, empty command object that is not tied to any API instance. The caller
        /// fills it and passes it where it is needed.
        /// </summary>
        public static CodingCommand CreateCodingCommand()
        {
            return new CodingCommandClass();
        }
    }
}
