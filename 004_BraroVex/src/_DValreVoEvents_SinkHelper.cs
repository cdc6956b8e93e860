/*
 * Receives the four _DValreVoEvents callbacks and forwards each to the delegate in its matching
 * public field. A callback whose field is null is silently dropped, and the check runs on every
 * call, so handlers may be set or cleared between events.
 */
namespace BraroVex {
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;

	/// <summary>
	/// Hidden from type library browsers, and no class interface is generated, so COM sees only the
	/// _DValreVoEvents interface.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _DValreVoEvents_SinkHelper : _DValreVoEvents {
		public int m_dwCookie;
		public _DValreVoEvents_NewInterviewEventHandler m_NewInterviewDelegate;
		public _DValreVoEvents_QuestionChangedEventHandler m_QuestionChangedDelegate;
		public _DValreVoEvents_SurveyModifiedEventHandler m_SurveyModifiedDelegate;
		public _DValreVoEvents_NewInterview2EventHandler m_NewInterview2Delegate;

		/// <summary>
		/// Internal, so only this assembly creates sinks; all delegates start null, so events are
		/// ignored until a handler is assigned.
		/// </summary>
		internal _DValreVoEvents_SinkHelper() {
			m_dwCookie = 0;
			m_NewInterviewDelegate = null;
			m_QuestionChangedDelegate = null;
			m_SurveyModifiedDelegate = null;
			m_NewInterview2Delegate = null;
		}

		#region _DValreVoEvents Members
		public void NewInterview(string sSurveyPath, int dwInterviewId, int dwSessionId, short wFlags, ref object pContext) {
			if (null != m_NewInterviewDelegate) {
				// pContext is passed by ref, so whatever the handler stores there is what the
				// caller sees afterwards.
				m_NewInterviewDelegate(sSurveyPath, dwInterviewId, dwSessionId, wFlags, ref pContext);
			}
		}
		public void QuestionChanged(string sSurveyPath, int dwInterviewId, int dwSessionId, short wFlags, ref object pContext) {
			if (null != m_QuestionChangedDelegate) {
				m_QuestionChangedDelegate(sSurveyPath, dwInterviewId, dwSessionId, wFlags, ref pContext);
			}
		}
		public void SurveyModified(string sSurveyPath, int dwSurveyId) {
			if (null != m_SurveyModifiedDelegate) {
				m_SurveyModifiedDelegate(sSurveyPath, dwSurveyId);
			}

		}
		/// <summary>
		/// Like NewInterview plus wLang, but it uses its own delegate field, so a NewInterview
		/// handler alone won't receive it.
		/// </summary>
		public void NewInterview2(string sSurveyPath, int dwInterviewId, int dwSessionId, short wLang, short wFlags, ref object pContext) {
			if (null != m_NewInterview2Delegate) {
				m_NewInterview2Delegate(sSurveyPath, dwInterviewId, dwSessionId, wLang, wFlags, ref pContext);
			}

		}
		#endregion
	}

}
