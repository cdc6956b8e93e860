/*
 * Wraps a COM server as a managed class whose method and property bodies are all supplied by the
 * runtime, which forwards each call to the underlying COM object through the implemented
 * interfaces. Creating the class instantiates the COM object by its CLSID. Connection settings are
 * properties; every operation is a method that returns a short as-is and hands data back through
 * by-reference VARIANT parameters. Of the members that take a token string, only LogIn and
 * LogInByName return a token-shaped value, through a VARIANT. The add_/remove_ pairs at the end
 * attach managed delegates to the server's event interface.
 */
namespace BraroVex {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// ClassInterface None means no class interface is generated, so the members are reached only
/// through _DValreVo, ValreVo and the event interface. The Guid is the CLSID the runtime uses when
/// the class, or the ValreVo interface through its CoClass attribute, is constructed.
/// ComSourceInterfaces names the source interface as a double-null-terminated list, which is how
/// the runtime connects the add_/remove_ members below.
/// </summary>
[ComImport]
[ClassInterface(ClassInterfaceType.None)]
[Guid("C8C590E4-3690-417C-81BD-26732BA9CB42")]
[TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FCanCreate)]
[ComSourceInterfaces("BraroVex._DValreVoEvents\0\0")]
public class ValreVoClass : _DValreVo, ValreVo, _DValreVoEvents_Event {
    
    /// <summary>
    /// The DispId binds the member to dispatch identifier 1, and calls are matched to the server by
    /// that number, so renumbering any member breaks the call. PreserveSig keeps the short as the
    /// method's own return value instead of applying the marshaler's HRESULT-to-exception
    /// transformation. varArrAgents is marshaled as a VARIANT in both directions: the caller's
    /// value goes in and the server's value replaces it on return. Unlike most members, it takes no
    /// token.
    /// </summary>
    [DispId(1)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetAgentList([MarshalAs(UnmanagedType.Struct)] ref object varArrAgents);
    
    /// <summary>
    /// The connection settings: set before the first call, read by the server on connecting.
    /// </summary>
    [DispId(2)]
    public virtual extern string FieldIPAddress { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }

    /// <summary>
    /// The setter and getter are both InternalCall. These accessors have no PreserveSig, so a
    /// failure HRESULT from either one is thrown as an exception rather than returned.
    /// </summary>
    [DispId(3)]
    public virtual extern int FieldPort { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }

    /// <summary>
    /// Takes a numeric agent ID and a BSTR password and fills pvarToken by reference. Because
    /// pvarToken is an object while later members take the token as a string, a caller must convert
    /// it before passing it on.
    /// </summary>
    [DispId(4)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short LogIn(int lAgentID, [MarshalAs(UnmanagedType.BStr)] string strPassword, [MarshalAs(UnmanagedType.Struct)] ref object pvarToken);

    /// <summary>
    /// Fills two separate by-reference VARIANTs, arrCodingProjects and arrAgentRoles, in one call.
    /// Each one receives whatever the server places there.
    /// </summary>
    [DispId(5)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetAgentCodingProjects([MarshalAs(UnmanagedType.BStr)] string strToken, [MarshalAs(UnmanagedType.Struct)] ref object arrCodingProjects, [MarshalAs(UnmanagedType.Struct)] ref object arrAgentRoles) ;

    /// <summary>
    /// lProjectID and lInterviews are plain 32-bit integers passed by value; only pvntInterviews is
    /// written back.
    /// </summary>
    [DispId(6)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetCodingProjectInterviews([MarshalAs(UnmanagedType.BStr)] string strToken, int lProjectID, int lInterviews, [MarshalAs(UnmanagedType.Struct)] ref object pvntInterviews);

    [DispId(7)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetResponses([MarshalAs(UnmanagedType.BStr)] string strToken, int lProjectID, [MarshalAs(UnmanagedType.Struct)] ref object pvntResponses);

    /// <summary>
    /// The only member here that takes neither a token nor a by-reference output. vntData is passed
    /// by value as a VARIANT, so nothing comes back through it.
    /// </summary>
    [DispId(8)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short ExecuteCommand(int lCommand, [MarshalAs(UnmanagedType.Struct)] object vntData);

    /// <summary>
    /// pvntCommands is by reference, so the VARIANT sent as input can be replaced by the server's
    /// value when the call returns.
    /// </summary>
    [DispId(9)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short ExecuteBatchedCommands([MarshalAs(UnmanagedType.BStr)] string strToken, int lProjectID, [MarshalAs(UnmanagedType.Struct)] ref object pvntCommands);

    /// <summary>
    /// Returns two outputs, varArrQuestions and Questionnaire, both as VARIANTs that the caller
    /// must cast from object.
    /// </summary>
    [DispId(10)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetSurveyQuestions([MarshalAs(UnmanagedType.BStr)] string strToken, int lSurveyID, [MarshalAs(UnmanagedType.Struct)] ref object varArrQuestions, [MarshalAs(UnmanagedType.Struct)] ref object Questionnaire);

    /// <summary>
    /// Shares the parameter shape of GetSurveyQuestions, but the second output is named strXML. It
    /// is still an object, so the caller casts the result to string.
    /// </summary>
    [DispId(11)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetSurveyQuestionsAsXML([MarshalAs(UnmanagedType.BStr)] string strToken, int lSurveyID, [MarshalAs(UnmanagedType.Struct)] ref object varArrQuestions, [MarshalAs(UnmanagedType.Struct)] ref object strXML);

    /// <summary>
    /// This and the other AsXML members return their XML through a by-reference VARIANT rather than
    /// as a return value, because the short return slot is already taken by PreserveSig.
    /// </summary>
    [DispId(12)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetCodingProjectInterviewsAsXML([MarshalAs(UnmanagedType.BStr)] string strToken, int lProjectID, int lInterviews, [MarshalAs(UnmanagedType.Struct)] ref object strXML);
    
    /// <summary>
    /// Question travels by value as a VARIANT while strResult is written back. This is the reverse
    /// of GetSurveyQuestions, which reads questions out.
    /// </summary>
    [DispId(13)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short UpdateSurveyQuestion([MarshalAs(UnmanagedType.BStr)] string strToken, int lSurveyID, [MarshalAs(UnmanagedType.Struct)] object Question, [MarshalAs(UnmanagedType.Struct)] ref object strResult);

    /// <summary>
    /// Identifies one interview by both lSurveyID and lInterviewID; both go by value.
    /// </summary>
    [DispId(14)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetSurveyInterview([MarshalAs(UnmanagedType.BStr)] string strToken, int lSurveyID, int lInterviewID, [MarshalAs(UnmanagedType.Struct)] ref object pvntInterview);

    [DispId(15)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetSurveyInterviewAsXML([MarshalAs(UnmanagedType.BStr)] string strToken, int lSurveyID, int lInterviewID, [MarshalAs(UnmanagedType.Struct)] ref object strXML);

    /// <summary>
    /// varStartDate and varEndDate are VARIANTs rather than DateTime, so the caller chooses what
    /// kind of value to pass. GetInterviewIDs, by contrast, uses typed DateTime parameters.
    /// </summary>
    [DispId(16)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetCodingSessions([MarshalAs(UnmanagedType.BStr)] string strToken, int lAgentID, int lProjectID, [MarshalAs(UnmanagedType.Struct)] object varStartDate, [MarshalAs(UnmanagedType.Struct)] object varEndDate, [MarshalAs(UnmanagedType.Struct)] ref object pvarSessions);
    
    /// <summary>
    /// Has exactly the same signature as GetCodingSessions; the output pvarSessions is a VARIANT to
    /// be cast by the caller.
    /// </summary>
    [DispId(17)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetCodingSessionsAsXML([MarshalAs(UnmanagedType.BStr)] string strToken, int lAgentID, int lProjectID, [MarshalAs(UnmanagedType.Struct)] object varStartDate, [MarshalAs(UnmanagedType.Struct)] object varEndDate, [MarshalAs(UnmanagedType.Struct)] ref object pvarSessions);

    /// <summary>
    /// Selects by lSessionID alone, a value GetCodingSessions can hand out.
    /// </summary>
    [DispId(18)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetCodingCommands([MarshalAs(UnmanagedType.BStr)] string strToken, int lSessionID, [MarshalAs(UnmanagedType.Struct)] ref object pvntCommands);

    [DispId(19)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetCodingCommandsAsXML([MarshalAs(UnmanagedType.BStr)] string strToken, int lSessionID, [MarshalAs(UnmanagedType.Struct)] ref object pvntCommands);

    /// <summary>
    /// Same accessor pattern as FieldPort: a 32-bit integer property whose failures surface as
    /// exceptions, not as a short.
    /// </summary>
    [DispId(20)]
    public virtual extern int TimeOutFactor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }

    /// <summary>
    /// A BSTR-marshaled string property, like FieldIPAddress.
    /// </summary>
    [DispId(21)]
    public virtual extern string FieldModule { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }

    /// <summary>
    /// Msg is marshaled as an interface pointer of type Message, so the argument must be a COM
    /// object implementing that interface. varArrAgentIds is a by-value VARIANT.
    /// </summary>
    [DispId(22)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short SendMessageToAgents([MarshalAs(UnmanagedType.BStr)] string strToken, [MarshalAs(UnmanagedType.Interface)] Message Msg, [MarshalAs(UnmanagedType.Struct)] object varArrAgentIds);
    
    /// <summary>
    /// Takes only the token and returns a short; there is no output parameter.
    /// </summary>
    [DispId(23)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short LogOut([MarshalAs(UnmanagedType.BStr)] string strToken);

    /// <summary>
    /// Has the same single-token signature as LogOut.
    /// </summary>
    [DispId(25)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short KeepAlive([MarshalAs(UnmanagedType.BStr)] string strToken);

    [DispId(26)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetSurveys([MarshalAs(UnmanagedType.BStr)] string strToken, [MarshalAs(UnmanagedType.Struct)] ref object pvntArrSurveys);

    /// <summary>
    /// isComplete and nNotificationType are 16-bit shorts, matching the I2 width used for return
    /// values.
    /// </summary>
    [DispId(27)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short RegisterInterviewCompletion([MarshalAs(UnmanagedType.BStr)] string strToken, int lSurveyID, short isComplete, short nNotificationType);
    
    /// <summary>
    /// Takes the token and lSurveyID, the same key RegisterInterviewCompletion takes, but without
    /// the two short flags.
    /// </summary>
    [DispId(28)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short UnregisterInterviewCompletion([MarshalAs(UnmanagedType.BStr)] string strToken, int lSurveyID);

    /// <summary>
    /// Agent is marshaled as an IDispatch pointer, so the object passed must be usable through
    /// IDispatch. A COM-visible managed object or an existing COM object qualifies.
    /// </summary>
    [DispId(29)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short CreateAgent([MarshalAs(UnmanagedType.BStr)] string strToken, [MarshalAs(UnmanagedType.IDispatch)] object Agent);

    /// <summary>
    /// Same input shape as GetResponses, with the result in pvntAgents.
    /// </summary>
    [DispId(31)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetCodingAgents([MarshalAs(UnmanagedType.BStr)] string strToken, int lProjectID, [MarshalAs(UnmanagedType.Struct)] ref object pvntAgents);

    /// <summary>
    /// Keyed by the pair lSurveyID and lQuestionID. UnlockSubSurvey takes the same pair, and only
    /// this call has the nForce short and an XML output.
    /// </summary>
    [DispId(32)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short LockSubSurvey([MarshalAs(UnmanagedType.BStr)] string strToken, int lSurveyID, int lQuestionID, short nForce, [MarshalAs(UnmanagedType.Struct)] ref object pvarXMLInfo);
    
    /// <summary>
    /// Passes the same survey and question pair as LockSubSurvey, with no output.
    /// </summary>
    [DispId(33)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short UnlockSubSurvey([MarshalAs(UnmanagedType.BStr)] string strToken, int lSurveyID, int lQuestionID);
    
    /// <summary>
    /// Survey goes by value as a VARIANT, after the same survey and question pair used by the lock
    /// members.
    /// </summary>
    [DispId(34)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short UpdateSurvey([MarshalAs(UnmanagedType.BStr)] string strToken, int lSurveyID, int lQuestionID, [MarshalAs(UnmanagedType.Struct)] object Survey);

    /// <summary>
    /// Keyed by survey only, not by question, and the result comes back in pvarXML.
    /// </summary>
    [DispId(35)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetSurveyLocksAsXML([MarshalAs(UnmanagedType.BStr)] string strToken, int lSurveyID, [MarshalAs(UnmanagedType.Struct)] ref object pvarXML);

    /// <summary>
    /// Takes the same survey and question pair as the lock members, plus a short notification type.
    /// </summary>
    [DispId(36)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short RegisterQuestionChanged([MarshalAs(UnmanagedType.BStr)] string strToken, int lSurveyID, int lQuestionID, short nNotificationType);
    
    /// <summary>
    /// Mirrors RegisterQuestionChanged without the notification type.
    /// </summary>
    [DispId(37)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short UnregisterQuestionChanged([MarshalAs(UnmanagedType.BStr)] string strToken, int lSurveyID, int lQuestionID);

    /// <summary>
    /// Like CreateAgent, the argument is marshaled as IDispatch.
    /// </summary>
    [DispId(39)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short CreateSurvey([MarshalAs(UnmanagedType.BStr)] string strToken, [MarshalAs(UnmanagedType.IDispatch)] object iSurvey);

    /// <summary>
    /// The token parameter here is named bstrToken rather than strToken, but it is marshaled the
    /// same way, as a BStr.
    /// </summary>
    [DispId(40)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetAgentFaceSurveys([MarshalAs(UnmanagedType.BStr)] string bstrToken, [MarshalAs(UnmanagedType.Struct)] ref object arrSurveys);

    /// <summary>
    /// strXMLInterview is a plain BSTR input, not a VARIANT, so the caller passes a string
    /// directly.
    /// </summary>
    [DispId(41)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short AddFaceInterview([MarshalAs(UnmanagedType.BStr)] string strToken, int lSurveyID, [MarshalAs(UnmanagedType.BStr)] string strXMLInterview);
    
    /// <summary>
    /// Fills pvarToken like LogIn, but identifies the agent by a user-name string instead of a
    /// numeric ID.
    /// </summary>
    [DispId(42)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short LogInByName([MarshalAs(UnmanagedType.BStr)] string strUserName, [MarshalAs(UnmanagedType.BStr)] string strPassword, [MarshalAs(UnmanagedType.Struct)] ref object pvarToken);

    /// <summary>
    /// strName is marshaled as LPWStr, a null-terminated wide-character pointer, rather than as a
    /// BSTR like the other strings. nUpdate and nClickAndGo are shorts passed by value.
    /// </summary>
    [DispId(43)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetFileVersion([MarshalAs(UnmanagedType.LPWStr)] string strName, short nUpdate, short nClickAndGo, [MarshalAs(UnmanagedType.Struct)] ref object pvarFileVersion);

    /// <summary>
    /// Its parameter list and marshaling are identical to GetFileVersion, including the output name
    /// pvarFileVersion.
    /// </summary>
    [DispId(44)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetApplicationFile([MarshalAs(UnmanagedType.LPWStr)] string strName, short nUpdate, short nClickAndGo, [MarshalAs(UnmanagedType.Struct)] ref object pvarFileVersion);

    /// <summary>
    /// The token here is an LPWStr, unlike the BStr token of the other members. lpSignature is a
    /// by-reference 32-bit integer, so the caller's value is sent and may be overwritten. The file
    /// comes back in pvarFile.
    /// </summary>
    [DispId(45)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetSurveyResource([MarshalAs(UnmanagedType.LPWStr)] string strToken, int lSurveyID, int lResourceID, short nFormat, ref int lpSignature, [MarshalAs(UnmanagedType.Struct)] ref object pvarFile);

    /// <summary>
    /// pnTimeRemaining is a plain by-reference int rather than a VARIANT, so the caller receives a
    /// typed 32-bit value with no cast needed.
    /// </summary>
    [DispId(46)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetRemainingSessionTime([MarshalAs(UnmanagedType.BStr)] string strToken, ref int pnTimeRemaining);

    /// <summary>
    /// Takes no token and writes its result into pvntVersion.
    /// </summary>
    [DispId(47)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetFieldVersionEx([MarshalAs(UnmanagedType.Struct)] ref object pvntVersion);

    /// <summary>
    /// Keyed by the token and lSurveyID only.
    /// </summary>
    [DispId(48)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short RegisterSurveyModification([MarshalAs(UnmanagedType.BStr)] string strToken, int lSurveyID);

    /// <summary>
    /// Takes the same arguments as RegisterSurveyModification.
    /// </summary>
    [DispId(49)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short UnregisterSurveyModification([MarshalAs(UnmanagedType.BStr)] string strToken, int lSurveyID);

    /// <summary>
    /// StartTime and EndTime have no MarshalAs, so COM interop's default marshals each DateTime as
    /// an OLE DATE value. Two separate VARIANT outputs, pvntIDs and pvntStatuses, are filled by one
    /// call.
    /// </summary>
    [DispId(50)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    public virtual extern short GetInterviewIDs([MarshalAs(UnmanagedType.BStr)] string strToken, int lTaskID, DateTime StartTime, DateTime EndTime, short Status, [MarshalAs(UnmanagedType.Struct)] ref object pvntIDs, [MarshalAs(UnmanagedType.Struct)] ref object pvntStatuses);

    /// <summary>
    /// The add/remove pairs of _DValreVoEvents_Event. The runtime routes them to
    /// _DValreVoEvents_EventProvider, which advises the server's connection point.
    /// </summary>
    public virtual extern void add_NewInterview(_DValreVoEvents_NewInterviewEventHandler NewInterviewDelegate);
    /// <summary>
    /// A handler must be detached with this method, because dropping the reference alone does not
    /// go through the remove path.
    /// </summary>
    public virtual extern void remove_NewInterview(_DValreVoEvents_NewInterviewEventHandler NewInterviewDelegate);
    public virtual extern void add_QuestionChanged(_DValreVoEvents_QuestionChangedEventHandler QuestionChangedDelegate);
    public virtual extern void remove_QuestionChanged(_DValreVoEvents_QuestionChangedEventHandler QuestionChangedDelegate);
    /// <summary>
    /// The handler type differs per event, so a delegate built for one event cannot be attached to
    /// another.
    /// </summary>
    public virtual extern void add_SurveyModified(_DValreVoEvents_SurveyModifiedEventHandler SurveyModifiedDelegate);
    public virtual extern void remove_SurveyModified(_DValreVoEvents_SurveyModifiedEventHandler SurveyModifiedDelegate);
    /// <summary>
    /// NewInterview2 is a separate event with its own delegate type. Attaching to NewInterview does
    /// not attach to this one, and the reverse holds too.
    /// </summary>
    public virtual extern void add_NewInterview2(_DValreVoEvents_NewInterview2EventHandler NewInterview2Delegate);
    public virtual extern void remove_NewInterview2(_DValreVoEvents_NewInterview2EventHandler NewInterview2Delegate);
}
}
