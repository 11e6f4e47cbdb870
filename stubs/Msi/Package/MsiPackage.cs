// Stands in, for the rule wizard (007) and 002's signature check, for what Windows reads from a
// Windows Installer package (.msi/.msp): msi.dll's Property table (MsiOpenDatabase and a
// "SELECT * FROM Property" view) read by msitools' msiinfo, and the Authenticode signer that
// X509Certificate.CreateFromSignedFile reads on Windows (Mono reads it from PE files only), from
// the signature osslsigncode extracts.
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;

namespace CymeTec.Stubs
{
    internal static class MsiPackage
    {
        /// <summary>
        /// Sets the package's ProductVersion, ProductName and ProductCode properties; a value that
        /// cannot be read stays as it was. Returns false, as the caller's msi.dll reader does.
        /// </summary>
        public static bool GetProperties(string path, ref string productVersion, ref string productName, ref string productCode)
        {
            string output;
            if (Run("msiinfo", "export \"" + path + "\" Property", out output) != 0)
            {
                return false;
            }
            foreach (string line in output.Split('\n'))
            {
                string[] fields = line.TrimEnd('\r').Split(new[] { '\t' }, 2);
                if (fields.Length < 2) continue;
                switch (fields[0])
                {
                    case "ProductVersion": productVersion = fields[1]; break;
                    case "ProductName": productName = fields[1]; break;
                    case "ProductCode": productCode = fields[1]; break;
                }
            }
            return false;
        }

        /// <summary>The signer's certificate of a signed file, as X509Certificate.CreateFromSignedFile.</summary>
        public static X509Certificate CreateFromSignedFile(string path)
        {
            try
            {
                return X509Certificate.CreateFromSignedFile(path);
            }
            catch (Exception)
            {
                // Not a PE file: the signer of the PKCS#7 signature osslsigncode extracts.
                string signature = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".p7");
                string output;
                if (Run("osslsigncode", "extract-signature -in \"" + path + "\" -out \"" + signature + "\"", out output) != 0)
                {
                    throw new System.Security.Cryptography.CryptographicException(path + " isn't signed.");
                }
                try
                {
                    SignedCms cms = new SignedCms();
                    cms.Decode(File.ReadAllBytes(signature));
                    return cms.SignerInfos[0].Certificate;
                }
                finally
                {
                    File.Delete(signature);
                }
            }
        }

        static int Run(string tool, string arguments, out string output)
        {
            ProcessStartInfo start = new ProcessStartInfo(tool, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process process = Process.Start(start))
            {
                process.StandardError.ReadToEndAsync();
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
