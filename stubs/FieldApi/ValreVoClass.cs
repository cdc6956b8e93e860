// Stand-in for the field API's COM class BraroVex.ValreVoClass (004): on Mono a ComImport class
// can't be created, so the service's build takes this managed class, which does the work on the
// field server stand-in (FieldServer.cs). Members the service doesn't call answer
// eERR_NOT_IMPLEMENTED_YET.
using System;
using System.Linq;
using System.Xml.Linq;
using CodingService;

namespace BraroVex
{
    public class ValreVoClass : ValreVo
    {
        const short OK = (short)SyvonixFieldAPIErrors.eNO_ERROR;
        const short NotImplemented = (short)SyvonixFieldAPIErrors.eERR_NOT_IMPLEMENTED_YET;

        #region Connection settings
        public string FieldIPAddress { get; set; }
        public int FieldPort { get; set; }
        public int TimeOutFactor { get; set; }
        public string FieldModule { get; set; }
        #endregion

        #region Versions and agents
        public short GetFieldVersionEx(ref object pvntVersion)
        {
            pvntVersion = (string)FieldServer.Data.Attribute("Version");
            return OK;
        }

        /// <summary>
        /// One array per agent: ID, user name, first name, last name
        /// </summary>
        public short GetAgentList(ref object varArrAgents)
        {
            varArrAgents = (from agent in FieldServer.Agents
                            select (object)new object[] { (int)agent.Attribute("ID"), (string)agent.Attribute("Name"), (string)agent.Attribute("FirstName"), (string)agent.Attribute("LastName") }).ToArray();
            return OK;
        }
        #endregion

        #region Sessions
        public short LogIn(int lAgentID, string strPassword, ref object pvarToken)
        {
            return FieldServer.LogIn(FieldServer.Agents.FirstOrDefault(a => (int)a.Attribute("ID") == lAgentID), strPassword, ref pvarToken);
        }

        public short LogInByName(string strUserName, string strPassword, ref object pvarToken)
        {
            return FieldServer.LogIn(FieldServer.Agents.FirstOrDefault(a => (string)a.Attribute("Name") == strUserName), strPassword, ref pvarToken);
        }

        public short LogOut(string strToken)
        {
            FieldSession session;
            short status = FieldServer.GetSession(strToken, out session);
            if (status == OK)
            {
                session.End = DateTime.Now;
                session.LoggedOut = true;
            }
            return status;
        }

        public short KeepAlive(string strToken)
        {
            FieldSession session;
            short status = FieldServer.GetSession(strToken, out session);
            if (status == OK)
                session.End = DateTime.Now + FieldServer.SessionTimeout;
            return status;
        }

        public short GetRemainingSessionTime(string strToken, ref int pnTimeRemaining)
        {
            FieldSession session;
            short status = FieldServer.GetSession(strToken, out session);
            if (status == OK)
                pnTimeRemaining = (int)(session.End - DateTime.Now).TotalSeconds;
            return status;
        }
        #endregion

        #region Not called by the service
        public short GetAgentCodingProjects(string strToken, ref object arrCodingProjects, ref object arrAgentRoles) { return NotImplemented; }
        public short GetCodingProjectInterviews(string strToken, int lProjectID, int lInterviews, ref object pvntInterviews) { return NotImplemented; }
        public short GetResponses(string strToken, int lProjectID, ref object pvntResponses) { return NotImplemented; }
        public short ExecuteCommand(int lCommand, object vntData) { return NotImplemented; }
        public short ExecuteBatchedCommands(string strToken, int lProjectID, ref object pvntCommands) { return NotImplemented; }
        public short GetSurveyQuestions(string strToken, int lSurveyID, ref object varArrQuestions, ref object Questionnaire) { return NotImplemented; }
        public short GetSurveyQuestionsAsXML(string strToken, int lSurveyID, ref object varArrQuestions, ref object strXML) { return NotImplemented; }
        public short GetCodingProjectInterviewsAsXML(string strToken, int lProjectID, int lInterviews, ref object strXML) { return NotImplemented; }
        public short UpdateSurveyQuestion(string strToken, int lSurveyID, object Question, ref object strResult) { return NotImplemented; }
        public short GetSurveyInterview(string strToken, int lSurveyID, int lInterviewID, ref object pvntInterview) { return NotImplemented; }
        public short GetSurveyInterviewAsXML(string strToken, int lSurveyID, int lInterviewID, ref object strXML) { return NotImplemented; }
        public short GetCodingSessions(string strToken, int lAgentID, int lProjectID, object varStartDate, object varEndDate, ref object pvarSessions) { return NotImplemented; }
        public short GetCodingSessionsAsXML(string strToken, int lAgentID, int lProjectID, object varStartDate, object varEndDate, ref object pvarSessions) { return NotImplemented; }
        public short GetCodingCommands(string strToken, int lSessionID, ref object pvntCommands) { return NotImplemented; }
        public short GetCodingCommandsAsXML(string strToken, int lSessionID, ref object pvntCommands) { return NotImplemented; }
        public short SendMessageToAgents(string strToken, Message Msg, object varArrAgentIds) { return NotImplemented; }
        public short GetSurveys(string strToken, ref object pvntArrSurveys) { return NotImplemented; }
        public short RegisterInterviewCompletion(string strToken, int lSurveyID, short isComplete, short nNotificationType) { return NotImplemented; }
        public short UnregisterInterviewCompletion(string strToken, int lSurveyID) { return NotImplemented; }
        public short CreateAgent(string strToken, object Agent) { return NotImplemented; }
        public short GetCodingAgents(string strToken, int lProjectID, ref object pvntAgents) { return NotImplemented; }
        public short LockSubSurvey(string strToken, int lSurveyID, int lQuestionID, short nForce, ref object pvarXMLInfo) { return NotImplemented; }
        public short UnlockSubSurvey(string strToken, int lSurveyID, int lQuestionID) { return NotImplemented; }
        public short UpdateSurvey(string strToken, int lSurveyID, int lQuestionID, object Survey) { return NotImplemented; }
        public short GetSurveyLocksAsXML(string strToken, int lSurveyID, ref object pvarXML) { return NotImplemented; }
        public short RegisterQuestionChanged(string strToken, int lSurveyID, int lQuestionID, short nNotificationType) { return NotImplemented; }
        public short UnregisterQuestionChanged(string strToken, int lSurveyID, int lQuestionID) { return NotImplemented; }
        public short CreateSurvey(string strToken, object iSurvey) { return NotImplemented; }
        public short GetAgentFaceSurveys(string bstrToken, ref object arrSurveys) { return NotImplemented; }
        public short AddFaceInterview(string strToken, int lSurveyID, string strXMLInterview) { return NotImplemented; }
        public short GetFileVersion(string strName, short nUpdate, short nClickAndGo, ref object pvarFileVersion) { return NotImplemented; }
        public short GetApplicationFile(string strName, short nUpdate, short nClickAndGo, ref object pvarFileVersion) { return NotImplemented; }
        public short GetSurveyResource(string strToken, int lSurveyID, int lResourceID, short nFormat, ref int lpSignature, ref object pvarFile) { return NotImplemented; }
        public short RegisterSurveyModification(string strToken, int lSurveyID) { return NotImplemented; }
        public short UnregisterSurveyModification(string strToken, int lSurveyID) { return NotImplemented; }
        public short GetInterviewIDs(string strToken, int lTaskID, DateTime StartTime, DateTime EndTime, short Status, ref object pvntIDs, ref object pvntStatuses) { return NotImplemented; }

        public void add_NewInterview(_DValreVoEvents_NewInterviewEventHandler NewInterviewDelegate) { throw new NotSupportedException(); }
        public void remove_NewInterview(_DValreVoEvents_NewInterviewEventHandler NewInterviewDelegate) { throw new NotSupportedException(); }
        public void add_QuestionChanged(_DValreVoEvents_QuestionChangedEventHandler QuestionChangedDelegate) { throw new NotSupportedException(); }
        public void remove_QuestionChanged(_DValreVoEvents_QuestionChangedEventHandler QuestionChangedDelegate) { throw new NotSupportedException(); }
        public void add_SurveyModified(_DValreVoEvents_SurveyModifiedEventHandler SurveyModifiedDelegate) { throw new NotSupportedException(); }
        public void remove_SurveyModified(_DValreVoEvents_SurveyModifiedEventHandler SurveyModifiedDelegate) { throw new NotSupportedException(); }
        public void add_NewInterview2(_DValreVoEvents_NewInterview2EventHandler NewInterview2Delegate) { throw new NotSupportedException(); }
        public void remove_NewInterview2(_DValreVoEvents_NewInterview2EventHandler NewInterview2Delegate) { throw new NotSupportedException(); }
        #endregion
    }
}
