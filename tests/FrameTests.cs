/*
 * Tests three parts of the program: the Modbus CRC helper, saving from the settings form, and
 * saving an automation program. The settings and automation tests copy a shipped XML file from the
 * output's setting folder to a temporary file and work only on that copy. The settings test points
 * the program's statics at the copy before it creates the form, fills in the form's controls,
 * clicks its save button and reads the file back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using tellaRio;
using Xunit;

// The program keeps its devices, ports and settings in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FrameTests
{
    [Fact]
    public void ModbusCRC_GivesTheStandardBytesInSendingOrder()
    {
        byte[] frame = { 0x01, 0x03, 0x00, 0x04, 0x00, 0x01, 0, 0 };
        byte crch, crcl;
        // The CRC covers only the first 6 bytes; the two trailing zeros leave room for it.
        ModbusCRC.CRC16Calc(frame, 6, out crch, out crcl);
        Assert.Equal(new byte[] { 0xC5, 0xCB }, new[] { crch, crcl });
        // The UInt16 form is what the device driver compares with the received CRC.
        frame[6] = crch;
        frame[7] = crcl;
        // Once the two bytes are stored in that order, reading them back as a UInt16 must equal
        // what the UInt16 overload returns.
        Assert.Equal(ByteToInt.bytesToUint16(frame, 6), ModbusCRC.CRC16Calc(frame, 6));
    }

    [Fact]
    public void BasicSettings_SavedByTheFormAreReadBack()
    {
        string file = Path.GetTempFileName();
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setting", "appSet.XML"), file, true);
        // Both statics are set before the form exists, so the form reads and writes the copy.
        CollectForm.appSetXMLFileName = file;
        CollectForm.AppSetInfo = AppInfo.readAppSettingFormXml(file);
        using (AppSetForm form = new AppSetForm())
        {
            form.Show();
            Control<ComboBox>(form, "ChartShowCount_comboBox").Text = "120";
            Control<RadioButton>(form, "SVType_radioButton").Checked = true;
            Control<CheckBox>(form, "ClearData_checkBox").Checked = true;
            Control<ComboBox>(form, "DayCount_comboBox").Text = "7";
            // Clicking button1 writes the values to the file; the using block then disposes the
            // form.
            Control<Button>(form, "button1").PerformClick();
        }
        AppInfo saved = AppInfo.readAppSettingFormXml(file);
        Assert.Equal(120u, saved.ChartShowCount);
        Assert.Equal("Fixed", saved.ScaleValueType);
        Assert.True(saved.StartAutoDelData);
        Assert.Equal(7u, saved.DayCount);
        // Title is never edited, so it must still hold the copied file's value.
        Assert.Equal("DC Power Supply", saved.Title);
    }

    [Fact]
    public void AutomationProgram_StepWithoutAModeIsSavedWithItsStation()
    {
        string file = Path.GetTempFileName();
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setting", "AutoControlValue.XML"), file, true);
        AutoControlList program = new AutoControlList();
        program.WSname = "PS1";
        program.mAutoControlValueList.Add(new AutoControlValue { ClVoltage = 8, ClTimeSpans = 3000, ClEnble = true });
        // The step sets no ClMode, and it must read back as an empty string.
        program.AddAllXMLAutoControlList(file);

        AutoControlList saved = new AutoControlList();
        saved.getAutoControlFromXml("PS1", file);
        Assert.Equal(8f, saved.mAutoControlValueList.Single().ClVoltage);
        Assert.Equal("", saved.mAutoControlValueList.Single().ClMode);
        File.Delete(file);
    }

    /// <summary>
    /// Searches nested controls as well and returns the first match; a missing name throws.
    /// </summary>
    static T Control<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }
}
