using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.CSharp;
using Xunit;
using static RuleWizard.Tests.WizardRun;

namespace RuleWizard.Tests
{
    /// <summary>
    /// One rule of each type through RuleWizard.LaunchIt, on files the tests make.
    /// </summary>
    public class RuleTypeTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "ruletypes-" + Guid.NewGuid().ToString("N"));

        public RuleTypeTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Picks the rule type, plays the type page's steps, then Next to the name page and Finish;
        /// returns the rule's Properties element.
        /// </summary>
        static XElement MakeRule(int ruleType, params Func<Form, bool>[] typeSteps)
        {
            var steps = new List<Func<Form, bool>>
            {
                PastStart(),
                On("RuleTypePage", page => Find<ComboBox>(page, "SelectRuleTypeCmbBx").SelectedIndex = ruleType),
            };
            steps.AddRange(typeSteps);
            steps.Add(ToFinish());
            string xml = LaunchIt("0~^", steps.ToArray());
            return XDocument.Parse(xml).Root.Element("ApplicationSecurity").Element("Properties");
        }

        /// <summary>Types a path into the open-file dialog on top and opens it.</summary>
        static Func<Form, bool> OpenFile(string path)
        {
            return form =>
            {
                if (form.Text != "Open") return false;
                form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                return Press(form.Controls.OfType<Button>().First(b => b.Text == "Open"));
            };
        }

        /// <summary>A small program with a product name and a file version, built by Mono's compiler.</summary>
        string BuildProgram(string name)
        {
            string path = Path.Combine(_dir, name);
            var parameters = new CompilerParameters { GenerateExecutable = true, OutputAssembly = path };
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(parameters,
                "[assembly: System.Reflection.AssemblyProduct(\"Widget Suite\")]" +
                "[assembly: System.Reflection.AssemblyFileVersion(\"2.5.1.7\")]" +
                "class Program { static void Main() { } }");
            Assert.Empty(results.Errors);
            return path;
        }

        /// <summary>The program, signed with a test certificate by the tools Mono ships.</summary>
        string SignedProgram()
        {
            string program = BuildProgram("widget.exe");
            MakeCertificate();
            Tool("signcode", "-spc cert.spc -v key.pvk widget.exe", _dir);
            return program;
        }

        /// <summary>A test certificate (cert.spc) and its key (key.pvk).</summary>
        void MakeCertificate()
        {
            Tool("makecert", "-n \"CN=Test Publisher, O=Acme Tools, L=Springfield, C=US\" -sv key.pvk cert.cer", _dir);
            Tool("cert2spc", "cert.cer cert.spc", _dir);
        }

        /// <summary>A Windows Installer package built by wixl, signed with the test certificate by osslsigncode.</summary>
        string SignedPackage()
        {
            File.WriteAllText(Path.Combine(_dir, "gadget.wxs"),
                "<Wix xmlns='http://schemas.microsoft.com/wix/2006/wi'><Product Id='{6F1C2A3B-0D4E-4F5A-8B9C-1D2E3F4A5B6C}' " +
                "Name='Gadget Installer' Version='3.4.5' Manufacturer='Acme Tools' Language='1033' UpgradeCode='{6F1C2A3B-0D4E-4F5A-8B9C-1D2E3F4A5B6D}'><Package />" +
                "<Directory Id='TARGETDIR' Name='SourceDir' /></Product></Wix>");
            Tool("wixl", "-o gadget.msi gadget.wxs", _dir);
            MakeCertificate();
            Tool("osslsigncode", "sign -spc cert.spc -key key.pvk -in gadget.msi -out signed.msi", _dir);
            return Path.Combine(_dir, "signed.msi");
        }

        static void Tool(string tool, string arguments, string directory)
        {
            var start = new ProcessStartInfo(tool, arguments) { WorkingDirectory = directory, UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }

        [Fact]
        public void PublisherRuleTakesTheSignersNamesAndTheCustomVersion()
        {
            string program = SignedProgram();

            XElement properties = MakeRule(0,
                At("PublisherRulePage", page => Click(page, "PublisherRulePrefillButton")),
                OpenFile(program),
                On("PublisherRulePage", page =>
                {
                    Assert.Equal("C=US, L=Springfield, O=Acme Tools", Find<TextBox>(page, "publisherNameTextBox").Text);
                    Assert.Equal("WIDGET SUITE", Find<TextBox>(page, "productNameTextBox").Text);
                    Assert.Equal("WIDGET.EXE", Find<TextBox>(page, "fileNameTextBox").Text);
                    Assert.Equal("2.5.1.7", Find<TextBox>(page, "fileVersionTextBox").Text);
                    // The scope slider one step wider: any version of the file.
                    Find<TrackBar>(page, "trackBar1").Value = 2;
                    Assert.Equal("*", Find<TextBox>(page, "fileVersionTextBox").Text);
                    // Custom: version 2.0 and below.
                    Find<CheckBox>(page, "CustomCheckBox").Checked = true;
                    Find<TextBox>(page, "fileVersionTextBox").Text = "2.0.0.0";
                    Find<ComboBox>(page, "fileVersionComboBox").SelectedIndex = 1;
                }));

            Assert.Equal("PUBLISHER", (string)properties.Attribute("type"));
            Assert.Equal("C=US, L=Springfield, O=Acme Tools", (string)properties.Attribute("program"));
            Assert.Equal("WIDGET SUITE", (string)properties.Attribute("PublisherProductName"));
            Assert.Equal("WIDGET.EXE", (string)properties.Attribute("PublisherFilename"));
            Assert.Equal("2.0.0.0", (string)properties.Attribute("PublisherFileVersion"));
            Assert.Equal("BELOW", (string)properties.Attribute("PublisherFileVersionOption"));
            Assert.Equal("1", (string)properties.Attribute("PublisherUseCustom"));
            Assert.Equal(program, (string)properties.Attribute("PublisherReferenceFile"));
        }

        [Fact]
        public void PublisherRuleOnASignedPackageTakesItsProductProperties()
        {
            string package = SignedPackage();

            XElement properties = MakeRule(0,
                At("PublisherRulePage", page => Click(page, "PublisherRulePrefillButton")),
                OpenFile(package),
                On("PublisherRulePage", page => { }));

            // The package's ProductName, ProductCode (as the file name) and ProductVersion, not upper-cased.
            Assert.Equal("C=US, L=Springfield, O=Acme Tools", (string)properties.Attribute("program"));
            Assert.Equal("Gadget Installer", (string)properties.Attribute("PublisherProductName"));
            Assert.Equal("{6F1C2A3B-0D4E-4F5A-8B9C-1D2E3F4A5B6C}", (string)properties.Attribute("PublisherFilename"));
            Assert.Equal("3.4.5", (string)properties.Attribute("PublisherFileVersion"));
        }

        [Fact]
        public void ShowPublisherReturnsTheSignersFields()
        {
            string program = SignedProgram();

            string data = Run(wizard => wizard.ShowPublisher(""),
                InDialog("PublisherForm", form => Click(form, "PublisherRulePrefillButton")),
                OpenFile(program),
                InDialog("PublisherForm", form =>
                {
                    Find<TrackBar>(form, "trackBar1").Value = 3;
                    return Click(form, "okButton");
                }));

            // Publisher, product, version, version option, file, custom, reference file, name.
            Assert.Equal(new[] { "C=US, L=Springfield, O=Acme Tools", "WIDGET SUITE", "*", "blank", "*", "0", program,
                    "Product: WIDGET SUITE, Publisher: C=US, L=Springfield, O=Acme Tools" },
                data.Split(new[] { "~^" }, StringSplitOptions.None));
        }

        [Fact]
        public void HashRuleTakesTheFilesHashNameAndTimeStamp()
        {
            string program = BuildProgram("tool.exe");
            byte[] bytes = File.ReadAllBytes(program);
            string sha1 = "0x" + BitConverter.ToString(new System.Security.Cryptography.SHA1Managed().ComputeHash(bytes)).Replace("-", "");
            uint stamp = BitConverter.ToUInt32(bytes, BitConverter.ToInt32(bytes, 0x3C) + 8);

            XElement properties = MakeRule(2,
                At("HashRulePage", page => Click(page, "HashRuleBrowseButton")),
                OpenFile(program),
                On("HashRulePage", page => Find<TextBox>(page, "ArgsTextBox").Text = "-q"));

            Assert.Equal("HASH", (string)properties.Attribute("type"));
            Assert.Equal(sha1, (string)properties.Attribute("program"), StringComparer.OrdinalIgnoreCase);
            Assert.Equal("tool.exe", (string)properties.Attribute("hashfilename"));
            Assert.Equal(string.Format("0x{0:x8}", stamp), (string)properties.Attribute("programdatetime"));
            Assert.Equal("-q", (string)properties.Attribute("args"));
        }

        [Fact]
        public void MsiPathRuleKeepsThePackagePathInArgs()
        {
            XElement properties = MakeRule(3,
                On("MSIRulePage", page => Find<TextBox>(page, "MSIRuleTextBox").Text = @"%PROGRAMFILES%\Setup\widget.msi"));

            Assert.Equal("MSI_PATH", (string)properties.Attribute("type"));
            Assert.Equal(@"%PROGRAMFILES%\Setup\widget.msi", (string)properties.Attribute("args"));
        }

        [Fact]
        public void ActiveXRuleCarriesSourceControlClassAndVersionRange()
        {
            XElement properties = MakeRule(4,
                On("ActiveXRulePage", page =>
                {
                    Find<TextBox>(page, "urlTextBox").Text = "http://intranet/controls/viewer.cab";
                    Find<TextBox>(page, "controlTextBox").Text = "Viewer";
                    Find<TextBox>(page, "clsidTextBox").Text = "{0002DF01-0000-0000-C000-000000000046}";
                    Find<TextBox>(page, "minVersionTextBox").Text = "1.0.0.0";
                    Find<TextBox>(page, "maxVersionTextBox").Text = "3.0.0.0";
                    Find<CheckBox>(page, "lteCheckBox").Checked = false;
                }));

            Assert.Equal("ACTIVEX", (string)properties.Attribute("type"));
            Assert.Equal("http://intranet/controls/viewer.cab", (string)properties.Attribute("source"));
            Assert.Equal("Viewer", (string)properties.Attribute("control"));
            Assert.Equal("{0002DF01-0000-0000-C000-000000000046}", (string)properties.Attribute("class"));
            Assert.Equal("1.0.0.0", (string)properties.Attribute("min"));
            Assert.Equal("1", (string)properties.Attribute("gte"));
            Assert.Equal("3.0.0.0", (string)properties.Attribute("max"));
            Assert.Equal("0", (string)properties.Attribute("lte"));
        }

        [Fact]
        public void ShellRuleShellsTheProgramWithEveryPrivilege()
        {
            // Browsed to: a local file keeps its path (not on a network drive).
            string program = Path.Combine(_dir, "console.exe");
            File.WriteAllText(program, "");

            XElement properties = MakeRule(5,
                At("ShellRulePage", page => Click(page, "shellRuleBrowseButton")),
                OpenFile(program));

            Assert.Equal("SHELL", (string)properties.Attribute("type"));
            Assert.Equal(program, (string)properties.Attribute("args"));
            Assert.Equal(34, properties.Element("Privileges").Elements("Privilege").Count(p => p.Attribute("deny") == null));
        }

        [Fact]
        public void CdRomRuleTakesTheSerialNumberOfABrowsedDiscImage()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "disc"));
            File.WriteAllText(Path.Combine(_dir, "disc", "setup.exe"), "");
            Tool("genisoimage", "-quiet -V INSTALL -o install.iso disc", _dir);
            // No Joliet descriptor: Windows sums the primary one (sector 16) by byte position modulo 4.
            byte[] descriptor = File.ReadAllBytes(Path.Combine(_dir, "install.iso")).Skip(16 * 2048).Take(2048).ToArray();
            byte[] sum = new byte[4];
            for (int i = 0; i < descriptor.Length; i++) sum[i % 4] += descriptor[i];
            uint serial = ((uint)sum[0] << 24) | ((uint)sum[1] << 16) | ((uint)sum[2] << 8) | sum[3];

            Environment.SetEnvironmentVariable("CYMETEC_DISC_IMAGES", _dir);
            try
            {
                XElement properties = MakeRule(6,
                    At("CDROMRulePage", page => Click(page, "cdRomRuleBrowseCDROMButton")),
                    InDialog("Form", form =>
                    {
                        ListBox list = form.Controls.OfType<ListBox>().First();
                        list.SelectedItem = list.Items.Cast<object>().First(disc => disc.ToString().StartsWith("install.iso"));
                        return Press(form.AcceptButton as Button);
                    }),
                    On("CDROMRulePage", page => { }));

                Assert.Equal("CDROM", (string)properties.Attribute("type"));
                Assert.Equal(serial.ToString(), (string)properties.Attribute("program"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("CYMETEC_DISC_IMAGES", null);
            }
        }

        [Fact]
        public void UacRuleTakesAPathOrAny()
        {
            XElement properties = MakeRule(7,
                On("UACRulePage", page => Find<TextBox>(page, "uacRuleTextBox").Text = "*"));

            Assert.Equal("UAC", (string)properties.Attribute("type"));
            Assert.Equal("*", (string)properties.Attribute("program"));
        }
    }
}
