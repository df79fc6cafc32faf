/*
 * Runs the SOAP client Service1 against a local ActivationServer.exe started under mono on the
 * port of the configured URL. It checks that two synchronous calls and one asynchronous call each
 * come back refused, with a nonzero ErrorId and a message naming the operation and its argument.
 * The server process is killed in a finally block, so a failed assertion does not leave it
 * listening.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Threading;
using ActivationService.WebReference;
using Xunit;

public class ActivationClientTests
{
    [Fact]
    public void TheProxyGetsTheStandInsRefusals()
    {
        // Mono's settings provider reads the entry assembly's config, and a test runner has none,
        // so the URL is taken from this test's config as Settings would on .NET Framework.
        ClientSettingsSection section = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/ActivationService.Properties.Settings");
        Service1 service = new Service1();
        service.Url = section.Settings.Get("ActivationService_WebReference_Service1").Value.ValueXml.InnerText;
        Uri url = new Uri(service.Url);
        Assert.Equal("127.0.0.1", url.Host);
        ProcessStartInfo start = new ProcessStartInfo("mono", "ActivationServer.exe " + url.Port)
        {
            UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
        };
        using (Process server = Process.Start(start))
        {
            try
            {
                // The server prints one line once its listener has started. Reading that line
                // blocks until the server can accept calls, so the first call cannot arrive too
                // early.
                server.StandardOutput.ReadLine();
                ActivationResult result = service.CheckLicenseKey("ABC-123");
                Assert.NotEqual(0, result.ErrorId);
                Assert.Equal("CheckLicenseKey refused for key 'ABC-123'", result.ErrorMessage);
                Assert.Null(result.Key);

                // An empty argument takes the server's other message form, "refused: no ...
                // given", which names the element instead of a value.
                result = service.CheckActivation("");
                Assert.NotEqual(0, result.ErrorId);
                Assert.Equal("CheckActivation refused: no key given", result.ErrorMessage);

                RegistTrialCompletedEventArgs completed = null;
                ManualResetEvent done = new ManualResetEvent(false);
                // The handler is subscribed before the call starts. The ManualResetEvent carries
                // completion back to the test thread, and WaitOne bounds the wait at 20 seconds.
                service.RegistTrialCompleted += (sender, e) => { completed = e; done.Set(); };
                service.RegistTrialAsync("alice", "state");
                Assert.True(done.WaitOne(20000));
                Assert.Equal("state", completed.UserState);
                Assert.NotEqual(0, completed.Result.ErrorId);
                Assert.Equal("RegistTrial refused for username 'alice'", completed.Result.ErrorMessage);
            }
            finally
            {
                server.Kill();
            }
        }
    }
}
