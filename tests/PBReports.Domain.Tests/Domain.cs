using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

namespace PBReports.Domain.Tests
{
    /// <summary>
    /// The domain CORP.EXAMPLE of stubs/Directory/directory.ldif, served by slapd on a free port of
    /// its own (start-slapd.sh), its computers' machine passwords moved to today as their own
    /// renewal keeps them; USERDNSDOMAIN names it, as the start command does.
    /// </summary>
    public class Domain : IDisposable
    {
        public const string Sid = "S-1-5-21-1004336348-1177238915-682003330-";
        readonly string dir = Path.Combine(Path.GetTempPath(), "pbreports-slapd-" + Guid.NewGuid().ToString("N"));

        public Domain()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string ldif = File.ReadAllText(Path.Combine(bin, "directory.ldif"));
            long newest = Regex.Matches(ldif, @"pwdLastSet: (\d+)").Cast<Match>().Max(m => long.Parse(m.Groups[1].Value));
            long shift = DateTime.Now.ToFileTime() - newest;
            ldif = Regex.Replace(ldif, @"pwdLastSet: (\d+)", m => "pwdLastSet: " + (long.Parse(m.Groups[1].Value) + shift));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "today.ldif"), ldif);

            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string port = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
            free.Stop();
            Environment.SetEnvironmentVariable("USERDNSDOMAIN", "CORP.EXAMPLE");
            Environment.SetEnvironmentVariable("CYMETEC_LDAP_PORT", port);
            Environment.SetEnvironmentVariable("CYMETEC_SLAPD_DIR", Path.Combine(dir, "slapd"));
            Script(Path.Combine(dir, "today.ldif"));
        }

        static void Script(string argument)
        {
            ProcessStartInfo start = new ProcessStartInfo("sh", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "start-slapd.sh") + "\" \"" + argument + "\"")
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
        }
    }

    [CollectionDefinition("Domain")]
    public class DomainCollection : ICollectionFixture<Domain>
    {
    }
}
