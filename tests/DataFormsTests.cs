/*
 * Checks that the data management, chart analysis and CSV export forms pick the right samples.
 * They work on a database file in a new temporary folder that holds two devices with six samples
 * each. The constructor swaps the database file name and PATH and adds both devices to the static
 * device list; Dispose takes all three back. The tests read a form's Query or Export button being
 * enabled again as its worker having finished. PumpUntil handles window messages while it waits,
 * up to 30 s.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using tellaRio;
using Xunit;

/// <summary>
/// The data management, analysis and export forms, driven through their controls on a temporary
/// database. Each form runs its worker thread and this test thread pumps the messages that the
/// worker's Invoke waits for. The export's call of xdg-open goes to a stand-in that only notes
/// its argument.
/// </summary>
public class DataFormsTests : IDisposable
{
    /// <summary>
    /// These names are used only here, so lookups by name in the static device list and in the
    /// database cannot meet another test's devices.
    /// </summary>
    const string DevA = "DataForms-PSU-A";
    const string DevB = "DataForms-PSU-B";
    /// <summary>
    /// This is the expected first CSV line. In each data line, field 1 is the device name and field
    /// 2 the voltage.
    /// </summary>
    static readonly string CsvHeader = "id,DeviceName,Voltage,Current,Power,SampTime,Port,HardwareAddress";
    readonly DateTime t0 = new DateTime(2024, 3, 5, 10, 0, 0);
    readonly string workDir;
    /// <summary>
    /// Saved so that Dispose can restore the static database name and PATH for later test classes.
    /// </summary>
    readonly string oldDataBaseFileName;
    readonly string oldPath;
    readonly WSDeviceContral[] devices;

    public DataFormsTests()
    {
        workDir = Path.Combine(Path.GetTempPath(), "DataFormsTests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(workDir);
        oldDataBaseFileName = WSDatabaseContol.DataBaseFileName;
        WSDatabaseContol.DataBaseFileName = Path.Combine(workDir, "WSCollect.db");

        // Both devices have a sample at 10:00:30, 10:01:30 ... 10:05:30.
        for (int i = 0; i < 6; i++)
        {
            // i runs 0 to 5, so the samples fall at 10:00:30 through 10:05:30. DevA's voltage is
            // 12 + i at 1.5 A, giving 12 to 17 V and 18 to 25.5 W. DevB holds 5 V, 0.5 A and 2.5 W
            // throughout.
            DateTime sampTime = t0.AddSeconds(30 + 60 * i);
            WSDatabaseContol.WriteSQLWSCollect(DevA, 12 + i, 1.5f, (12 + i) * 1.5f, sampTime, "/dev/ttyS0", 1);
            WSDatabaseContol.WriteSQLWSCollect(DevB, 5, 0.5f, 2.5f, sampTime, "/dev/ttyS1", 2);
        }

        // Both devices get /dev/null as their port. They are listed so the forms offer their
        // names, as the DevA check on the combo box shows.
        devices = new[] { DevA, DevB }.Select(name =>
        {
            ModBusComInfo info = new ModBusComInfo();
            info.WSname = name;
            info.PortName = "/dev/null";
            return new WSDeviceContral(new MutexSerialPort(info.PortName), info);
        }).ToArray();
        foreach (WSDeviceContral device in devices)
            DeviceControlThreadList.Add(device);

        // A stand-in xdg-open, found first on PATH, writes its argument to xdg-open.log.
        string binDir = Path.Combine(workDir, "bin");
        Directory.CreateDirectory(binDir);
        string opener = Path.Combine(binDir, "xdg-open");
        // The script appends each argument it is given to xdg-open.log, one per line.
        File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" >> '" + Path.Combine(workDir, "xdg-open.log") + "'\n");
        // Made executable and waited for, so the script can run before any export starts.
        Process.Start("chmod", "+x '" + opener + "'").WaitForExit();
        oldPath = Environment.GetEnvironmentVariable("PATH");
        // Put first on PATH so it is found ahead of any installed xdg-open; processes started
        // later inherit the changed environment.
        Environment.SetEnvironmentVariable("PATH", binDir + Path.PathSeparator + oldPath);
    }

    public void Dispose()
    {
        foreach (WSDeviceContral device in devices)
            DeviceControlThreadList.Remove(device);
        WSDatabaseContol.DataBaseFileName = oldDataBaseFileName;
        Environment.SetEnvironmentVariable("PATH", oldPath);
        // A failed delete is ignored so that Dispose does not turn a passed test into a failure.
        try { Directory.Delete(workDir, true); } catch (IOException) { }
    }

    /// <summary>
    /// Pumps this thread's messages, so the worker's Invoke runs, until done() holds.
    /// </summary>
    static void PumpUntil(Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done())
        {
            // A worker that never finishes fails the test after 30 s instead of hanging it.
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "timed out waiting for the form's worker");
            Application.DoEvents();
            // DoEvents runs the queued Invoke calls, and the short sleep keeps the loop from
            // spinning.
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// Sets the device and the window from 10:01:00 to 10:03:00, holding DevA's samples of 10:01:30
    /// and 10:02:30.
    /// </summary>
    void ChooseDeviceAndWindow(ComboBox device, DateTimePicker begin, DateTimePicker end)
    {
        // The window 10:01:00 to 10:03:00 holds DevA's samples at 10:01:30 (13 V) and 10:02:30 (14
        // V). The samples at 10:00:30 and 10:03:30 fall outside, and DevB's samples at the same
        // times are left out by the device choice.
        device.SelectedItem = DevA;
        begin.Value = t0.AddMinutes(1);
        end.Value = t0.AddMinutes(3);
    }

    void AssertDevASamplesInWindow(DataTable table)
    {
        Assert.Equal(2, table.Rows.Count);
        // The query table names the device column Mname, unlike the CSV's DeviceName.
        Assert.All(table.Rows.Cast<DataRow>(), row => Assert.Equal(DevA, row["Mname"]));
        Assert.Equal(new[] { t0.AddSeconds(90), t0.AddSeconds(150) },
            table.Rows.Cast<DataRow>().Select(row => (DateTime)row["SampTime"]).ToArray());
        Assert.Equal(new[] { 13.0, 14.0 }, table.Rows.Cast<DataRow>().Select(row => Convert.ToDouble(row["Voltage"])).ToArray());
    }

    [Fact]
    public void DataMangerForm_Query_ShowsOnlyTheDevicesSamplesInTheWindow()
    {
        using (DataMangerForm form = new DataMangerForm())
        {
            form.Show();
            Assert.Contains(DevA, form.MName_comboBox.Items.Cast<object>());
            ChooseDeviceAndWindow(form.MName_comboBox, form.beginTime_dateTimePicker, form.endTime_dateTimePicker);

            form.Query_button.PerformClick();
            PumpUntil(() => form.Query_button.Enabled);

            AssertDevASamplesInWindow((DataTable)form.Data_dataGridView.DataSource);
            // The grid must show just the two rows, with no empty row for adding.
            Assert.Equal(2, form.Data_dataGridView.Rows.Count);
        }
    }

    [Fact]
    public void DataChartaAnalysisForm_Query_ChartsOnlyTheDevicesSamplesInTheWindow()
    {
        using (DataChartaAnalysisForm form = new DataChartaAnalysisForm())
        {
            form.Show();
            ChooseDeviceAndWindow(form.MName_comboBox, form.beginTime_dateTimePicker, form.endTime_dateTimePicker);

            form.Query_button.PerformClick();
            PumpUntil(() => form.Query_button.Enabled);

            AssertDevASamplesInWindow(form.AnalysisDataTable);
            // Each series must have one chart point per sample.
            Assert.Equal(2, form.VCP_chart.Series["V_Series"].Points.Count);
            Assert.Equal(2, form.VCP_chart.Series["A_Series"].Points.Count);
            Assert.Equal(2, form.VCP_chart.Series["W_Series"].Points.Count);
        }
    }

    string[] Export(ExportCSVForm form, string fileName)
    {
        form.FileName_textBox.Text = fileName;
        form.Export_button.PerformClick();
        PumpUntil(() => form.Export_button.Enabled);
        // The file is read only after the button is enabled again, when the worker is taken to be
        // done writing.
        return File.ReadAllLines(fileName);
    }

    [Fact]
    public void ExportCSVForm_Export_WritesTheDevicesSamplesInTheWindow()
    {
        string fileName = Path.Combine(workDir, "window.csv");
        using (ExportCSVForm form = new ExportCSVForm())
        {
            form.Show();
            ChooseDeviceAndWindow(form.MName_comboBox, form.beginTime_dateTimePicker, form.endTime_dateTimePicker);

            string[] lines = Export(form, fileName);

            // The header plus DevA's two samples in the window.
            Assert.Equal(3, lines.Length);
            Assert.Equal(CsvHeader, lines[0]);
            Assert.All(lines.Skip(1), line => Assert.Equal(DevA, line.Split(',')[1]));
            Assert.Equal(new[] { "13", "14" }, lines.Skip(1).Select(line => line.Split(',')[2]).ToArray());
            // The progress bar must end at the count of data lines written.
            Assert.Equal(2, form.Exp_progressBar.Value);
            Assert.Equal("Export completed!", form.Epre_label.Text);
            // xdg-open runs on its own, so its note may come a little later.
            string openerLog = Path.Combine(workDir, "xdg-open.log");
            // The script runs as its own process. Waiting for a trailing newline makes sure its
            // echo has finished.
            PumpUntil(() => File.Exists(openerLog) && File.ReadAllText(openerLog).EndsWith("\n"));
            // There must be exactly one call, with the exported file's full path.
            Assert.Equal(new[] { fileName }, File.ReadAllLines(openerLog));
        }
    }

    [Fact]
    public void ExportCSVForm_AllDevicesAllTime_ExportsEverySampleEachTime()
    {
        using (ExportCSVForm form = new ExportCSVForm())
        {
            form.Show();
            form.AllTime_checkBox.Checked = true;
            form.AllDevice_checkBox.Checked = true;
            // An end before the begin is no matter with all time.
            form.beginTime_dateTimePicker.Value = t0.AddDays(1);
            // With all time checked, this reversed range must be ignored, or no row would be
            // exported.
            form.endTime_dateTimePicker.Value = t0;

            // A second export counts its rows from zero again.
            foreach (string name in new[] { "first.csv", "second.csv" })
            {
                string[] lines = Export(form, Path.Combine(workDir, name));

                // The 12 samples of both devices plus the header. A progress count carried over
                // from the first export would read 24 on the second.
                Assert.Equal(13, lines.Length);
                Assert.Equal(CsvHeader, lines[0]);
                Assert.Equal(6, lines.Count(line => line.Split(',')[1] == DevA));
                Assert.Equal(6, lines.Count(line => line.Split(',')[1] == DevB));
                Assert.Equal(12, form.Exp_progressBar.Value);
                Assert.Equal("Export completed!", form.Epre_label.Text);
            }
        }
    }
}
