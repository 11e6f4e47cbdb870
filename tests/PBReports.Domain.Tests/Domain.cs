using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace PBReports.Domain.Tests
{
    /// <summary>
    /// The domain CORP.EXAMPLE of stubs/Directory/directory.ldif, served by slapd on a free port of
    /// its own (start-slapd.sh); USERDNSDOMAIN names it, as the start command does.
    /// </summary>
    public class Domain : IDisposable
    {
        public const string Sid = "S-1-5-21-1004336348-1177238915-682003330-";
        readonly string dir = Path.Combine(Path.GetTempPath(), "pbreports-slapd-" + Guid.NewGuid().ToString("N"));

        public Domain()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string port = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
            free.Stop();
            Environment.SetEnvironmentVariable("USERDNSDOMAIN", "CORP.EXAMPLE");
            Environment.SetEnvironmentVariable("CYMETEC_LDAP_PORT", port);
            Environment.SetEnvironmentVariable("CYMETEC_SLAPD_DIR", dir);
            Script("");
        }

        static void Script(string argument)
        {
            ProcessStartInfo start = new ProcessStartInfo("sh", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "start-slapd.sh") + "\" " + argument)
            {
                UseShellExecute = false,
                RedirectStandardError = true
            };
            using (Process script = Process.Start(start))
            {
                string error = script.StandardError.ReadToEnd();
                script.WaitForExit();
                Assert.True(script.ExitCode == 0, error);
            }
        }

        public void Dispose()
        {
            Script("stop");
            Directory.Delete(dir, true);
            Environment.SetEnvironmentVariable("USERDNSDOMAIN", null);
        }
    }

    [CollectionDefinition("Domain")]
    public class DomainCollection : ICollectionFixture<Domain>
    {
    }
}
