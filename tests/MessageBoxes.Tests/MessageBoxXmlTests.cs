using System.Collections.Generic;
using System.IO;
using System.Linq;
using CymeTec.MessageBoxes.Data;
using Xunit;

public class MessageBoxXmlTests
{
    static readonly string[] Types = { "ApplicationLaunch", "UACApplicationLaunch", "UACPromptDetected", "BlockedApplication",
        "BlockedActiveX", "IEDownload", "IEElevation", "IEFailure", "ODElevation" };

    // The payload object of a message: the one property of a *_MessageBox type that is set.
    static object Payload(GPOMessageBox box)
    {
        return typeof(GPOMessageBox).GetProperties().Where(p => p.Name.EndsWith("MsgBox")).Select(p => p.GetValue(box)).Single(v => v != null);
    }

    [Fact]
    public void MessagesWrittenByWriterReadBackWithEachTypesFields()
    {
        string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "MineVel.xml");
        MessageBoxXMLWriter writer = new MessageBoxXMLWriter(file, Path.GetDirectoryName(file));
        foreach (string type in Types)
        {
            GPOMessageBox box = new GPOMessageBox { Name = type + " message", UID = "{" + type + "}" };
            box.MessageType = type;
            object payload = Payload(box);
            foreach (var property in payload.GetType().GetProperties())
                property.SetValue(payload, type + "." + property.Name);
            writer.AddUpdateMessage(box);
        }
        writer.WriteMessageBoxXml();

        MessageBoxXMLReader reader = new MessageBoxXMLReader(file);

        Assert.Equal(Types.Select(t => t + " message"), reader.MessageNames);
        foreach (GPOMessageBox box in reader.MessageBoxList)
        {
            Assert.Equal("{" + box.MessageType + "}", box.UID);
            object payload = Payload(box);
            foreach (var property in payload.GetType().GetProperties())
                Assert.Equal(box.MessageType + "." + property.Name, property.GetValue(payload));
        }
    }

    [Fact]
    public void AddUpdateReplacesAMessageOfTheSameNameIgnoringCase()
    {
        MessageBoxXMLWriter writer = new MessageBoxXMLWriter(new List<GPOMessageBox>());
        writer.AddUpdateMessage(new GPOMessageBox { Name = "Notice", UID = "{1}" });
        writer.AddUpdateMessage(new GPOMessageBox { Name = "NOTICE", UID = "{2}" });

        Assert.Equal("{2}", writer.MessageBoxList.Single().UID);
        Assert.Null(writer.FindMessageByName("other"));
    }
}
