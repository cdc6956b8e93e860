#pragma warning disable CS1591

namespace BraroVex
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Late-bound dispatch interface: every call goes through IDispatch::Invoke by DispId, so the
    /// DispId values, not the method order or names, must match the server. Renumbering one sends
    /// calls to a different server method. The numbering has gaps (2, 3, 20, 21, 24, 30, 38), so
    /// these are not sequential slots.
    /// </summary>
    [Guid("D2129C37-2781-4E6B-B74C-2E035E67DEC6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _DValreVo
    {
        /// <summary>
        /// Each method returns a short status code directly because of PreserveSig, so a failing
        /// call shows up only in that value and is never raised as an exception. Callers must check
        /// it after every call, since ref outputs may be left unset on failure.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetAgentList([MarshalAs(UnmanagedType.Struct)] 
                ref object varArrAgents);
        
        /// <summary>
        /// The token written into pvarToken is the string every later call takes as strToken; it is
        /// passed back by value and is never changed by the interface itself.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short LogIn(int lAgentID, 
                [MarshalAs(UnmanagedType.BStr)] string strPassword, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvarToken);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetAgentCodingProjects([MarshalAs(UnmanagedType.BStr)] string strToken, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object arrCodingProjects, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object arrAgentRoles);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetCodingProjectInterviews([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lProjectID, 
                int lInterviews, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvntInterviews);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetResponses([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lProjectID, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvntResponses);
        
        /// <summary>
        /// This is the only command method that takes no token, and vntData is passed by value, so
        /// nothing comes back apart from the status code.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short ExecuteCommand(int lCommand, 
                [MarshalAs(UnmanagedType.Struct)] object vntData);
        
        /// <summary>
        /// pvntCommands is passed by ref, so the server may write into the same variant the caller
        /// filled. Read it again after the call rather than reusing the local copy.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short ExecuteBatchedCommands([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lProjectID, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvntCommands);
        
        /// <summary>
        /// Both outputs are ref VARIANTs. Callers pass an object, which may be null, and read
        /// whatever the server stores there; the two are filled in one call and not fetched
        /// separately.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetSurveyQuestions([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object varArrQuestions, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object Questionnaire);
        
        /// <summary>
        /// The XML text comes back in a VARIANT-typed ref parameter, not as a string return, so
        /// cast the returned object to string.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetSurveyQuestionsAsXML([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object varArrQuestions, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object strXML);
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetCodingProjectInterviewsAsXML([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lProjectID, 
                int lInterviews, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object strXML);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short UpdateSurveyQuestion([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                [MarshalAs(UnmanagedType.Struct)] object Question, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object strResult);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetSurveyInterview([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                int lInterviewID, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvntInterview);
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetSurveyInterviewAsXML([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                int lInterviewID, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object strXML);
        
        /// <summary>
        /// The dates are plain VARIANTs, not DateTime. A caller can pass a boxed DateTime, or any
        /// other value the server accepts, through the same parameter.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetCodingSessions([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lAgentID, 
                int lProjectID, 
                [MarshalAs(UnmanagedType.Struct)] object varStartDate, 
                [MarshalAs(UnmanagedType.Struct)] object varEndDate, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvarSessions);
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetCodingSessionsAsXML([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lAgentID, 
                int lProjectID, 
                [MarshalAs(UnmanagedType.Struct)] object varStartDate, 
                [MarshalAs(UnmanagedType.Struct)] object varEndDate, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvarSessions);
        
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetCodingCommands([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSessionID, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvntCommands);
        
        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetCodingCommandsAsXML([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSessionID, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvntCommands);
        
        /// <summary>
        /// Msg is marshaled as an interface pointer of type Message, so it must be a COM object
        /// that implements it. varArrAgentIds travels inside a VARIANT, normally as a SAFEARRAY
        /// built from a managed array.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SendMessageToAgents([MarshalAs(UnmanagedType.BStr)] string strToken, 
                [MarshalAs(UnmanagedType.Interface)] BraroVex.Message Msg, 
                [MarshalAs(UnmanagedType.Struct)] object varArrAgentIds);
        
        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short LogOut([MarshalAs(UnmanagedType.BStr)] string strToken);
        
        /// <summary>
        /// KeepAlive and GetRemainingSessionTime take only the token. They are the calls that work
        /// on the session itself rather than on survey data.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short KeepAlive([MarshalAs(UnmanagedType.BStr)] string strToken);
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetSurveys([MarshalAs(UnmanagedType.BStr)] string strToken, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvntArrSurveys);
        
        /// <summary>
        /// Flags such as isComplete and nForce are shorts, not bools, to match the server's 16-bit
        /// integer signature. Changing them to bool would alter how they are marshaled.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short RegisterInterviewCompletion([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                short isComplete, 
                short nNotificationType);
        
        [DispId(28)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short UnregisterInterviewCompletion([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID);
        
        [DispId(29)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short CreateAgent([MarshalAs(UnmanagedType.BStr)] string strToken, 
                [MarshalAs(UnmanagedType.IDispatch)] object Agent);
        
        [DispId(31)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetCodingAgents([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lProjectID, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvntAgents);
        
        /// <summary>
        /// UnlockSubSurvey takes the same survey and question pair, so a lock taken here is
        /// released by calling it with identical IDs.
        /// </summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short LockSubSurvey([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                int lQuestionID, 
                short nForce, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvarXMLInfo);
        
        [DispId(33)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short UnlockSubSurvey([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                int lQuestionID);
        
        [DispId(34)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short UpdateSurvey([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                int lQuestionID, 
                [MarshalAs(UnmanagedType.Struct)] object Survey);
        
        [DispId(35)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetSurveyLocksAsXML([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvarXML);
        
        /// <summary>
        /// Each Register call here has a matching Unregister call with the same ID arguments. The
        /// notices arrive through the matching event in _DValreVoEvents.
        /// </summary>
        [DispId(36)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short RegisterQuestionChanged([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                int lQuestionID, 
                short nNotificationType);
        
        [DispId(37)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short UnregisterQuestionChanged([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                int lQuestionID);
        
        [DispId(39)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short CreateSurvey([MarshalAs(UnmanagedType.BStr)] string strToken, 
                [MarshalAs(UnmanagedType.IDispatch)] object iSurvey);
        
        [DispId(40)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetAgentFaceSurveys([MarshalAs(UnmanagedType.BStr)] string bstrToken, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object arrSurveys);
        
        [DispId(41)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AddFaceInterview([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                [MarshalAs(UnmanagedType.BStr)] string strXMLInterview);
        
        [DispId(42)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short LogInByName([MarshalAs(UnmanagedType.BStr)] string strUserName, 
                [MarshalAs(UnmanagedType.BStr)] string strPassword, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvarToken);
        
        /// <summary>
        /// Unlike the other methods, these string parameters are marshaled as LPWStr, not BStr, and
        /// that includes strToken in GetSurveyResource. The declaration must agree with the
        /// server's type library, so do not switch it to match the rest.
        /// </summary>
        [DispId(43)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetFileVersion([MarshalAs(UnmanagedType.LPWStr)] string strName, 
                short nUpdate, 
                short nClickAndGo, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvarFileVersion);
        
        [DispId(44)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetApplicationFile([MarshalAs(UnmanagedType.LPWStr)] string strName, 
                short nUpdate, 
                short nClickAndGo, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvarFileVersion);
        
        /// <summary>
        /// lpSignature is a ref int, so the server can read it and also write it back. Pass a
        /// variable whose value is meaningful going in.
        /// </summary>
        [DispId(45)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetSurveyResource([MarshalAs(UnmanagedType.LPWStr)] string strToken, 
                int lSurveyID, 
                int lResourceID, 
                short nFormat, 
                ref int lpSignature, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvarFile);
        
        [DispId(46)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetRemainingSessionTime([MarshalAs(UnmanagedType.BStr)] string strToken, 
                ref int pnTimeRemaining);
        
        [DispId(47)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetFieldVersionEx([MarshalAs(UnmanagedType.Struct)] 
                ref object pvntVersion);
        
        [DispId(48)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short RegisterSurveyModification([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID);
        
        [DispId(49)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short UnregisterSurveyModification([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID);
        
        /// <summary>
        /// StartTime and EndTime are typed DateTime, not VARIANT, so the marshaler converts them to
        /// the COM DATE type. The IDs and the statuses come back in two separate ref arrays.
        /// </summary>
        [DispId(50)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetInterviewIDs([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lTaskID, 
                System.DateTime StartTime, 
                System.DateTime EndTime, 
                short Status, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvntIDs, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvntStatuses);
    }

    /// <summary>
    /// This is the event source interface, also dispatch-only and keyed by DispId. Its DispIds
    /// restart at 1 independently of _DValreVo.
    /// </summary>
    [Guid("C3ABD830-3002-4476-9932-C2664902C38C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _DValreVoEvents
    {
        /// <summary>
        /// Event methods return void, so a handler has no status code to report back to the server.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void NewInterview([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                int lInterviewID, 
                short nNotificationType, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvarInterview);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void QuestionChanged([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                int lQuestionID, 
                short nNotificationType, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvntQuestionXML);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SurveyModified([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID);

        /// <summary>
        /// This is the same as NewInterview plus isCompleted. A listener that wants the completion
        /// flag must handle this event, because the earlier one does not carry it.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void NewInterview2([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                int lInterviewID, 
                short nNotificationType, 
                short isCompleted, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvarInterview);
    }

    /// <summary>
    /// These delegates mirror the event method signatures exactly, including the ref object
    /// parameters, so a handler can assign to the variant it receives. ComVisible(false) keeps them
    /// out of the COM type export.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DValreVoEvents_NewInterviewEventHandler([MarshalAs(UnmanagedType.BStr)] string strToken, 
        int lSurveyID, 
        int lInterviewID, 
        short nNotificationType, 
        [MarshalAs(UnmanagedType.Struct)] 
        ref object pvarInterview);

    [ComVisible(false)]
    public delegate void _DValreVoEvents_QuestionChangedEventHandler([MarshalAs(UnmanagedType.BStr)] string strToken, 
        int lSurveyID, 
        int lQuestionID, 
        short nNotificationType, 
        [MarshalAs(UnmanagedType.Struct)] 
        ref object pvntQuestionXML);

    [ComVisible(false)]
    public delegate void _DValreVoEvents_SurveyModifiedEventHandler([MarshalAs(UnmanagedType.BStr)] string strToken, 
        int lSurveyID);

    [ComVisible(false)]
    public delegate void _DValreVoEvents_NewInterview2EventHandler([MarshalAs(UnmanagedType.BStr)] string strToken, 
        int lSurveyID, 
        int lInterviewID, 
        short nNotificationType, 
        short isCompleted, 
        [MarshalAs(UnmanagedType.Struct)] 
        ref object pvarInterview);
}
#pragma warning restore CS1591
