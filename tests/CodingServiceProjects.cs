/*
 * Checks the coding service's read operations: an agent's projects and roles, survey questions,
 * interviews read in pages or by ID, and the field API error codes for unknown objects and ended
 * logins. Each test receives the shared fixture and logs in agent 1 in its constructor. Replies
 * are parsed with LINQ to XML into compact strings such as "id:question[keys]=values". These are
 * compared as whole arrays, so both order and content must match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CodingService;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Projects, coding agents, questions and interviews, each reply read with the element and
    /// attribute names of the client's ProjectXMLConverter
    /// </summary>
    [Collection("Service")]
    public class CodingServiceProjects
    {
        readonly ServiceFixture service;
        /// <summary>
        /// xUnit builds a new instance for each test, so every fact gets a fresh token, and the
        /// error test can log its token out without affecting the others.
        /// </summary>
        readonly string token;

        public CodingServiceProjects(ServiceFixture service)
        {
            this.service = service;
            token = service.Login(1, "coder");
        }

        /// <summary>
        /// The error code is asserted before parsing, so a failed call shows as a wrong code rather
        /// than as a parse exception on empty XML. PreserveWhitespace keeps text nodes exactly as
        /// they were sent.
        /// </summary>
        static XDocument Parse(StandardMessageOut reply, string xml)
        {
            Assert.Equal(SyvonixFieldAPIErrors.eNO_ERROR, reply.eSyvonixFieldAPIError);
            return XDocument.Parse(xml, LoadOptions.PreserveWhitespace);
        }

        /// <summary>
        /// "interviewID:questionID[keys]=values" for each answer, as ExtractInterview,
        /// ExtractAnswers and ExtractLoopKeys read them
        /// </summary>
        static List<string> Answers(XDocument interviews)
        {
            // The keys are the modalityId, or failing that the iteration, of each enclosing Item.
            // Ancestors runs innermost first, and Reverse puts the outermost key first. For
            // example, the answer to 1007 inside the Item with modalityId 31 of interview 501
            // becomes "501:1007[31]=Cheap and close to home". An answer outside any loop gets
            // empty brackets. The long cast throws if an Item has neither attribute.
            return (from interview in interviews.Descendants("Interview")
                    from answer in interview.Descendants("Answer")
                    let keys = answer.Ancestors("Item").Reverse().Select(item => (long)(item.Attribute("modalityId") ?? item.Attribute("iteration")))
                    select (int)interview.Element("Header").Element("Id") + ":" + (long)answer.Attribute("QuestionId")
                        + "[" + String.Join(";", keys) + "]=" + String.Join(";", answer.Elements("Value").Select(v => v.Value))).ToList();
        }

        [Fact]
        public void ProjectsWithTheirContextAndTheAgentsRoles()
        {
            GetAgentCodingProjectsMsgOut reply = service.Service.GetAgentCodingProjects(new GetAgentCodingProjectsMsgIn { Token = token });
            XDocument xml = Parse(reply, reply.XML);

            // A project is kept only if its Context holds exactly two questions whose Role is
            // Source or Target. The start date is rebuilt from the year, month and day attributes
            // and printed as yyyy-MM-dd. Source and Target roles are matched exactly, while
            // context roles are trimmed and upper-cased before they are compared.
            var projects = from project in xml.Descendants("Project")
                           let context = project.Element("Context").Descendants("Question")
                           where context.Count(q => (string)q.Attribute("Role") == "Source" || (string)q.Attribute("Role") == "Target") == 2
                           let start = project.Element("CodingStartDate")
                           select (long)project.Attribute("projectID") + " " + (long)project.Element("SurveyID") + " " + (string)project.Element("Name")
                               + " " + (string)project.Element("Status") + " " + new DateTime((int)start.Attribute("year"), (int)start.Attribute("month"), (int)start.Attribute("day")).ToString("yyyy-MM-dd")
                               + " source " + (long)context.First(q => (string)q.Attribute("Role") == "Source").Attribute("ID")
                               + " target " + (long)context.First(q => (string)q.Attribute("Role") == "Target").Attribute("ID")
                               + " context " + String.Join(",", context.Where(q => ((string)q.Attribute("Role")).Trim().ToUpper() == "CONTEXT").Select(q => (long)q.Attribute("ID")));
            Assert.Equal(new[] { "10 100 Brands recalled Open 2026-11-02 source 1001 target 1002 context 1003,1004,1005",
                                 "11 100 Store visits Open 2026-11-09 source 1007 target 1008 context 1004" }, projects.ToArray());

            // Roles also names the agent, whom a login by name doesn't tell.
            Assert.Equal(1, (int)xml.Descendants("Roles").First().Attribute("agentID"));
            // Each Role pairs a projectID with a role number; the coder's roles are 0, while the
            // supervisor's below are all 1.
            var roles = xml.Descendants("Roles").First().Descendants("Role").Select(r => (long)r.Attribute("projectID") + "=" + (int)r.Attribute("role"));
            Assert.Equal(new[] { "10=0", "11=0" }, roles.ToArray());

            // A second login as agent 2 gives a separate token for the supervisor's view of the
            // same call.
            string supervisor = service.Login(2, "super");
            GetAgentCodingProjectsMsgOut supervised = service.Service.GetAgentCodingProjects(new GetAgentCodingProjectsMsgIn { Token = supervisor });
            Assert.All(Parse(supervised, supervised.XML).Descendants("Role"), r => Assert.Equal(1, (int)r.Attribute("role")));

            // Asked with the supervisor's token for project 10, the service returns agent IDs 1
            // and 2 in that order.
            GetCodingAgentsMsgOut agents = service.Service.GetCodingAgents(new GetCodingAgentsMsgIn { Token = supervisor, ProjectID = 10 });
            Assert.Equal(new long[] { 1, 2 }, agents.AgentIDs);
        }

        [Fact]
        public void SurveyQuestionsAllOrByShortcut()
        {
            GetSurveyQuestionsMsgOut reply = service.Service.GetSurveyQuestions(new GetSurveyQuestionsMsgIn { Token = token, SurveyID = 100 });
            XDocument xml = Parse(reply, reply.XML);

            // Default is optional: the nullable int cast gives null when the attribute is missing,
            // null compares unequal to 1, and the line prints False.
            var languages = xml.Descendants("Language").Select(l => (long)l.Attribute("ID") + " " + (string)l.Attribute("Abbr") + " " + ((int?)l.Attribute("Default") == 1));
            Assert.Equal(new[] { "1 ENG True", "2 FRA False" }, languages.ToArray());

            // A nested question sits inside a container element whose parent is the owning
            // question, so the questions inside loop 1006 print " in 1006". Top-level questions
            // have a grandparent of another name and print nothing extra.
            var questions = from question in xml.Descendants("Question")
                            let parent = question.Parent.Parent
                            select (long)question.Attribute("ID") + " " + (string)question.Attribute("Shortcut") + " " + (string)question.Attribute("QuestionType")
                                + "/" + (string)question.Attribute("ElementType") + " " + (int)question.Attribute("Order")
                                + (parent.Name == "Question" ? " in " + (long)parent.Attribute("ID") : "");
            Assert.Equal(new[] { "1001 BRANDS Open/Question 1", "1002 BRANDS_CODED Closed/Question 2", "1003 AGE Numeric/Question 3", "1004 GENDER Closed/Question 4",
                                 "1005 LAST_VISIT Date/Question 5", "1006 STORES Closed/Loop 6", "1007 WHY Open/Question 7 in 1006", "1008 WHY_CODED Closed/Question 8 in 1006" }, questions.ToArray());

            XElement target = xml.Descendants("Question").Single(q => (long)q.Attribute("ID") == 1002);
            // Exclusive counts as false when it is absent or 0. ShortCaption can hold child text
            // elements per language, so only its first direct text node is taken and those
            // children are left out.
            var modalities = target.Element("Modalities").Descendants("Modality").Select(m => (long)m.Attribute("ID") + " " + (string)m.Attribute("EC")
                + " " + (m.Attribute("Exclusive") != null && (int)m.Attribute("Exclusive") != 0) + " " + m.Element("ShortCaption").Nodes().OfType<XText>().First().Value);
            Assert.Equal(new[] { "1 1 False Acme", "2 2 False Globex", "3 3 False Initech", "4 99 True None remembered" }, modalities.ToArray());
            // The French caption is a child text element, read apart from the direct text above.
            Assert.Equal("Aucune", target.Descendants("Modality").Last().Element("ShortCaption").Element("text").Value);
            // xml:lang must be named through XNamespace.Xml; a plain "lang" attribute name would
            // not match it.
            Assert.Equal("FRA", (string)target.Element("ShortCaption").Element("text").Attribute(XNamespace.Xml + "lang"));

            // With Shortcuts set, only the questions named there come back.
            GetSurveyQuestionsMsgOut some = service.Service.GetSurveyQuestions(new GetSurveyQuestionsMsgIn { Token = token, SurveyID = 100, Shortcuts = new[] { "AGE", "WHY_CODED" } });
            Assert.Equal(new long[] { 1003, 1008 }, Parse(some, some.XML).Descendants("Question").Select(q => (long)q.Attribute("ID")).ToArray());
        }

        [Fact]
        public void InterviewsPagedAndByIDs()
        {
            // The client asks for a growing number of interviews and keeps those it has not seen.
            List<string> paged = new List<string>();
            // InterviewCount grows by 3 each round: 3, 6 and so on. Project 10 returns 501–503 for
            // 3, then 501–504 for 6. Four is fewer than 6, so the loop stops, and Except has added
            // only 504 in the second round.
            for (int count = 3; ; count += 3)
            {
                GetInterviewsMsgOut chunk = service.Service.GetInterviews(new GetInterviewsMsgIn { Token = token, ProjectID = 10, InterviewCount = count });
                List<string> ids = Parse(chunk, chunk.XML).Descendants("Interview").Select(i => (string)i.Element("Header").Element("Id")).ToList();
                paged.AddRange(ids.Except(paged));
                if (ids.Count < count)
                    break;
            }
            Assert.Equal(new[] { "501", "502", "503", "504" }, paged.ToArray());

            // An InterviewCount of 0 is expected to return every interview of project 11, which is
            // two here.
            GetInterviewsMsgOut all = service.Service.GetInterviews(new GetInterviewsMsgIn { Token = token, ProjectID = 11, InterviewCount = 0 });
            List<string> answers = Answers(Parse(all, all.XML));
            Assert.Contains("501:1007[31]=Cheap and close to home", answers);
            Assert.Contains("502:1007[32]=Parking is easy", answers);
            Assert.Contains("502:1004[]=21", answers);
            Assert.Equal(2, Parse(all, all.XML).Descendants("Interview").Count());

            GetInterviewByIDMsgOut one = service.Service.GetInterviewByID(new GetInterviewByIDMsgIn { Token = token, SurveyID = 100, InterviewID = 503 });
            Assert.Contains("503:1004[]=22", Answers(Parse(one, one.XML)));

            GetInterviewsByIDsMsgOut two = service.Service.GetInterviewsByIDs(new GetInterviewsByIDsMsgIn { Token = token, SurveyID = 100, InterviewIDs = new long[] { 504, 502 } });
            // Interviews come back in the order the IDs were asked for, 504 before 502.
            Assert.Equal(new[] { 504, 502 }, Parse(two, two.XML).Descendants("Interview").Select(i => (int)i.Element("Header").Element("Id")).ToArray());
        }

        [Fact]
        public void UnknownProjectsInterviewsAndExpiredTokensGiveTheFieldAPIsErrors()
        {
            // An unknown project, survey or interview is reported as eERR_UNKNOWN_OBJECT in the
            // reply, not thrown.
            Assert.Equal(SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT, service.Service.GetInterviews(new GetInterviewsMsgIn { Token = token, ProjectID = 99 }).eSyvonixFieldAPIError);
            Assert.Equal(SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT, service.Service.GetCodingAgents(new GetCodingAgentsMsgIn { Token = token, ProjectID = 99 }).eSyvonixFieldAPIError);
            Assert.Equal(SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT, service.Service.GetSurveyQuestions(new GetSurveyQuestionsMsgIn { Token = token, SurveyID = 99 }).eSyvonixFieldAPIError);
            Assert.Equal(SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT, service.Service.GetInterviewByID(new GetInterviewByIDMsgIn { Token = token, SurveyID = 100, InterviewID = 999 }).eSyvonixFieldAPIError);

            // One unknown ID among known ones fails the whole request, and the XML is then empty
            // rather than partial.
            GetInterviewsByIDsMsgOut some = service.Service.GetInterviewsByIDs(new GetInterviewsByIDsMsgIn { Token = token, SurveyID = 100, InterviewIDs = new long[] { 501, 999 } });
            Assert.Equal(SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT, some.eSyvonixFieldAPIError);
            Assert.Equal("", some.XML);

            // After logout the same token gives eERR_LOGIN_EXPIRED on every call, not unknown
            // object.
            service.Service.Logout(new LogoutMsgIn { Token = token });
            Assert.Equal(SyvonixFieldAPIErrors.eERR_LOGIN_EXPIRED, service.Service.GetAgentCodingProjects(new GetAgentCodingProjectsMsgIn { Token = token }).eSyvonixFieldAPIError);
            Assert.Equal(SyvonixFieldAPIErrors.eERR_LOGIN_EXPIRED, service.Service.GetInterviews(new GetInterviewsMsgIn { Token = token, ProjectID = 10 }).eSyvonixFieldAPIError);
        }
    }
}
