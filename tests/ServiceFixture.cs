/*
 * Starts the coding service as a separate mono process from its build output folder. It reads the
 * endpoint addresses the service prints until the "Press Enter" prompt, then opens a basic HTTP
 * channel to it. xUnit creates one instance for the "Service" collection. Dispose aborts that
 * channel, sends Enter on standard input, and expects "Stopped." as the only remaining output.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.ServiceModel;
using CodingService;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Starts the CodingService program as its README does (mono CodingService.exe in its output
    /// folder) once for the service tests, and stops it with Enter.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        readonly Process process;
        public readonly List<string> Endpoints = new List<string>();
        public readonly HttpClient Http = new HttpClient();
        public readonly IPostCodingService Service;

        public ServiceFixture()
        {
            // tests/bin/<Configuration>/net48 -> 001_CodingService/bin/<Configuration>/net48
            DirectoryInfo output = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            // Parent.Name is the configuration. For example, tests/bin/Debug/net48 goes up four
            // levels to the root, then into 001_CodingService/bin/Debug/net48.
            string folder = Path.GetFullPath(Path.Combine(output.FullName, "..", "..", "..", "..", "001_CodingService", "bin", output.Parent.Name, "net48"));
            process = Process.Start(new ProcessStartInfo("mono", "CodingService.exe")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null && !line.StartsWith("Press Enter"))
                Endpoints.Add(line.Substring(line.LastIndexOf(' ') + 1));
            Assert.NotNull(line);

            // Raised from the binding's 65536-byte default so that large replies are not rejected.
            BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            Service = new ChannelFactory<IPostCodingService>(binding, Endpoint("/basicHTTP")).CreateChannel();
        }

        public string Endpoint(string suffix)
        {
            // First throws if no printed endpoint ends with the suffix.
            return Endpoints.First(e => e.EndsWith(suffix));
        }

        public string Get(string url)
        {
            return Http.GetStringAsync(url).Result;
        }

        public string Login(long userID, string password)
        {
            LoginMsgOut reply = Service.Login(new LoginMsgIn(userID, password));
            // Any error code fails the calling test here, so callers always receive a usable
            // token.
            Assert.Equal(SyvonixFieldAPIErrors.eNO_ERROR, reply.eSyvonixFieldAPIError);
            return reply.Token;
        }

        public void Dispose()
        {
            ((ICommunicationObject)Service).Abort();
            process.StandardInput.WriteLine();
            // ReadToEnd returns only once the process closes its output, so everything it prints
            // after the prompt must be exactly "Stopped.".
            Assert.Equal("Stopped.", process.StandardOutput.ReadToEnd().Trim());
            process.WaitForExit();
        }
    }

    /// <summary>
    /// Classes marked [Collection("Service")] share this one fixture instance, and xUnit runs them
    /// one after another.
    /// </summary>
    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }
}
