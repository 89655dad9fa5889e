/*
 * Starts the real main window on private copies of the shipped settings. The constructor copies
 * every file of the build's setting folder into a new temporary folder and points the static
 * settings, program and database file names at the copies before any form is made. Each test then
 * drives the window's controls, and Dialogs answers modal windows with a fixed button while
 * recording every message text in order. Dispose closes Dialogs, clears the static device list and
 * deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using tellaRio;
using Xunit;

/// <summary>
/// The start, port settings, output values, program saving and tray through the main window as
/// the program starts it, on copies of the shipped settings in a folder of their own. Modal
/// dialogs are answered by Dialogs.
/// </summary>
public class CollectFormTests : IDisposable
{
    /// <summary>
    /// A new GUID per instance; xUnit makes one instance per test, so no two tests share a folder.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "CollectFormTests-" + Guid.NewGuid().ToString("N"));
    Dialogs dialogs;

    public CollectFormTests()
    {
        Directory.CreateDirectory(dir);
        // The target folder is new, so File.Copy without overwrite cannot clash with an existing
        // file.
        foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setting")))
        {
            File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
        }
        CollectForm.appSetXMLFileName = Path.Combine(dir, "appSet.XML");
        CollectForm.comSetXMLFileName = Path.Combine(dir, "WSComSet.XML");
        CollectForm.AutoControlXMLFileName = Path.Combine(dir, "AutoControlValue.XML");
        WSDatabaseContol.DataBaseFileName = Path.Combine(dir, "WSCollect.db");
    }

    public void Dispose()
    {
        if (dialogs != null) { dialogs.Dispose(); }
        // The device list is static, so without this the devices of one test would still be listed
        // in the next.
        DeviceControlThreadList.RemoverAll();
        Directory.Delete(dir, true);
    }

    void AnswerDialogs(string answer, Action<Form> handle)
    {
        // Only one Dialogs per test: a second call would replace the field, and Dispose would
        // close only the last one.
        dialogs = new Dialogs(answer, handle);
    }

    static T Find<T>(Control parent, string name) where T : Control
    {
        return Dialogs.Find<T>(parent, name);
    }

    /// <summary>
    /// Clicks a menu item held in a private field of the form, read by reflection. A wrong field
    /// name gives null and a NullReferenceException.
    /// </summary>
    static void ClickMenu(CollectForm form, string item)
    {
        ((ToolStripMenuItem)typeof(CollectForm).GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
    }

    void AddDevice(string name, string port)
    {
        // Writes a device straight into the port settings file, as if it had been saved on an
        // earlier run, so the form finds it when it starts.
        new ModBusComInfo { WSname = name, PortName = port }.ChangeNoteStation(CollectForm.comSetXMLFileName);
    }

    [Fact]
    public void FirstStartOffersThePortSettingsAndTheNewDeviceJoinsTheMainList()
    {
        // With no saved device the form asks whether to set one. Yes opens the port settings
        // dialog, which the handler fills and saves. The address text is hex: "0A" must arrive as
        // 10 on the device and in the saved file.
        AnswerDialogs("Yes", comSet =>
        {
            Find<TextBox>(comSet, "MName_textBox").Text = "PS1";
            Find<ComboBox>(comSet, "Port_comboBox").Text = "/tmp/none/ttyPS0";
            Find<TextBox>(comSet, "Maddress_textBox").Text = "0A";
            Find<Button>(comSet, "save_button").PerformClick();
            comSet.Close();
        });
        using (CollectForm form = new CollectForm())
        {
            form.Show();
            // Both texts must match exactly, including the no-break space before the word
            // parameters.
            Assert.Equal("Not set device and the com \u00A0parameters,setting or not", dialogs.Messages[0]);
            Assert.Equal("Save success!", dialogs.Messages[1]);
            Assert.Equal(new[] { "PS1" }, Find<ListView>(form, "device_listView").Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(10, DeviceControlThreadList.getDeviceByName("PS1").Maddress);
            ModBusComInfo saved = ModBusComInfo.readWSComSetting(CollectForm.comSetXMLFileName).Single();
            Assert.Equal("/tmp/none/ttyPS0", saved.PortName);
            Assert.Equal(10, saved.HostAddress);
            form.Close();
        }
    }

    [Fact]
    public void StartShowsTheTitleListsTheDevicesAndPurgesOldSamples()
    {
        // Turns on purging with a 7-day limit and renames the title by replacing exact text. If
        // the shipped file's text differs, nothing changes and the asserts fail.
        File.WriteAllText(CollectForm.appSetXMLFileName, File.ReadAllText(CollectForm.appSetXMLFileName)
            .Replace("StartAutoDelData=\"False\" DayCount=\"30\"", "StartAutoDelData=\"True\" DayCount=\"7\"")
            .Replace("<Title>DC Power Supply</Title>", "<Title>Bench supplies</Title>"));
        AddDevice("PS1", "/tmp/none/ttyPS0");
        AddDevice("PS2", "/tmp/none/ttyPS1");
        // These samples are 8 and 6 days old. With the 7-day limit only the second one, voltage 6,
        // must be left after the start.
        WSDatabaseContol.WriteSQLWSCollect("PS1", 5, 0.5f, 2.5f, DateTime.Now.AddDays(-8), "/tmp/none/ttyPS0", 1);
        WSDatabaseContol.WriteSQLWSCollect("PS1", 6, 0.6f, 3.6f, DateTime.Now.AddDays(-6), "/tmp/none/ttyPS0", 1);
        using (CollectForm form = new CollectForm())
        {
            form.Show();
            Assert.Equal("Bench supplies", form.Text);
            Assert.Equal(new[] { "PS1", "PS2" }, Find<ListView>(form, "device_listView").Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.NotNull(DeviceControlThreadList.getDeviceByName("PS2"));
            // The expected value is a boxed float, so the stored value must come back as float 6;
            // a double 6.0 would not be equal.
            Assert.Equal(new object[] { 6f }, WSDatabaseContol.GetDataHistoryByTime("", DateTime.Now, DateTime.Now, true, true)
                .Rows.Cast<System.Data.DataRow>().Select(r => r["Voltage"]));
            form.Close();
        }
    }

    // With the device setup declined at the start there is no device to set.
    [Fact]
    public void SetVoltageAndCurrentWithNoDeviceAskForOne()
    {
        AnswerDialogs("No", f => { });
        using (CollectForm form = new CollectForm())
        {
            form.Show();
            Find<TextBox>(form, "Vp_textBox").Text = "5";
            Find<TextBox>(form, "Ap_textBox").Text = "1";
            Find<Button>(form, "SetVoltage_button").PerformClick();
            Find<Button>(form, "SetCurrent_button").PerformClick();
            // Each button gives its own text. The second uses a typographic apostrophe, and both
            // must match character for character.
            Assert.Equal(new[] { "Not set device and the com \u00A0parameters,setting or not",
                "The name can not empty,please confirm and start the device", "The name can\u2019t empty,please confirm and start again!" },
                dialogs.Messages);
            form.Close();
        }
    }

    [Fact]
    public void SavedProgramIsInTheFileAndInTheMainGrid()
    {
        AddDevice("PS1", "/tmp/none/ttyPS0");
        AnswerDialogs("OK", f => { });
        using (CollectForm form = new CollectForm())
        using (AutoControlSetForm autoForm = new AutoControlSetForm())
        {
            form.Show();
            autoForm.Show();
            Find<ComboBox>(autoForm, "MName_comboBox").SelectedItem = "PS1";
            // The voltage-only step gets no current text, so it is saved with current 0, as the
            // expected "OnlyAdjustableVoltageType:8:0" shows.
            Find<ComboBox>(autoForm, "ClMode_comboBox").SelectedItem = "OnlyAdjustableVoltageType";
            Find<TextBox>(autoForm, "ClVoltage_textBox").Text = "8";
            Find<TextBox>(autoForm, "ClTimeSpans_textBox").Text = "3000";
            Find<Button>(autoForm, "add_button").PerformClick();
            Find<ComboBox>(autoForm, "ClMode_comboBox").SelectedItem = "AdjustableVoltageAndCurrentType";
            Find<TextBox>(autoForm, "ClVoltage_textBox").Text = "10";
            Find<TextBox>(autoForm, "ClCurrent_textBox").Text = "0.9";
            Find<Button>(autoForm, "add_button").PerformClick();
            Find<TextBox>(autoForm, "LoopCount_textBox").Text = "2";
            Find<Button>(autoForm, "SaveAll_button").PerformClick();
            Assert.Equal("Save success,it can be started automation", dialogs.Messages.Single());

            AutoControlList saved = new AutoControlList();
            saved.getAutoControlFromXml("PS1", CollectForm.AutoControlXMLFileName);
            Assert.Equal(2, saved.loopCount);
            Assert.Equal(new[] { "OnlyAdjustableVoltageType:8:0", "AdjustableVoltageAndCurrentType:10:0.9" },
                saved.mAutoControlValueList.Select(v => v.ClMode + ":" + v.ClVoltage + ":" + v.ClCurrent));
            DataGridView mainGrid = Find<DataGridView>(form, "AutoCtl_dataGridView");
            // Same, not Equal: the main grid must be bound to the very list object the device
            // holds, not to a copy.
            Assert.Same(DeviceControlThreadList.getDeviceByName("PS1").WsAutoControlList.mAutoControlValueList, mainGrid.DataSource);
            // Two rows for two steps, so the grid shows no extra empty row for adding.
            Assert.Equal(2, mainGrid.Rows.Count);
            form.Close();
        }
    }

    [Fact]
    public void TrayMenuShowsTheMainWindowAndExits()
    {
        AddDevice("PS1", "/tmp/none/ttyPS0");
        // This form is not in a using block because the Exit item must dispose it, as the test
        // checks. Exit must also empty the device list.
        CollectForm form = new CollectForm();
        form.Show();
        form.WindowState = FormWindowState.Minimized;
        ClickMenu(form, "ShowMainFormToolStripMenuItem");
        Assert.Equal(FormWindowState.Normal, form.WindowState);
        ClickMenu(form, "ExitToolStripMenuItem");
        Assert.True(form.IsDisposed);
        Assert.Empty(DeviceControlThreadList.MClientList);
    }
}
