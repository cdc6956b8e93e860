// Event arguments of the two generated clients, as the service reference generates them beside Reference.cs:
// the "...CompletedEventArgs1" family is PostCodingServiceClient's, the unsuffixed one and InformReceivedEventArgs
// are PostCodingServiceDuplexClient's. Result has the type of the operation's End method.
namespace CodingClient.PostCodingServiceRef {
    
    /// <summary>
    /// Carries the outcome of one service-version call to its completion handler: the base class
    /// keeps the error, the cancel flag and the caller's state object, and results keeps what the
    /// call returned.
    /// </summary>
    public class GetServiceVersionCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Kept by reference, not copied: whatever the array holds when Result is read is what
        /// comes back, and only its first element is ever read.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The base exposes exception, cancelled and userState as Error, Cancelled and UserState;
        /// userState comes back unchanged, so one handler can tell several pending calls apart.
        /// </summary>
        public GetServiceVersionCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetServiceVersionMsgOut Result {
            get {
                // Throws TargetInvocationException wrapping Error when Error is set, else
                // InvalidOperationException when Cancelled is true, so Error must be checked
                // before Result is read, as HomePage's login handlers do.
                base.RaiseExceptionIfNecessary();
                // Nothing is cached: each read repeats the check and the cast. An element of
                // another type throws InvalidCastException, and a null element comes back as null,
                // so Result can be null even with no error.
                return ((GetServiceVersionMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Same shape as the service-version arguments, for the agent list: Result can be read only
    /// once Error is null and Cancelled is false, otherwise reading it throws.
    /// </summary>
    public class GetAgentListCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetAgentListCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetAgentListMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetAgentListMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Handed to HomePage.client_LoginCompleted, which closes the client and passes Error, and
    /// Result only when Error is null, to ProcessLogin; reading Result first would throw the
    /// wrapped error instead.
    /// </summary>
    public class LoginCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public LoginCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public LoginMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((LoginMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Its Result type is LoginMsgOut, the same as for a login by ID, which is what lets HomePage
    /// send both replies through the one ProcessLogin method and its error check.
    /// </summary>
    public class LoginByNameCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public LoginByNameCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public LoginMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((LoginMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Logout reply holder; as in every class here, the error, cancel flag and state object live in
    /// the base class and only the reply itself is stored in results.
    /// </summary>
    public class LogoutCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public LogoutCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public LogoutMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((LogoutMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Reply to the request for the agent's coding projects. Result casts the first element to
    /// GetAgentCodingProjectsMsgOut, so an array holding anything else fails when Result is read,
    /// not at construction.
    /// </summary>
    public class GetAgentCodingProjectsCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetAgentCodingProjectsCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetAgentCodingProjectsMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetAgentCodingProjectsMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Survey questions reply. The constructor checks nothing: a null or empty results array is
    /// accepted here and only fails, with NullReferenceException or IndexOutOfRangeException, when
    /// Result is read after the error and cancel checks pass.
    /// </summary>
    public class GetSurveyQuestionsCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetSurveyQuestionsCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetSurveyQuestionsMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetSurveyQuestionsMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Interviews reply; the object Result returns is the one stored in results, so changes one
    /// handler makes to it are seen by any later handler reading the same arguments.
    /// </summary>
    public class GetInterviewsCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetInterviewsCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetInterviewsMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetInterviewsMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Reply for one interview by ID. When Error and Cancelled are both set, reading Result throws
    /// the TargetInvocationException for Error, because the base checks Error first.
    /// </summary>
    public class GetInterviewByIDCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetInterviewByIDCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetInterviewByIDMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetInterviewByIDMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Reply for several interviews by IDs; its Result type differs from both the single-ID and the
    /// plain interviews replies, so each of the three needs its own handler.
    /// </summary>
    public class GetInterviewsByIDsCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetInterviewsByIDsCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetInterviewsByIDsMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetInterviewsByIDsMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Reply to ExecuteCommands. A handler that tests Error and Cancelled first can read Result
    /// with no try block, since those two are the only cases where the guard throws.
    /// </summary>
    public class ExecuteCommandsCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExecuteCommandsCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ExecuteCommandsMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ExecuteCommandsMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// UpdateQuestion reply; UserState returns whatever object was passed with the call, so context
    /// for the reply can travel with it without fields in this class.
    /// </summary>
    public class UpdateQuestionCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public UpdateQuestionCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public UpdateQuestionMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((UpdateQuestionMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// UpdateMultipleQuestions reply. The TargetInvocationException thrown for an error has the
    /// Error object as its InnerException, so a handler wanting the service error reads Error
    /// directly rather than catching.
    /// </summary>
    public class UpdateMultipleQuestionsCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public UpdateMultipleQuestionsCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public UpdateMultipleQuestionsMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((UpdateMultipleQuestionsMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Coding sessions reply; only results[0] is read, so any further elements in the array are
    /// ignored.
    /// </summary>
    public class GetCodingSessionsCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetCodingSessionsCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetCodingSessionsMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetCodingSessionsMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Coding commands reply. The from-sessions variant yields the same GetCodingCommandsMsgOut, so
    /// code that processes the commands can serve both once Result is taken out.
    /// </summary>
    public class GetCodingCommandsCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetCodingCommandsCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetCodingCommandsMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetCodingCommandsMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Shares its Result type with the plain coding-commands reply but is a separate class, so a
    /// handler typed for one cannot be attached to the other's completed event.
    /// </summary>
    public class GetCodingCommandsFromSessionsCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetCodingCommandsFromSessionsCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetCodingCommandsMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetCodingCommandsMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Coding agents reply; a cancelled call makes Result throw InvalidOperationException even when
    /// results does hold a reply.
    /// </summary>
    public class GetCodingAgentsCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetCodingAgentsCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetCodingAgentsMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetCodingAgentsMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// GetCCAVersion reply, a GetCCAVersionMsgOut read from the first element after the error and
    /// cancel checks.
    /// </summary>
    public class GetCCAVersionCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetCCAVersionCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetCCAVersionMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetCCAVersionMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Result is an int unboxed from results[0], so the element must be a boxed int: a boxed 3
    /// gives 3, a boxed 3L throws InvalidCastException, and null throws NullReferenceException.
    /// </summary>
    public class GetListenersCountCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetListenersCountCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Remaining session time reply; it comes as GetSessionRemainingTimeMsgOut rather than a bare
    /// number, unlike the listener count above.
    /// </summary>
    public class GetSessionRemainingTimeCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetSessionRemainingTimeCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetSessionRemainingTimeMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetSessionRemainingTimeMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Keep-alive reply; a handler learns the outcome only through this object, since Error,
    /// Cancelled and Result are all read from it.
    /// </summary>
    public class KeepAliveCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public KeepAliveCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public KeepAliveMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((KeepAliveMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Result is a byte[] handed back by reference, not copied, so a handler that changes its bytes
    /// changes them for every later read of the same arguments.
    /// </summary>
    public class WebGetAgentListCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public WebGetAgentListCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Echo reply, also raw bytes; the array in results[0] is returned as is, and a null element
    /// comes back as null rather than as an empty array.
    /// </summary>
    public class EchoWithGetCompletedEventArgs1 : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public EchoWithGetCompletedEventArgs1(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Same members as GetServiceVersionCompletedEventArgs1 but a separate type, so code handling
    /// the service version from both clients needs a handler for each.
    /// </summary>
    public class GetServiceVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetServiceVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetServiceVersionMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetServiceVersionMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Agent list reply; reading Result before checking Error turns a failed call into a thrown
    /// TargetInvocationException in the handler.
    /// </summary>
    public class GetAgentListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetAgentListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetAgentListMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetAgentListMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Same LoginMsgOut as the suffixed login class, but not interchangeable with it: HomePage's
    /// handlers take the suffixed type and could not be attached here.
    /// </summary>
    public class LoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public LoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public LoginMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((LoginMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Login-by-name reply; as with the login by ID, a failed call leaves results unread and
    /// surfaces only through Error or the exception Result throws.
    /// </summary>
    public class LoginByNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public LoginByNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public LoginMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((LoginMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Logout reply; the stored array is only read, never changed, so reading Result twice returns
    /// the same object.
    /// </summary>
    public class LogoutCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public LogoutCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public LogoutMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((LogoutMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Coding projects reply; the guard runs on every read, so Result keeps throwing for as long as
    /// Error is set.
    /// </summary>
    public class GetAgentCodingProjectsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetAgentCodingProjectsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetAgentCodingProjectsMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetAgentCodingProjectsMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Survey questions reply; the cast to GetSurveyQuestionsMsgOut happens at each read of Result,
    /// not when the arguments are built.
    /// </summary>
    public class GetSurveyQuestionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetSurveyQuestionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetSurveyQuestionsMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetSurveyQuestionsMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Interviews reply; Cancelled is tested only after Error, so a call with no error but
    /// cancelled throws InvalidOperationException.
    /// </summary>
    public class GetInterviewsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetInterviewsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetInterviewsMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetInterviewsMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Single interview reply; UserState lets a handler match this reply to the call that asked for
    /// it when several are pending.
    /// </summary>
    public class GetInterviewByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetInterviewByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetInterviewByIDMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetInterviewByIDMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Reply for interviews by IDs; a null reply element passes the cast and reaches the handler as
    /// a null Result.
    /// </summary>
    public class GetInterviewsByIDsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetInterviewsByIDsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetInterviewsByIDsMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetInterviewsByIDsMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// ExecuteCommands reply; Result is of the same type as in the suffixed class, so code that
    /// only reads the reply can be shared once it is taken out.
    /// </summary>
    public class ExecuteCommandsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExecuteCommandsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ExecuteCommandsMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ExecuteCommandsMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// UpdateQuestion reply; only the first element of results is read, whatever the array's
    /// length.
    /// </summary>
    public class UpdateQuestionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public UpdateQuestionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public UpdateQuestionMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((UpdateQuestionMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// UpdateMultipleQuestions reply; the error, when set, is kept in the base as given and wrapped
    /// only when Result is read.
    /// </summary>
    public class UpdateMultipleQuestionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public UpdateMultipleQuestionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public UpdateMultipleQuestionsMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((UpdateMultipleQuestionsMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Coding sessions reply; a handler reading Error and Cancelled never triggers the guard, which
    /// runs only inside Result.
    /// </summary>
    public class GetCodingSessionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetCodingSessionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetCodingSessionsMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetCodingSessionsMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Coding commands reply; shares GetCodingCommandsMsgOut with the from-sessions reply just
    /// below, as the suffixed pair does.
    /// </summary>
    public class GetCodingCommandsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetCodingCommandsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetCodingCommandsMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetCodingCommandsMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// From-sessions commands reply, a distinct class whose Result is still
    /// GetCodingCommandsMsgOut.
    /// </summary>
    public class GetCodingCommandsFromSessionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetCodingCommandsFromSessionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetCodingCommandsMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetCodingCommandsMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Coding agents reply; as everywhere here, the constructor does no checks and leaves all
    /// validation to the read of Result.
    /// </summary>
    public class GetCodingAgentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetCodingAgentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetCodingAgentsMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetCodingAgentsMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// GetCCAVersion reply; reading Result on a cancelled call throws rather than returning a stale
    /// or empty value.
    /// </summary>
    public class GetCCAVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetCCAVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetCCAVersionMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetCCAVersionMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Listener count as an int: unboxing needs exactly a boxed int, so a boxed long or a null
    /// element fails on read.
    /// </summary>
    public class GetListenersCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetListenersCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Remaining session time reply, read from results[0] and cast to GetSessionRemainingTimeMsgOut
    /// after the guard.
    /// </summary>
    public class GetSessionRemainingTimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetSessionRemainingTimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetSessionRemainingTimeMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetSessionRemainingTimeMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Keep-alive reply; its Result type matches the suffixed keep-alive class, but the two classes
    /// are distinct types.
    /// </summary>
    public class KeepAliveCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public KeepAliveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public KeepAliveMsgOut Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((KeepAliveMsgOut)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Agent list as raw bytes; the array is returned by reference, so a handler wanting a private
    /// copy must make one.
    /// </summary>
    public class WebGetAgentListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public WebGetAgentListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Echo reply as raw bytes, guarded and returned the same way as the web agent list.
    /// </summary>
    public class EchoWithGetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public EchoWithGetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Unlike the others, its value is named info rather than Result and is an UpdatedQuestionInfo;
    /// reading it throws the same way when Error is set or Cancelled is true.
    /// </summary>
    public class InformReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public InformReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public UpdatedQuestionInfo info {
            get {
                // The same guard as Result: TargetInvocationException for Error, else
                // InvalidOperationException for Cancelled, before the first element is cast.
                base.RaiseExceptionIfNecessary();
                return ((UpdatedQuestionInfo)(this.results[0]));
            }
        }
    }
}
