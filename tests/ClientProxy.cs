/*
 * Drives the generated asynchronous client proxy against the running service through login, a
 * question read and logout, over a basic HTTP binding at the fixture's /basicHTTP endpoint. Each
 * Completed handler stores its event args and sets one shared AutoResetEvent, so each call must be
 * awaited before the next one starts, because the event can't tell which call finished.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.Threading;
using System.Xml.Linq;
using CodingClient.PostCodingServiceRef;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The client's own proxy and data contracts (003 PostCodingServiceRef) against the running
    /// service, as ServiceProxyFactory.CreateCodingServiceClient builds the proxy
    /// </summary>
    [Collection("Service")]
    public class ClientProxy
    {
        readonly ServiceFixture service;

        public ClientProxy(ServiceFixture service)
        {
            this.service = service;
        }

        [Fact]
        public void TheClientsProxyLogsInReadsQuestionsAndLogsOut()
        {
            // MaxReceivedMessageSize is raised to int.MaxValue because the binding's default limit
            // of 65,536 bytes could reject a large questions XML reply.
            PostCodingServiceClient client = new PostCodingServiceClient(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, new EndpointAddress(service.Endpoint("/basicHTTP")));
            // An AutoResetEvent resets itself after it releases one WaitOne, so the same event
            // serves all three calls in turn.
            AutoResetEvent done = new AutoResetEvent(false);
            LoginCompletedEventArgs1 login = null;
            GetSurveyQuestionsCompletedEventArgs1 questions = null;
            LogoutCompletedEventArgs1 logout = null;
            client.LoginCompleted += (sender, e) => { login = e; done.Set(); };
            client.GetSurveyQuestionsCompleted += (sender, e) => { questions = e; done.Set(); };
            client.LogoutCompleted += (sender, e) => { logout = e; done.Set(); };

            client.LoginAsync(new LoginMsgIn { UserID = 1, Password = "coder" });
            // WaitOne returns false after 30 seconds without a completion, and the test then fails
            // here instead of reading a null login.
            Assert.True(done.WaitOne(TimeSpan.FromSeconds(30)));
            Assert.Equal(SyvonixFieldAPIErrors.eNO_ERROR, login.Result.eSyvonixFieldAPIError);

            client.GetSurveyQuestionsAsync(new GetSurveyQuestionsMsgIn { Token = login.Result.Token, SurveyID = 100, Shortcuts = new ObservableCollection<string> { "GENDER" } });
            Assert.True(done.WaitOne(TimeSpan.FromSeconds(30)));
            // Only the GENDER shortcut was asked for, so the first Question under Questions must
            // be 1004.
            Assert.Equal("1004", (string)XElement.Parse(questions.Result.XML).Element("Questions").Element("Question").Attribute("ID"));

            client.LogoutAsync(new LogoutMsgIn { Token = login.Result.Token });
            Assert.True(done.WaitOne(TimeSpan.FromSeconds(30)));
            Assert.Equal(SyvonixFieldAPIErrors.eNO_ERROR, logout.Result.eSyvonixFieldAPIError);
            Assert.Equal("", logout.Result.SyvonixFaultInfo);
        }
    }
}
