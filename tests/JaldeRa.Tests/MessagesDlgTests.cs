using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using CymeTec.GPO.Policy;
using CymeTec.MessageBoxes.Data;
using JaldeRa;
using Xunit;

/// <summary>
/// The message editor as its Main starts it: MessagesDlg takes its policy folder from the first
/// command-line argument. Each test therefore runs again in a child process of this assembly
/// (`mono JaldeRa.Tests.dll <folder> <test>`, see Main) with a fresh absolute policy folder.
/// </summary>
public class MessagesDlgTests : IDisposable
{
    const string Seed = @"<MineVel>
  <BTMessage name='Default Authentication Message' messageType='ApplicationLaunch' uid='{ea8cf557-356d-44f1-8e05-a0af63505c0a}'>
    <ApplicationLaunch title='Reserved title' authenticate='1' justification='0' displayProgramName='1' displayProgramPublisher='1' displayProgramPath='1' /></BTMessage>
  <BTMessage name='Launch' messageType='ApplicationLaunch' uid='{launch}'>
    <ApplicationLaunch title='Launch title' authenticate='1' justification='1' displayProgramName='1' displayProgramPublisher='0' displayProgramPath='1' /></BTMessage>
  <BTMessage name='Used' messageType='BlockedApplication' uid='{used}'>
    <BlockedApplication title='Used title' displayProgramName='1' displayProgramPublisher='1' displayProgramPath='0' /></BTMessage>
  <BTMessage name='ActiveX' messageType='BlockedActiveX' uid='{a7c5ee2b-03de-463b-88ee-34a6165ab6bd}'>
    <BlockedActiveX title='ActiveX title' displayDescription='1' /></BTMessage>
  <BTMessage name='Download' messageType='IEDownload' uid='{35f7f7c3-8388-4964-be5c-3bebef88aaed}'>
    <IEDownload progressDialog='5' percentComplete='50' cancelBtn='Download cancel' /></BTMessage>
  <BTMessage name='Browser' messageType='IEElevation' uid='{2c5ad0b9-44c2-498a-856c-c302f949d936}'>
    <IEElevation title='Browser title' statusBar='s' navigationBar='n' /></BTMessage>
  <BTMessage name='Failure' messageType='IEFailure' uid='{35e4e2dd-ed4a-420d-8044-a07a7c5268e6}'>
    <IEFailure title='Failure title' showDialog='1' /></BTMessage>
  <BTMessage name='Menu' messageType='ODElevation' uid='{95ed0b2b-af9c-4e47-9913-5d613f538345}'>
    <ODElevation exeMenuItem='Menu exe' msiMenuItem='Menu msi' /></BTMessage>
  <BTMessage name='UAC launch' messageType='UACApplicationLaunch' uid='{uac}'>
    <UACApplicationLaunch title='UAC launch title' authenticate='0' justification='1' displayProgramName='1' displayProgramPublisher='1' displayProgramPath='1' /></BTMessage>
  <BTMessage name='Prompt' messageType='UACPromptDetected' uid='{8f64518b-ffd3-4b2a-9372-74eace1740b5}'>
    <UACPromptDetected title='Prompt title' displayUACOnCancel='1' displayProgramName='1' displayProgramPublisher='1' displayProgramPath='1' /></BTMessage>
</MineVel>";

    static readonly ResourceManager Texts = new ResourceManager("JaldeRa.Resources.MineVel", typeof(MessagesDlg).Assembly);
    static readonly string[] Args = Environment.GetCommandLineArgs();
    static readonly bool InChild = Args.Length == 3 && Path.IsPathRooted(Args[1]) && Directory.Exists(Args[1]);
    readonly string _root = InChild ? Args[1] : null;
    string MessagesFile => Path.Combine(_root, "PBDesktops", "Messages", "MineVel.xml");
    MessagesDlg _dlg;

    public static int Main(string[] args)
    {
        using (MessagesDlgTests test = new MessagesDlgTests())
        {
            try
            {
                typeof(MessagesDlgTests).GetMethod(args[1]).Invoke(test, null);
                return 0;
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
                return 1;
            }
        }
    }

    /// <summary>
    /// In the test runner: runs the calling test in a child process and returns true. In the
    /// child: returns false, and the test goes on.
    /// </summary>
    static bool RanInChild([CallerMemberName] string test = null)
    {
        if (InChild)
            return false;
        // This process stays connected to the X server while children come and go: Xvfb resets
        // when its last client leaves, and a child that connects during the reset finds no display.
        Application.DoEvents();
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "Policy");
        Directory.CreateDirectory(folder);
        ProcessStartInfo start = new ProcessStartInfo("mono", $"\"{typeof(MessagesDlgTests).Assembly.Location}\" \"{folder}\" {test}")
            { UseShellExecute = false, RedirectStandardError = true };
        using (Process child = Process.Start(start))
        {
            Task<string> error = child.StandardError.ReadToEndAsync();
            if (!child.WaitForExit(120000))
            {
                child.Kill();
                Assert.Fail($"{test} did not end within two minutes: {error.Result}");
            }
            Assert.True(child.ExitCode == 0, error.Result);
        }
        return true;
    }

    public void Dispose()
    {
        _dlg?.Dispose();
    }

    void SeedMessages()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(MessagesFile));
        File.WriteAllText(MessagesFile, Seed);
    }

    MessagesDlg Open()
    {
        _dlg = new MessagesDlg();
        _dlg.Show();
        Application.DoEvents();
        return _dlg;
    }

    T Ctl<T>(string name) where T : Control => (T)_dlg.Controls.Find(name, true).Single();
    ComboBox Names => Ctl<ComboBox>("cmbEditMsgBoxes");
    PropertyGrid Grid => Ctl<PropertyGrid>("messageProperties");
    object Shown(string property) => Grid.SelectedObject.GetType().GetProperty(property).GetValue(Grid.SelectedObject);
    void Call(string handler, params object[] args) => typeof(MessagesDlg).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_dlg, args);
    void Click(string button) => Ctl<Button>(button).PerformClick();
    Dictionary<string, GPOMessageBox> Saved() => new MessageBoxXMLReader(MessagesFile).MessageBoxList.ToDictionary(m => m.Name);

    /// <summary>Types a new name into the name box and leaves it, as a user does.</summary>
    void TypeName(string name)
    {
        Names.Text = name;
        Call("onLeave_MsgBoxes", Names, EventArgs.Empty);
    }

    /// <summary>Sets one grid row and raises the grid's value-changed handler with that row.</summary>
    void Edit(string label, object value)
    {
        GridItem item = Row(label);
        object old = item.Value;
        item.PropertyDescriptor.SetValue(Grid.SelectedObject, value);
        Grid.Refresh();
        Call("onPropValueChanged", Grid, new PropertyValueChangedEventArgs(Row(label), old));
    }

    GridItem Row(string label)
    {
        GridItem top = Grid.SelectedGridItem;
        while (top.Parent != null) top = top.Parent;
        IEnumerable<GridItem> all(GridItem i) => new[] { i }.Concat(i.GridItems.Cast<GridItem>().SelectMany(all));
        return all(top).First(i => i.Label == label);
    }

    /// <summary>Runs an action, answering each message box it shows; returns the boxes' texts.</summary>
    static List<string> Answering(DialogResult answer, Action action)
    {
        List<string> shown = new List<string>();
        using (Timer timer = new Timer { Interval = 50 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            action();
        }
        return shown;
    }

    [Fact]
    public void OpeningAFolderWithoutMessagesCreatesTheMessagesFolder()
    {
        if (RanInChild()) return;
        Open();

        Assert.True(Directory.Exists(Path.GetDirectoryName(MessagesFile)));
        Assert.Equal(new object[] { "[Enter Message Name...]" }, Names.Items.Cast<object>());
        Assert.IsType<ApplicationLaunchMessageObject>(Grid.SelectedObject);
    }

    [Fact]
    public void EachMessageOfTheFileIsListedAndShown()
    {
        if (RanInChild()) return;
        SeedMessages();
        Open();

        var expected = new (string name, string preview, string property, string value)[] {
            ("Launch", "ApplicationLaunchDlgCtrl", "Title", "Launch title"),
            ("Used", "BlockedAppDlgCtrl", "Title", "Used title"),
            ("ActiveX", "BlockedActiveXDlgCtrl", "Title", "ActiveX title"),
            ("Download", "IEDownloadDlgCtrl", "CancelBtn", "Download cancel"),
            ("Browser", "IEElevationDlgCtrl", "Title", "Browser title"),
            ("Failure", "IEFailureDlgCtrl", "Title", "Failure title"),
            ("Menu", "ODElevationDlgCtrl", "ExeContextMenuItem", "Menu exe"),
            ("UAC launch", "UACAppLaunchDlgCtrl", "Title", "UAC launch title"),
            ("Prompt", "UACPromptDetectedDlgCtrl", "Title", "Prompt title") };
        Assert.Equal(11, Names.Items.Count);
        foreach (var m in expected)
        {
            Names.SelectedItem = m.name;
            Application.DoEvents();
            Assert.Equal(m.preview, Ctl<Panel>("ctrlPanel").Controls.Cast<Control>().Single().GetType().Name);
            Assert.Equal(m.value, Shown(m.property));
        }
    }

    [Fact]
    public void AMessageOfEachOfferedTypeIsCreatedOnApply()
    {
        if (RanInChild()) return;
        Open();
        ComboBox types = Ctl<ComboBox>("cmbMsgTypes");
        List<string> offered = types.Items.Cast<string>().ToList();

        foreach (string type in offered)
        {
            TypeName("New " + type);
            types.SelectedItem = type;
            Click("btnApply");
        }

        Dictionary<string, GPOMessageBox> saved = Saved();
        Assert.Equal(new[] { "ApplicationLaunch", "BlockedApplication", "BlockedActiveX", "IEDownload", "IEElevation", "IEFailure", "ODElevation", "UACApplicationLaunch", "UACPromptDetected" },
            offered.Select(t => saved["New " + t].MessageType));
        Assert.Equal(MessagesDlg.IEElevationGUID, saved["New IE Elevation"].UID);
        Assert.Equal(new ODElevationMessageObject().MSIContextMenuItem, saved["New On-Demand Elevation"].ODElevationMsgBox.MSIContextMenuItem);
        Assert.Equal(offered.Count + 1, Names.Items.Count);
    }

    [Fact]
    public void AnEditedMessageIsSavedWithItsId()
    {
        if (RanInChild()) return;
        SeedMessages();
        Open();

        Names.SelectedItem = "Launch";
        Edit("Title", "Changed title");
        Click("btnApply");

        GPOMessageBox saved = Saved()["Launch"];
        Assert.Equal("{launch}", saved.UID);
        Assert.Equal("Changed title", saved.AppLaunchMsgBox.Title);
        Assert.Equal("Changed title", Ctl<Label>("lblTitle").Text);

        // A delay below the preview's range is refused there, as one above it is.
        Names.SelectedItem = "Download";
        Assert.Equal(new[] { Texts.GetString("Error_Value_Exceeds_Max_ProgressDialog") }, Answering(DialogResult.OK, () => Edit("ProgressDialog", "0")));
        Assert.Equal(5m, Ctl<NumericUpDown>("mmIEDownload_ProgDlg").Value);
    }

    [Fact]
    public void DeleteRefusesReservedAndUsedMessagesAndRemovesOthersOnOk()
    {
        if (RanInChild()) return;
        SeedMessages();
        GPORule rule = new GPORule { Name = "Rule A" };
        rule.GPOProperties.MessageGuid = "{used}";
        Directory.CreateDirectory(Path.Combine(_root, "User", "PBDesktops"));
        File.WriteAllText(Path.Combine(_root, "User", "PBDesktops", "ApplicationSecurity.xml"), new RulesXMLWriter(new List<GPORule> { rule }).GetRuleXml());
        Open();

        Names.SelectedItem = "Default Authentication Message";
        Assert.Equal(new[] { Texts.GetString("Error_Message_NotDeleteable") }, Answering(DialogResult.OK, () => Click("btnDelete")));
        Names.SelectedItem = "Used";
        Assert.Contains("'Rule A'", Answering(DialogResult.OK, () => Click("btnDelete")).Single());
        Names.SelectedItem = "Launch";
        Assert.Equal(new[] { Texts.GetString("Warning_Delete_Message") }, Answering(DialogResult.Yes, () => Click("btnDelete")));

        Assert.Equal(10, Names.Items.Count);
        Assert.True(Saved().ContainsKey("Launch"));
        Click("btnOK");
        Assert.Equal(9, Saved().Count);
        Assert.False(Saved().ContainsKey("Launch"));
    }

    [Fact]
    public void CancelClosesWithoutSaving()
    {
        if (RanInChild()) return;
        SeedMessages();
        Open();

        Names.SelectedItem = "Launch";
        Edit("Title", "Not kept");
        Click("btnCancel");

        Assert.Equal(DialogResult.Cancel, _dlg.DialogResult);
        Assert.False(_dlg.Visible);
        Assert.Equal(Seed, File.ReadAllText(MessagesFile));
    }

    [Fact]
    public void AnEmptiedRequiredFieldGetsItsDefaultAndAMissingLogoIsRefused()
    {
        if (RanInChild()) return;
        Open();

        Assert.Equal(new[] { Texts.GetString("Error_Empty_Msg_Title") }, Answering(DialogResult.OK, () => Edit("Title", "")));
        Assert.Equal(new ApplicationLaunchMessageObject().Title, Shown("Title"));
        Assert.Equal(new[] { Texts.GetString("Error_No_Image_Found") }, Answering(DialogResult.OK, () => Edit("Logo", "/no/such/logo.png")));
    }

    [Fact]
    public void AnEmptiedCloseButtonTextGetsItsDefault()
    {
        if (RanInChild()) return;
        SeedMessages();
        Open();

        Names.SelectedItem = "Used";
        Assert.Equal(new[] { Texts.GetString("Error_Empty_CancelBtn") }, Answering(DialogResult.OK, () => Edit("CloseBtn", "")));
        Assert.Equal(Texts.GetString("Default_CloseBtn"), Shown("CloseBtn"));
    }
}
