using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CymeTec.PBReports;
using Xunit;

namespace PBReports.Tests
{
    public class OptionsTests
    {
        [Fact]
        public void OptionsAreSavedToTheExeConfigAndReadBackWithTheSqlPasswordMasked()
        {
            MainForm form = Gui.Start(Gui.Events);

            Gui.Click(Gui.Get<Button>(form, "btnOptions"),
                options =>
                {
                    Gui.Get<ComboBox>(options, "cbAUthentication").SelectedIndex = 1;
                    Gui.Get<ComboBox>(options, "cbLogin").Text = "sa";
                    Gui.Get<TextBox>(options, "tbPwd").Text = "s3cret";
                    Gui.Get<TextBox>(options, "txtBxPBDBConnect").Text = "dbhost";
                    Gui.Get<CheckBox>(options, "ChkBxArgOnRuleCreation").Checked = true;
                    Gui.Click(Gui.Get<Button>(options, "btnOK"), restartNotice => Gui.Press(restartNotice, "OK"));
                });

            string config = Application.ExecutablePath + ".config";
            var saved = XDocument.Load(config).Descendants("setting").ToDictionary(s => (string)s.Attribute("name"), s => (string)s.Element("value"));
            Assert.Equal("dbhost", saved["pbdatabaseConnectionString"]);
            Assert.Equal("SQL Server Authentication", saved["AuthMode"]);
            Assert.Equal("sa", saved["UserName"]);
            Assert.Equal("True", saved["IncludeArgsOnRuleCreation"]);
            Assert.DoesNotContain("s3cret", File.ReadAllText(config));
            StringMask.Key = Convert.FromBase64String(saved["Won"]);
            StringMask.InitialValue = Convert.FromBase64String(saved["Deux"]);
            Assert.Equal("s3cret", StringMask.Decrypt(saved["Combination"]));

            string server = null;
            bool args = false;
            Gui.Click(Gui.Get<Button>(form, "btnOptions"),
                options =>
                {
                    server = Gui.Get<TextBox>(options, "txtBxPBDBConnect").Text;
                    args = Gui.Get<CheckBox>(options, "ChkBxArgOnRuleCreation").Checked;
                    Gui.Press(options, "Cancel");
                });
            Assert.Equal("dbhost", server);
            Assert.True(args);
            form.Close();
        }
    }
}
