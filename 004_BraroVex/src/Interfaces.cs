/*
 * Declares the managed COM interop types for a late-bound survey and coding server. These are the
 * _DValreVo dispatch interface, its _DValreVoEvents source interface with matching delegates and
 * hookup interface, and dual interfaces with CoClass wrappers for questions, modalities,
 * questionnaires and coding commands. Calls on _DValreVo go through IDispatch by DispId, while the
 * dual interfaces are called through vtable slots in declaration order. A session sets the
 * connection properties, gets a token from LogIn or LogInByName through a by-ref VARIANT, and
 * passes a token as strToken to most other methods until LogOut. Results come back as a short
 * return value and through ref object VARIANTs that the server fills.
 */
#pragma warning disable CS1591

namespace BraroVex
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Late-bound dispatch interface: every call goes through IDispatch::Invoke by DispId, so the
    /// DispId values, not the method order or names, must match the server. Renumbering one sends
    /// calls to a different server method. The numbering has gaps (24, 30, 38), so these are not
    /// sequential slots.
    /// </summary>
    [Guid("D2129C37-2781-4E6B-B74C-2E035E67DEC6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _DValreVo
    {
        /// <summary>
        /// Takes no token. ref object with UnmanagedType.Struct marshals as a VARIANT passed by
        /// reference, so the caller's value goes in and whatever the server stores comes back. The
        /// same pattern carries every array, token and XML result in this interface.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetAgentList([MarshalAs(UnmanagedType.Struct)] 
                ref object varArrAgents);
        
        /// <summary>
        /// The connection settings are properties that the caller sets before the first call: the
        /// field server's address and port, the factor applied to its time-outs, and the module
        /// name the server requires.
        /// </summary>
        [DispId(2)]
        string FieldIPAddress { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(3)]
        int FieldPort { get; set; }

        /// <summary>
        /// Logs in by numeric agent ID, and the token comes back in pvarToken rather than in the
        /// short return. Later methods take strToken as a string, whereas this returns a VARIANT.
        /// LogInByName at DispId 42 fills pvarToken the same way from a user name.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short LogIn(int lAgentID, 
                [MarshalAs(UnmanagedType.BStr)] string strPassword, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvarToken);
        
        /// <summary>
        /// Fills two VARIANTs in one round trip, one for projects and one for roles. Both are
        /// in-out, so any value the caller leaves in them is sent to the server too.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetAgentCodingProjects([MarshalAs(UnmanagedType.BStr)] string strToken, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object arrCodingProjects, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object arrAgentRoles);
        
        /// <summary>
        /// DispId 12 takes the same token, lProjectID and lInterviews arguments but returns XML in
        /// strXML instead of this VARIANT.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetCodingProjectInterviews([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lProjectID, 
                int lInterviews, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvntInterviews);
        
        /// <summary>
        /// Fills pvntResponses for one project.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetResponses([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lProjectID, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvntResponses);
        
        /// <summary>
        /// Takes no token. vntData goes by value as a VARIANT and there is no output parameter, so
        /// the short is the only result.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short ExecuteCommand(int lCommand, 
                [MarshalAs(UnmanagedType.Struct)] object vntData);
        
        /// <summary>
        /// pvntCommands is passed by reference, so the server can write back into the batch the
        /// caller sent.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short ExecuteBatchedCommands([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lProjectID, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvntCommands);
        
        /// <summary>
        /// Fills two outputs at once. DispId 11 has the same first three parameters and fills
        /// strXML in place of Questionnaire.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetSurveyQuestions([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object varArrQuestions, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object Questionnaire);
        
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
        
        /// <summary>
        /// Question goes in by value as a VARIANT. The server reports through strResult as well as
        /// the short return.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short UpdateSurveyQuestion([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                [MarshalAs(UnmanagedType.Struct)] object Question, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object strResult);
        
        /// <summary>
        /// DispId 15 takes the same token, survey and interview IDs and returns XML in strXML
        /// instead.
        /// </summary>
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
        /// The dates are VARIANTs, not DateTime as in GetInterviewIDs, so any VARIANT-compatible
        /// value can be passed; a null object marshals as VT_EMPTY. DispId 17 has an identical
        /// parameter list.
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
        
        /// <summary>
        /// Keyed by session rather than project. DispId 19 has the same parameters, and both fill
        /// pvntCommands.
        /// </summary>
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
        
        [DispId(20)]
        int TimeOutFactor { get; set; }

        [DispId(21)]
        string FieldModule { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Msg is passed as an interface pointer. The agent IDs go as one VARIANT by value, so the
        /// server cannot hand back a changed list.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SendMessageToAgents([MarshalAs(UnmanagedType.BStr)] string strToken, 
                [MarshalAs(UnmanagedType.Interface)] BraroVex.Message Msg, 
                [MarshalAs(UnmanagedType.Struct)] object varArrAgentIds);
        
        /// <summary>
        /// Takes only the token and returns only a short.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short LogOut([MarshalAs(UnmanagedType.BStr)] string strToken);
        
        /// <summary>
        /// Takes only the token. GetRemainingSessionTime at DispId 46 reports time through an int
        /// passed by reference.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short KeepAlive([MarshalAs(UnmanagedType.BStr)] string strToken);
        
        /// <summary>
        /// Fills pvntArrSurveys with the surveys visible to the token.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetSurveys([MarshalAs(UnmanagedType.BStr)] string strToken, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvntArrSurveys);
        
        /// <summary>
        /// UnregisterInterviewCompletion at DispId 28 takes the same token and lSurveyID.
        /// isComplete and nNotificationType are passed through as 16-bit values.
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
        
        /// <summary>
        /// Agent is marshaled as a plain IDispatch pointer, so the declaration enforces no
        /// particular type for it. CreateSurvey at DispId 39 does the same with iSurvey.
        /// </summary>
        [DispId(29)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short CreateAgent([MarshalAs(UnmanagedType.BStr)] string strToken, 
                [MarshalAs(UnmanagedType.IDispatch)] object Agent);
        
        /// <summary>
        /// Fills pvntAgents for one project.
        /// </summary>
        [DispId(31)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetCodingAgents([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lProjectID, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvntAgents);
        
        /// <summary>
        /// Locks one survey/question pair and returns lock details in pvarXMLInfo. UnlockSubSurvey
        /// releases it with the same lSurveyID and lQuestionID.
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
        
        /// <summary>
        /// Takes the same survey and question ID pair as the lock calls. Survey goes by value as a
        /// VARIANT.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short UpdateSurvey([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                int lQuestionID, 
                [MarshalAs(UnmanagedType.Struct)] object Survey);
        
        /// <summary>
        /// Returns the current locks for a survey as XML in pvarXML.
        /// </summary>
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
        
        /// <summary>
        /// The parameter is named bstrToken here, but dispatch calls pass arguments by position, so
        /// the name has no effect on the call.
        /// </summary>
        [DispId(40)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetAgentFaceSurveys([MarshalAs(UnmanagedType.BStr)] string bstrToken, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object arrSurveys);
        
        /// <summary>
        /// The interview arrives as a BSTR in, not a VARIANT, and nothing is returned but the
        /// short.
        /// </summary>
        [DispId(41)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AddFaceInterview([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                [MarshalAs(UnmanagedType.BStr)] string strXMLInterview);
        
        /// <summary>
        /// Same output as LogIn, keyed by a user name string instead of an agent ID.
        /// </summary>
        [DispId(42)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short LogInByName([MarshalAs(UnmanagedType.BStr)] string strUserName, 
                [MarshalAs(UnmanagedType.BStr)] string strPassword, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvarToken);
        
        /// <summary>
        /// Takes no token. strName uses LPWStr, so it is marshaled as a null-terminated wide-string
        /// pointer rather than a BSTR. Changing the marshaling changes what the server receives.
        /// </summary>
        [DispId(43)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetFileVersion([MarshalAs(UnmanagedType.LPWStr)] string strName, 
                short nUpdate, 
                short nClickAndGo, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvarFileVersion);
        
        /// <summary>
        /// Has the same parameter list and marshaling as GetFileVersion, including the output named
        /// pvarFileVersion.
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetApplicationFile([MarshalAs(UnmanagedType.LPWStr)] string strName, 
                short nUpdate, 
                short nClickAndGo, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvarFileVersion);
        
        /// <summary>
        /// Here strToken is marshaled as LPWStr, unlike the BStr token of most methods. lpSignature
        /// is a ref int, so its value travels both in and out.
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
        
        /// <summary>
        /// The remaining time comes back through pnTimeRemaining, not the short return.
        /// </summary>
        [DispId(46)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetRemainingSessionTime([MarshalAs(UnmanagedType.BStr)] string strToken, 
                ref int pnTimeRemaining);
        
        /// <summary>
        /// Takes no token and fills pvntVersion.
        /// </summary>
        [DispId(47)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetFieldVersionEx([MarshalAs(UnmanagedType.Struct)] 
                ref object pvntVersion);
        
        /// <summary>
        /// Paired with UnregisterSurveyModification at DispId 49 for the same lSurveyID. The
        /// SurveyModified event carries the same token and survey ID arguments.
        /// </summary>
        [DispId(48)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short RegisterSurveyModification([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID);
        
        [DispId(49)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short UnregisterSurveyModification([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID);
        
        /// <summary>
        /// StartTime and EndTime are DateTime, which COM interop marshals as OLE Automation DATE
        /// values. The server fills two outputs, pvntIDs and pvntStatuses.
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
    /// These ComImport interfaces carry no InterfaceType attribute, so the runtime treats them as
    /// dual and calls through the vtable. Each member's slot is its position in the declaration
    /// after the IDispatch slots, so reordering members changes which server method runs. Without
    /// PreserveSig, a failing HRESULT is thrown as an exception.
    /// </summary>
    [ComImport]
    [Guid("AC84939E-B5F9-4309-A3AC-7CA96110DBA4")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IModalities : System.Collections.IEnumerable {
    
        /// <summary>
        /// Takes a Modality interface pointer in.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] Modality pVal);
    
        /// <summary>
        /// Returns the removed element through the Modality interface.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Modality Remove([In] int n);
    
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the server's IEnumVARIANT as an
        /// IEnumerator so foreach works. new hides IEnumerable.GetEnumerator with this marshaled
        /// version.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// The DispIds here are not contiguous, but vtable calls use declaration order, so the numbers
    /// matter only for late-bound callers.
    /// </summary>
    [ComImport]
    [Guid("0661D46C-CCA8-4642-83DC-219886C9B073")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IModality {
    
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXML();
    
        /// <summary>
        /// The caption is selected by a numeric language ID.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetShortCaption([In] int lLanguageID);
    
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetLocalizedShortCaption([In] int lLanguageID, [In, MarshalAs(UnmanagedType.BStr)] string strCaption);
    }

    /// <summary>
    /// HasModalities returns an int, not a bool. Slot order follows the declaration, as for the
    /// other dual interfaces.
    /// </summary>
    [ComImport]
    [Guid("6D8AAA40-D316-4A70-B3D7-E27D266A4D51")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IQuestion {
    
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int HasModalities();

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXML();
    }

    /// <summary>
    /// FromXML returns a short explicitly marshaled as I2, while ToXML returns the questionnaire as
    /// a BSTR.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("FEEC1928-2109-4DD7-9334-423A90FB1A67")]
    public interface IQuestionnaire {
    
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I2)]
        short FromXML([In, MarshalAs(UnmanagedType.BStr)] string strXML);
    
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXML();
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
        /// The server calls this on the client. pvarInterview is a by-ref VARIANT, so the handler
        /// receives it through a ref parameter.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void NewInterview([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                int lInterviewID, 
                short nNotificationType, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvarInterview);

        /// <summary>
        /// Carries the question as XML in a by-ref VARIANT, with the same survey and question IDs
        /// used by RegisterQuestionChanged.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void QuestionChanged([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID, 
                int lQuestionID, 
                short nNotificationType, 
                [MarshalAs(UnmanagedType.Struct)] 
                ref object pvntQuestionXML);

        /// <summary>
        /// Carries only the token and survey ID.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SurveyModified([MarshalAs(UnmanagedType.BStr)] string strToken, 
                int lSurveyID);

        /// <summary>
        /// Matches NewInterview with isCompleted inserted before pvarInterview. Argument order
        /// follows this declaration.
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
    /// Each delegate repeats, parameter for parameter, the same-named method of _DValreVoEvents.
    /// ComVisible(false) keeps the delegates out of COM registration.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DValreVoEvents_NewInterviewEventHandler([MarshalAs(UnmanagedType.BStr)] string strToken, 
        int lSurveyID, 
        int lInterviewID, 
        short nNotificationType, 
        [MarshalAs(UnmanagedType.Struct)] 
        ref object pvarInterview);

    /// <summary>
    /// Mirrors QuestionChanged, including the ref VARIANT carrying the question XML.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DValreVoEvents_QuestionChangedEventHandler([MarshalAs(UnmanagedType.BStr)] string strToken, 
        int lSurveyID, 
        int lQuestionID, 
        short nNotificationType, 
        [MarshalAs(UnmanagedType.Struct)] 
        ref object pvntQuestionXML);

    /// <summary>
    /// Mirrors SurveyModified.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DValreVoEvents_SurveyModifiedEventHandler([MarshalAs(UnmanagedType.BStr)] string strToken, 
        int lSurveyID);

    /// <summary>
    /// Mirrors NewInterview2, with isCompleted in the same position.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DValreVoEvents_NewInterview2EventHandler([MarshalAs(UnmanagedType.BStr)] string strToken, 
        int lSurveyID, 
        int lInterviewID, 
        short nNotificationType, 
        short isCompleted, 
        [MarshalAs(UnmanagedType.Struct)] 
        ref object pvarInterview);
    /// <summary>
    /// Coclass interfaces: each carries the Guid of its default interface and names the class
    /// that creates it.
    /// </summary>
    [ComImport]
    [Guid("6D8AAA40-D316-4A70-B3D7-E27D266A4D51")]
    [CoClass(typeof(QuestionClass))]
    public interface Question : IQuestion
    {
    }

    /// <summary>
    /// C# allows new Questions(), which creates QuestionsClass and returns it through this
    /// interface.
    /// </summary>
    [ComImport]
    [Guid("F435D24D-0D60-4D55-8EB7-34E447393B95")]
    [CoClass(typeof(QuestionsClass))]
    public interface Questions : IQuestions
    {
    }

    /// <summary>
    /// Shares IModality's Guid, so the object new Modality() creates is the type that
    /// IModalities.Add accepts.
    /// </summary>
    [ComImport]
    [Guid("0661D46C-CCA8-4642-83DC-219886C9B073")]
    [CoClass(typeof(ModalityClass))]
    public interface Modality : IModality
    {
    }

    /// <summary>
    /// Shares IModalities' Guid, so enumeration and Add work on objects from new Modalities().
    /// </summary>
    [ComImport]
    [Guid("AC84939E-B5F9-4309-A3AC-7CA96110DBA4")]
    [CoClass(typeof(ModalitiesClass))]
    public interface Modalities : IModalities
    {
    }

    /// <summary>
    /// Shares IQuestionnaire's Guid, so new Questionnaire() exposes FromXML and ToXML directly.
    /// </summary>
    [ComImport]
    [Guid("FEEC1928-2109-4DD7-9334-423A90FB1A67")]
    [CoClass(typeof(QuestionnaireClass))]
    public interface Questionnaire : IQuestionnaire
    {
    }

    /// <summary>
    /// One coding command of a batch for ExecuteBatchedCommands, created as CodingCommandClass.
    /// </summary>
    [ComImport]
    [Guid("9E3A61D2-5C7B-4F0E-8A41-2B6D0C9F7E15")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ICodingCommand
    {
        /// <summary>
        /// The answer the command sets: interview, question and the loop keys joined by ';'
        /// ("" outside a loop); the data type of the answer; the new data: the modality IDs
        /// joined by ';' for a closed answer, the text for an open one.
        /// </summary>
        [DispId(1)]
        int InterviewID { get; set; }

        [DispId(2)]
        int QuestionID { get; set; }

        [DispId(3)]
        string LoopID { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(4)]
        short DataType { get; set; }

        [DispId(5)]
        string Data { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// Shares ICodingCommand's Guid, so new CodingCommand() yields an object with the five command
    /// properties.
    /// </summary>
    [ComImport]
    [Guid("9E3A61D2-5C7B-4F0E-8A41-2B6D0C9F7E15")]
    [CoClass(typeof(CodingCommandClass))]
    public interface CodingCommand : ICodingCommand
    {
    }

    /// <summary>
    /// The message that SendMessageToAgents takes. The library creates no class for it, so it has
    /// no CoClass.
    /// </summary>
    [ComImport]
    [Guid("5B0B7E1C-3F0A-4C84-9E0D-7A2D1E6C4F31")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Message
    {
    }

    /// <summary>
    /// The managed side of the _DValreVoEvents source interface: one add/remove pair per event,
    /// implemented by _DValreVoEvents_EventProvider, which the runtime creates on the first add.
    /// </summary>
    [ComEventInterface(typeof(_DValreVoEvents), typeof(_DValreVoEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DValreVoEvents_Event
    {
        /// <summary>
        /// Adds a NewInterview handler.
        /// </summary>
        void add_NewInterview(_DValreVoEvents_NewInterviewEventHandler NewInterviewDelegate);
        /// <summary>
        /// Removes a NewInterview handler.
        /// </summary>
        void remove_NewInterview(_DValreVoEvents_NewInterviewEventHandler NewInterviewDelegate);
        /// <summary>
        /// Adds a QuestionChanged handler; notices come only for pairs registered by
        /// RegisterQuestionChanged.
        /// </summary>
        void add_QuestionChanged(_DValreVoEvents_QuestionChangedEventHandler QuestionChangedDelegate);
        /// <summary>
        /// Removes a QuestionChanged handler.
        /// </summary>
        void remove_QuestionChanged(_DValreVoEvents_QuestionChangedEventHandler QuestionChangedDelegate);
        /// <summary>
        /// Adds a SurveyModified handler.
        /// </summary>
        void add_SurveyModified(_DValreVoEvents_SurveyModifiedEventHandler SurveyModifiedDelegate);
        /// <summary>
        /// Removes a SurveyModified handler.
        /// </summary>
        void remove_SurveyModified(_DValreVoEvents_SurveyModifiedEventHandler SurveyModifiedDelegate);
        /// <summary>
        /// Adds a NewInterview2 handler, whose delegate takes the extra isCompleted argument.
        /// </summary>
        void add_NewInterview2(_DValreVoEvents_NewInterview2EventHandler NewInterview2Delegate);
        /// <summary>
        /// Removes a NewInterview2 handler.
        /// </summary>
        void remove_NewInterview2(_DValreVoEvents_NewInterview2EventHandler NewInterview2Delegate);
    }
}
#pragma warning restore CS1591
