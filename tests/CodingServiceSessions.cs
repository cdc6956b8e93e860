/*
 * Checks the service's start-up surface and session handling: the reported versions, the web echo,
 * the cross-domain access policy, login by ID and by name, keep-alive, three ways to log out, the
 * agent list over SOAP and web GET, and the activation context's error for a missing manifest.
 * Tokens are created only inside the tests that need them, and every token that logs in
 * successfully is ended before its test returns.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using CodingService;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Start, versions, echo, the access policy, sessions and agents of the running service
    /// </summary>
    [Collection("Service")]
    public class CodingServiceSessions
    {
        readonly ServiceFixture service;

        public CodingServiceSessions(ServiceFixture service)
        {
            this.service = service;
        }

        [Fact]
        public void StartServesVersionsEchoAndThePolicy()
        {
            // The service version must equal the assembly version of PostCodingService in all four
            // parts.
            Version version = typeof(PostCodingService).Assembly.GetName().Version;
            GetServiceVersionMsgOut serviceVersion = service.Service.GetServiceVersion(new GetServiceVersionMsgIn());
            Assert.Equal(version, new Version(serviceVersion.Major, serviceVersion.Minor, serviceVersion.Build, serviceVersion.Revision));

            GetCCAVersionMsgOut fieldVersion = service.Service.GetCCAVersion(new GetCCAVersionMsgIn());
            Assert.Equal(SyvonixFieldAPIErrors.eNO_ERROR, fieldVersion.eSyvonixFieldAPIError);
            // GetCCAVersion reports the field API's version as four numbers, joined here with
            // dots.
            Assert.Equal("5.4.1.0", String.Join(".", fieldVersion.Major, fieldVersion.Minor, fieldVersion.Build, fieldVersion.Revision));

            // %20 decodes to a space, so the echo returns the text unescaped.
            Assert.Equal("hello coder", service.Get(service.Endpoint("/web") + "/EchoWithGet?text=hello%20coder"));

            // The policy is served at the root, and its single domain entry allows every origin
            // with *.
            string root = service.Endpoint("clientaccesspolicy.xml");
            XElement policy = XElement.Parse(service.Get(root));
            Assert.Equal("*", (string)policy.Descendants("domain").Single().Attribute("uri"));
        }

        [Fact]
        public void LoginKeepAliveAndLogout()
        {
            string token = service.Login(1, "coder");
            Assert.Equal(SyvonixFieldAPIErrors.eNO_ERROR, service.Service.KeepAlive(new KeepAliveMsgIn { Token = token }).eSyvonixFieldAPIError);
            GetSessionRemainingTimeMsgOut remaining = service.Service.GetSessionRemainingTime(new GetSessionRemainingTimeMsgIn { Token = token });
            // Right after a login and a keep-alive, the remaining time lies between 800 and 900
            // seconds.
            Assert.InRange(remaining.SecondsRemaining, 800, 900);
            Assert.Equal(SyvonixFieldAPIErrors.eNO_ERROR, service.Service.Logout(new LogoutMsgIn { Token = token }).eSyvonixFieldAPIError);

            // A token whose session ended is an expired login.
            KeepAliveMsgOut afterLogout = service.Service.KeepAlive(new KeepAliveMsgIn { Token = token });
            Assert.Equal(SyvonixFieldAPIErrors.eERR_LOGIN_EXPIRED, afterLogout.eSyvonixFieldAPIError);
            // The fault text names the error code in words.
            Assert.Contains("eERR_LOGIN_EXPIRED", afterLogout.SyvonixFaultInfo);

            LoginMsgOut byName = service.Service.LoginByName(new LoginByNameMsgIn("sam", "super"));
            Assert.Equal(SyvonixFieldAPIErrors.eNO_ERROR, byName.eSyvonixFieldAPIError);
            // LogoutSimple takes the bare token rather than a message object.
            service.Service.LogoutSimple(byName.Token);
            Assert.Equal(SyvonixFieldAPIErrors.eERR_LOGIN_EXPIRED, service.Service.GetSessionRemainingTime(new GetSessionRemainingTimeMsgIn { Token = byName.Token }).eSyvonixFieldAPIError);

            string webToken = service.Login(2, "super");
            // The web logout posts the token as plain text; EnsureSuccessStatusCode throws on any
            // non-success status.
            service.Http.PostAsync(service.Endpoint("/web") + "/WebLogoutSimple", new StringContent(webToken, Encoding.UTF8, "text/plain")).Result.EnsureSuccessStatusCode();
            Assert.Equal(SyvonixFieldAPIErrors.eERR_LOGIN_EXPIRED, service.Service.KeepAlive(new KeepAliveMsgIn { Token = webToken }).eSyvonixFieldAPIError);
        }

        [Fact]
        public void LoginRefusesAWrongPasswordAnUnknownUserAndAnUnknownToken()
        {
            LoginMsgOut wrongPassword = service.Service.Login(new LoginMsgIn(1, "wrong"));
            Assert.Equal(SyvonixFieldAPIErrors.eERR_INVALID_PASSWORD, wrongPassword.eSyvonixFieldAPIError);
            // A refused login returns an empty token and a non-empty fault text.
            Assert.Equal("", wrongPassword.Token);
            Assert.NotEqual("", wrongPassword.SyvonixFaultInfo);

            Assert.Equal(SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT, service.Service.LoginByName(new LoginByNameMsgIn("nobody", "coder")).eSyvonixFieldAPIError);
            // Logging out an unknown token gives unknown object, while an ended token gives login
            // expired.
            Assert.Equal(SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT, service.Service.Logout(new LogoutMsgIn { Token = "unknown" }).eSyvonixFieldAPIError);
        }

        [Fact]
        public void AgentListOverSoapAndWebGet()
        {
            GetAgentListMsgOut reply = service.Service.GetAgentList(new GetAgentListMsgIn());
            Assert.Equal(SyvonixFieldAPIErrors.eNO_ERROR, reply.eSyvonixFieldAPIError);

            // Read as the client's ProjectXMLConverter.ParseAgents reads it.
            var agents = from agent in XDocument.Parse(reply.XML).Descendants("Agent")
                         select (long)agent.Attribute("agentID") + " " + (string)agent.Element("FirstName") + " " + (string)agent.Element("LastName");
            Assert.Equal(new[] { "1 Carla Coder", "2 Sam Super" }, agents.ToArray());

            // The web GET returns exactly the same XML string as the SOAP call.
            Assert.Equal(reply.XML, service.Get(service.Endpoint("/web") + "/WebGetAgentList"));
        }

        [Fact]
        public void ActivationContextReportsAMissingManifest()
        {
            string error = null;
            // Initialise reports failure through its return value and the ref error string,
            // without throwing.
            Assert.False(new ContactCenter.ActivationContext().Initialise("missing.manifest", ref error));
            Assert.StartsWith("Could not find manifest", error);
        }
    }
}
