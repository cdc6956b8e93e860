// Data contracts of the PostCodingService, as the service reference generates them beside Reference.cs:
// the client's copies of the CodingService messages (001 StandardMsg.cs), of UpdatedQuestionInfo and of
// SyvonixFieldAPIErrors (005 IPostCodingServiceDuplex.cs). Contract names, namespace and member names are the service's,
// so the wire is the same; the lists the client fills are ObservableCollections.
namespace CodingClient.PostCodingServiceRef {
    
    #region General
    
    /// <summary>
    /// Every ...MsgOut reply class in this file derives from this class, so each reply carries the
    /// error code and fault text alongside its own members. The data contract serializer writes
    /// these base members before any member of a derived class. UpdatedQuestionInfo does not derive
    /// from it and so carries no error code.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StandardMessageOut", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class StandardMessageOut {
        
        /// <summary>
        /// The enum travels as a member name, not as its number. When a reply lacks this element
        /// the property keeps its default, 0, which is eNO_ERROR, so a missing code reads the same
        /// as no error. A name the enum does not declare makes deserialization of the whole reply
        /// fail.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SyvonixFieldAPIErrors eSyvonixFieldAPIError { get; set; }
        
        /// <summary>
        /// Free text beside the error code; it is null when the reply omits the element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SyvonixFaultInfo { get; set; }
    }
    
    /// <summary>
    /// Base of the requests that carry a Token. The requests for service version, agent list,
    /// login, login by name and CCA version do not derive from it, so they send no token.
    /// LoginMsgOut is the only reply here with a Token member.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StandardMessageIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class StandardMessageIn {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Token { get; set; }
    }
    
    #endregion
    
    #region get service version
    
    /// <summary>
    /// Has no members but is still its own contract. It goes on the wire as an empty element under
    /// this name, and adding a member here changes what the service receives.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="GetServiceVersionMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetServiceVersionMsgIn {
    }
    
    /// <summary>
    /// Four version parts, each read as an int. Any part the reply omits stays 0, so a reply
    /// holding only the error members yields version 0.0.0.0.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="GetServiceVersionMsgOut", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetServiceVersionMsgOut : StandardMessageOut {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Major { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Minor { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Build { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Revision { get; set; }
    }
    
    #endregion
    
    #region get agent list
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GetAgentListMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetAgentListMsgIn {
    }
    
    /// <summary>
    /// The agent list arrives as XML text inside one string element. The serializer escapes it on
    /// the wire, and the client must parse the string itself, so a malformed document shows up only
    /// at that parse, not at deserialization.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="GetAgentListMsgOut", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetAgentListMsgOut : StandardMessageOut {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XML { get; set; }
    }
    
    #endregion
    
    #region login and login by name
    
    /// <summary>
    /// Identifies the user by a numeric ID. LoginByNameMsgIn below differs only in taking a user
    /// name instead. Neither derives from StandardMessageIn, so neither sends a Token.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class LoginMsgIn {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long UserID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginByNameMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class LoginByNameMsgIn {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password { get; set; }
    }
    
    /// <summary>
    /// Adds Token to the inherited error members. A reply without that element leaves Token null,
    /// so check eSyvonixFieldAPIError before passing the value on.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginMsgOut", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class LoginMsgOut : StandardMessageOut {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Token { get; set; }
    }
    
    #endregion
    
    #region logout
    
    /// <summary>
    /// Sends only the inherited Token. Its reply adds nothing to the error members, so the outcome
    /// is read from eSyvonixFieldAPIError alone.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="LogoutMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class LogoutMsgIn : StandardMessageIn {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="LogoutMsgOut", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class LogoutMsgOut : StandardMessageOut {
    }
    
    #endregion
    
    #region get agent coding projects
    
    /// <summary>
    /// Only the Token goes out. The projects come back as XML text in
    /// GetAgentCodingProjectsMsgOut.XML.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="GetAgentCodingProjectsMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetAgentCodingProjectsMsgIn : StandardMessageIn {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GetAgentCodingProjectsMsgOut", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetAgentCodingProjectsMsgOut : StandardMessageOut {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XML { get; set; }
    }
    
    #endregion
    
    #region get survey questions
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GetSurveyQuestionsMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetSurveyQuestionsMsgIn : StandardMessageIn {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SurveyID { get; set; }
        
        /// <summary>
        /// The serializer writes a null collection as a nil element and an empty one as an empty
        /// element, so the service can tell the two apart. The strings go out in list order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> Shortcuts { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GetSurveyQuestionsMsgOut", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetSurveyQuestionsMsgOut : StandardMessageOut {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XML { get; set; }
    }
    
    #endregion
    
    #region get interviews
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GetInterviewsMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetInterviewsMsgIn : StandardMessageIn {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ProjectID { get; set; }
        
        /// <summary>
        /// A long set beside ProjectID. Any value, including 0 or a negative, is sent as set,
        /// because the contract does not check it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long InterviewCount { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GetInterviewsMsgOut", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetInterviewsMsgOut : StandardMessageOut {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XML { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GetInterviewsByIDsMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetInterviewsByIDsMsgIn : StandardMessageIn {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SurveyID { get; set; }
        
        /// <summary>
        /// The IDs are sent in list order and with any duplicates the list holds. The contract
        /// neither sorts them nor removes repeats.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<long> InterviewIDs { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GetInterviewsByIDsMsgOut", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetInterviewsByIDsMsgOut : StandardMessageOut {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XML { get; set; }
    }
    
    /// <summary>
    /// Single-ID form of GetInterviewsByIDsMsgIn: the same SurveyID plus one InterviewID instead of
    /// a list.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="GetInterviewByIDMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetInterviewByIDMsgIn : StandardMessageIn {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SurveyID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long InterviewID { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GetInterviewByIDMsgOut", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetInterviewByIDMsgOut : StandardMessageOut {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XML { get; set; }
    }
    
    #endregion
    
    #region execute commands
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExecuteCommandsMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class ExecuteCommandsMsgIn : StandardMessageIn {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ProjectID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SurveyID { get; set; }
        
        /// <summary>
        /// The serializer treats this as plain text: it is escaped on the wire, and the contract
        /// does not check that it is well-formed XML.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommandsXML { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExecuteCommandsMsgOut", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class ExecuteCommandsMsgOut : StandardMessageOut {
        
        /// <summary>
        /// Separate from the inherited error code. An omitted Success reads false, while an omitted
        /// error code reads eNO_ERROR, so the two can disagree on a partial reply.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success { get; set; }
    }
    
    #endregion
    
    #region update question
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateQuestionMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class UpdateQuestionMsgIn : StandardMessageIn {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ProjectID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SurveyID { get; set; }
        
        /// <summary>
        /// The question goes out as XML text, and UpdateQuestionMsgOut returns a QuestionXML of its
        /// own. After the call the client holds two question documents: the one it sent and the one
        /// returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuestionXML { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateQuestionMsgOut", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class UpdateQuestionMsgOut : StandardMessageOut {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuestionXML { get; set; }
    }
    
    #endregion
    
    #region update multiple
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateMultipleQuestionsMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class UpdateMultipleQuestionsMsgIn : StandardMessageIn {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ProjectID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SurveyID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuestionsXML { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateMultipleQuestionsMsgOut", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class UpdateMultipleQuestionsMsgOut : StandardMessageOut {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success { get; set; }
        
        /// <summary>
        /// An int that reads 0 when the element is missing, which is the same value a reply setting
        /// it to 0 carries. This member alone cannot tell absent from zero; Success beside it is
        /// the separate flag.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FailedOnIndex { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuestionsXML { get; set; }
    }
    
    #endregion
    
    #region get coding sessions
    
    /// <summary>
    /// Declared before its request, which makes no difference to the serializer. Contracts are
    /// matched by the Name and Namespace in the attribute, not by their order in the file.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCodingSessionsMsgOut", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetCodingSessionsMsgOut : StandardMessageOut {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XML { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCodingSessionsMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetCodingSessionsMsgIn : StandardMessageIn {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long AgentID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ProjectID { get; set; }
        
        /// <summary>
        /// DateTime values are written as xs:dateTime according to their Kind. A Utc value gets a Z
        /// suffix, a Local one its offset, and an Unspecified one neither. The service therefore
        /// receives different text for the same clock reading, depending on how the caller built
        /// the date.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDate { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDate { get; set; }
    }
    
    #endregion
    
    #region get coding commands
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCodingCommandsMsgOut", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetCodingCommandsMsgOut : StandardMessageOut {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XML { get; set; }
    }
    
    /// <summary>
    /// Selects commands by a single SessionID. The next class selects them by a collection of IDs
    /// instead, and both carry the Token from StandardMessageIn.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCodingCommandsMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetCodingCommandsMsgIn : StandardMessageIn {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SessionID { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCodingCommandsFromSessionsMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetCodingCommandsFromSessionsMsgIn : StandardMessageIn {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<long> SessionIDs { get; set; }
    }
    
    #endregion
    
    #region get coders
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCodingAgentsMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetCodingAgentsMsgIn : StandardMessageIn {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ProjectID { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCodingAgentsMsgOut", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetCodingAgentsMsgOut : StandardMessageOut {
        
        /// <summary>
        /// An array, where the other lists here are ObservableCollections. An array and a
        /// collection of long take the same XML form, so the choice of type affects only client
        /// code, not the wire. With no element the property is null, not an empty array.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] AgentIDs { get; set; }
    }
    
    #endregion
    
    #region get CCA version
    
    /// <summary>
    /// Same shape as GetServiceVersionMsgIn and its reply, but under its own contract names. The
    /// two requests and the two replies are not interchangeable on the wire even though their
    /// members match.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCCAVersionMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetCCAVersionMsgIn {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCCAVersionMsgOut", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetCCAVersionMsgOut : StandardMessageOut {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Major { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Minor { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Build { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Revision { get; set; }
    }
    
    #endregion
    
    #region subscribe to question changes during session
    
    /// <summary>
    /// Subscribe and UnSubscribe carry identical members, so values copy member by member between
    /// them. The service tells the two apart only by the contract name.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="SubscribeToQuestionChangesMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class SubscribeToQuestionChangesMsgIn : StandardMessageIn {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SurveyID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<long> QuestionIDs { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UnSubscribeToQuestionChangesMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class UnSubscribeToQuestionChangesMsgIn : StandardMessageIn {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SurveyID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<long> QuestionIDs { get; set; }
    }
    
    /// <summary>
    /// Unlike the ...MsgOut classes it does not derive from StandardMessageOut, so it carries no
    /// error code. It holds only a survey ID, a question ID and the question as XML text.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdatedQuestionInfo", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class UpdatedQuestionInfo {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SurveyID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long QuestionID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuestionXML { get; set; }
    }
    
    #endregion
    
    #region get session remaining time
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GetSessionRemainingTimeMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetSessionRemainingTimeMsgIn : StandardMessageIn {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GetSessionRemainingTimeMsgOut", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class GetSessionRemainingTimeMsgOut : StandardMessageOut {
        
        /// <summary>
        /// Reads 0 when the reply omits the element, which is the same as an explicit 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SecondsRemaining { get; set; }
    }
    
    #endregion
    
    #region keep alive
    
    /// <summary>
    /// Has no members of its own. The request is just the Token and the reply just the error
    /// members, so the whole result of the call is the error code.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="KeepAliveMsgIn", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class KeepAliveMsgIn : StandardMessageIn {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="KeepAliveMsgOut", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public class KeepAliveMsgOut : StandardMessageOut {
    }
    
    #endregion
    #region errors
    
    /// <summary>
    /// Each member is marked EnumMember without a Value, so it travels by name. Renaming a member
    /// changes the wire, while its number matters only inside the client. Every member except
    /// eNO_ERROR is negative, running from -1 to -23 without gaps, so within this enum a value
    /// below 0 marks an error code.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="SyvonixFieldAPIErrors", Namespace="http://schemas.datacontract.org/2004/07/CodingService")]
    public enum SyvonixFieldAPIErrors {
        
        /// <summary>
        /// Zero is the enum's default value. A new StandardMessageOut, or a reply missing the error
        /// element, therefore reports this member.
        /// </summary>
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
        
        /// <summary>
        /// The list stops at -23. An int cast to this enum outside -23..0 matches no declared
        /// member, so the serializer has no name to write for it and serialization fails.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eERR_NOT_IMPLEMENTED_YET = -23,
    }
    
    #endregion
}
