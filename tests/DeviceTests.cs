/*
 * Drives WSDeviceContral and two forms over a real serial line to a simulated power supply. The
 * supply answers Modbus RTU reads and writes and derives its readings from the set values and a 10
 * ohm load. PowerSupplyLine, the class fixture, starts one line per test class through
 * stubs/serial-line.sh and points the static file names at its folder and the shipped setting
 * files. On Dispose it finishes every listed device and stops the line. All classes share the
 * PowerSupply collection, so xUnit runs them one at a time over the shared statics.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using tellaRio;
using Xunit;

namespace tellaRio.Tests
{
    /// <summary>
    /// A serial line to the power supply's stand-in (stubs/serial-line.sh), with the settings file,
    /// program file, database and log of the tests in the line's own folder. The test process must
    /// run with LD_PRELOAD=stubs/bin/libptyioctl.so so that SerialPort can open the pty.
    /// </summary>
    public class PowerSupplyLine : IDisposable
    {
        /// <summary>
        /// Dir holds the line and every file the tests write. Port is the device path the script
        /// prints when it starts.
        /// </summary>
        public string Dir;
        public string Port;
        private string script;

        public PowerSupplyLine()
        {
            // The tests run from tests/bin/...; the script is in stubs/ of the same tree.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up one folder at a time; TrimEnd makes GetDirectoryName drop the last folder
            // rather than only a trailing slash. Above the root the name is null or empty, and the
            // search stops with an exception.
            while (!File.Exists(Path.Combine(root, "stubs", "serial-line.sh")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
                if (string.IsNullOrEmpty(root)) { throw new FileNotFoundException("stubs/serial-line.sh not found above the tests"); }
            }
            script = Path.Combine(root, "stubs", "serial-line.sh");
            // Eight hex digits of a new GUID name the folder.
            Dir = Path.Combine(Path.GetTempPath(), "psline-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(Dir);
            // The script prints the pty path. Trim drops the line end, and the assert fails early
            // if no such device node exists.
            Port = Run("start " + Dir).Trim();
            Assert.True(File.Exists(Port), "no line: " + Port);

            // Empty settings and program files mean the line's tests start with no saved device or
            // program; NewDevice and the program tests add theirs.
            File.WriteAllText(Path.Combine(Dir, "WSComSet.XML"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<WSComSet>\n</WSComSet>\n");
            File.WriteAllText(Path.Combine(Dir, "AutoControlValue.XML"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<AutoControlValue>\n</AutoControlValue>\n");
            CollectForm.comSetXMLFileName = Path.Combine(Dir, "WSComSet.XML");
            CollectForm.AutoControlXMLFileName = Path.Combine(Dir, "AutoControlValue.XML");
            WSDatabaseContol.DataBaseFileName = Path.Combine(Dir, "WSCollect.db");
            WriteStartWsLog.LogPath = Dir + "/";
            // Under the xunit runner the base directory has no trailing separator, so the
            // default BaseDirectory + "setting\\..." paths miss the shipped files.
            string setting = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setting");
            // Both the template and the model file names point at Rules.XML.
            WSDeviceContral.DeviceCAndSTempleteXMLFileName = Path.Combine(setting, "Rules.XML");
            WSDeviceContral.DeviceModelXMLFileName = Path.Combine(setting, "Rules.XML");
            WSDeviceContral.DeviceAddrXMLFileName = Path.Combine(setting, "DevicesClassInfo.XML");
            WSDeviceContral.ShortCutXMLFileName = Path.Combine(setting, "ShortCutKey.XML");
        }

        private string Run(string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("sh", script + " " + args);
            // Output can only be redirected with UseShellExecute off. Reading to the end before
            // WaitForExit keeps a full pipe from blocking the script.
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// A device on this line as the port settings save it and CollectForm builds it.
        /// </summary>
        public WSDeviceContral NewDevice(string name, byte address)
        {
            // These match what the port settings save. The 200 ms read timeout is what
            // DeviceThatDoesNotAnswerEndsInReadError times its retries against.
            ModBusComInfo info = new ModBusComInfo();
            info.WSname = name;
            info.PortName = Port;
            info.BaudRate = 9600;
            info.HostAddress = address;
            info.SampRate = 100;
            info.DelayTime = 10;
            info.ReadTimeOut = 200;
            info.WriteTimeOut = 200;
            info.recordChangeValue = false;
            // Saved to the settings file first, so later address and safety value writes find the
            // device's entry there, where the tests read them back.
            info.ChangeNoteStation(CollectForm.comSetXMLFileName);
            // The port comes from GetAndCreatePortByName under the line's name, the same call
            // Wait.PortIsFree uses to probe the port's mutex.
            WSDeviceContral device = new WSDeviceContral(MutexSerialPort.GetAndCreatePortByName(info.PortName), info);
            // The device's program is read from the program file by name, so a test that needs a
            // program saves it before calling NewDevice.
            device.WsAutoControlList.getAutoControlFromXml(device.getMName(), CollectForm.AutoControlXMLFileName);
            DeviceControlThreadList.Add(device);
            return device;
        }

        /// <summary>
        /// Stops polling and the program as a double-click on a running device does, switches the
        /// output off and removes the device.
        /// </summary>
        public static void Finish(WSDeviceContral device)
        {
            // Both stop flags are set before the joins, which wait at most 5 s each. The output is
            // switched off only when the state is not UnKnown, so a device that never answered,
            // like the one at address 7, gets no PowerOFF call. The device then leaves the list.
            device.TTStop = true;
            device.ifGetDeviceData = false;
            if (device.ReadSerialThread != null) { device.ReadSerialThread.Join(5000); }
            if (device.AutoControlThread != null) { device.AutoControlThread.Join(5000); }
            if (device.WSDeviceStat != DeviceStat.UnKnown) { device.PowerOFF(); }
            device.WSDeviceStat = DeviceStat.UnKnown;
            DeviceControlThreadList.Remove(device);
        }

        public void Dispose()
        {
            // Walks a copy of the list, because Finish removes each device from it.
            foreach (WSDeviceContral device in DeviceControlThreadList.MClientList.ToArray())
            {
                Finish(device);
            }
            // The line is stopped only after every device is finished, so no polling thread is
            // left using it.
            Run("stop " + Dir);
            Directory.Delete(Dir, true);
        }
    }

    public static class Wait
    {
        /// <summary>
        /// Checks every 20 ms until the time is up, then once more, so a condition that turns true
        /// at the last moment still counts. With 0 ms it checks once.
        /// </summary>
        public static bool For(Func<bool> done, int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                if (done()) { return true; }
                Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>
        /// Whether another thread can take the port's mutex, as the polling thread must.
        /// </summary>
        public static bool PortIsFree(string portName)
        {
            MutexSerialPort port = MutexSerialPort.GetAndCreatePortByName(portName);
            // The probe runs on another thread, since the thread holding a mutex may take it
            // again. The thread is a background one, so a wait that never ends does not keep the
            // process alive. Join gives true only if the mutex was free within 3 s.
            Thread other = new Thread(() => { port.WaitOne(); port.ReleaseMutex(); });
            other.IsBackground = true;
            other.Start();
            return other.Join(3000);
        }

        /// <summary>
        /// Whether one of the device's newest stored samples since a time has these values.
        /// </summary>
        public static bool ForSample(string name, DateTime since, double v, double a, double w, int ms)
        {
            // One table is reused on every poll. A sample matches when its voltage, current and
            // power are each within 0.001 of the expected values.
            DataTable table = new DataTable();
            return For(() =>
            {
                WSDatabaseContol.GetDataHistoryByDeviceName(since, name, 20, table);
                foreach (DataRow row in table.Rows)
                {
                    if (Math.Abs(Convert.ToDouble(row["Voltage"]) - v) < 0.001 && Math.Abs(Convert.ToDouble(row["Current"]) - a) < 0.001
                        && Math.Abs(Convert.ToDouble(row["Power"]) - w) < 0.001)
                    {
                        return true;
                    }
                }
                return false;
            }, ms);
        }
    }

    /// <summary>
    /// The work on a device against one stand-in (load 10 ohms, address 1). Each test leaves the
    /// output off.
    /// </summary>
    [Collection("PowerSupply")]
    public class DeviceTests : IClassFixture<PowerSupplyLine>
    {
        /// <summary>
        /// One fixture, and so one line and one simulated supply, serves all tests of the class.
        /// Set values, limits, keys and the address left by one test are met by the next, so tests
        /// restore them where that matters.
        /// </summary>
        private PowerSupplyLine line;

        public DeviceTests(PowerSupplyLine fixture)
        {
            line = fixture;
        }

        [Fact]
        public void InitializationIdentifiesTheDeviceAndCollectionFollowsTheOutput()
        {
            // Address 1 is the simulated supply's default address.
            WSDeviceContral device = line.NewDevice("collect", 1);
            try
            {
                device.initialization();
                Assert.Equal(DeviceStat.Initialized, device.WSDeviceStat);
                // These come from the supply's registers: class "PS" and model 3005. OVP 3100 at
                // two decimals is 31 V, and OCP 5100 at three decimals is 5.1 A. OPP, with high
                // word 0 and low word 15500 at two decimals, is 155 W.
                Assert.Equal("PS", device.ClassTitle);
                Assert.Equal("3005", device.ModelTitle);
                Assert.Equal(4, device.ShowBit);
                Assert.True(device.EnableProgram);
                Assert.True(device.EnableProtect);
                Assert.Equal(30f, device.MaxVoltage);
                Assert.Equal(5f, device.MaxCurrent);
                Assert.Equal(150f, device.MaxPower);
                Assert.Equal(31f, device.rOVPVoltage);
                Assert.Equal(5.1f, device.rOCPCurrent);
                Assert.Equal(155f, device.rOPPower);
                // Three keys, matching the supply's presets at 0x0050, 0x0054 and 0x0058.
                Assert.Equal(3, device.WsShortCutKeyList.mShortCutKeyList.Count);

                Assert.Equal(DeviceCtlStat.Success, device.setDeviceVoltage(5f));
                Assert.Equal(DeviceCtlStat.Success, device.setDeviceCurrent(1f));
                Assert.Equal(DeviceCtlStat.Success, device.PowerOn());
                DateTime start = DateTime.Now;
                // Collection starts only after the output is on at 5 V with a 1 A limit.
                device.StartCollect();
                device.ThreadStartTime = start;
                // 5 V on 10 ohms: 0.5 A, 2.5 W; with the decimals read, 500, 500 and 250 raw.
                Assert.True(Wait.ForSample("collect", start, 5, 0.5, 2.5, 3000), "no 5 V sample");
                // Running is expected within 2 s once a good sample has been stored.
                Assert.True(Wait.For(() => device.WSDeviceStat == DeviceStat.Running, 2000));
                DateTime changed = DateTime.Now;
                // The supply's readings follow the set voltage at once. 8 V on 10 ohms is 0.8 A,
                // under the 1 A limit, so 6.4 W, stored after the time just taken.
                Assert.Equal(DeviceCtlStat.Success, device.setDeviceVoltage(8f));
                Assert.True(Wait.ForSample("collect", changed, 8, 0.8, 6.4, 3000), "no 8 V sample");
                // The device's last reading must show the new 8 V too.
                Assert.Equal(8f, device.rVoltage);
            }
            finally { PowerSupplyLine.Finish(device); }
        }

        [Fact]
        public void PowerOnAndPowerOffSwitchTheOutput()
        {
            WSDeviceContral device = line.NewDevice("power", 1);
            try
            {
                device.initialization();
                Assert.Equal(DeviceStat.Initialized, device.WSDeviceStat);
                Assert.Equal(DeviceCtlStat.Success, device.setDeviceVoltage(5f));
                // The output register starts at 0, so the state read is off.
                Assert.Equal(DeviceCtlStat.Success, device.getDevicePowerStat());
                Assert.Equal(0, device.rDeviceStat);

                Assert.Equal(DeviceCtlStat.Success, device.PowerOn());
                // Set to 2 first, so a 1 can only come from the new read and not from a leftover
                // value.
                device.rDeviceStat = 2;
                Assert.Equal(DeviceCtlStat.Success, device.getDevicePowerStat());
                Assert.Equal(1, device.rDeviceStat);
                DateTime start = DateTime.Now;
                device.StartCollect();
                Assert.True(Wait.ForSample("power", start, 5, 0.5, 2.5, 3000), "no sample with the output on");

                // Stop as the main window does: polling ends, the output is switched off.
                device.TTStop = true;
                device.ifGetDeviceData = false;
                // Only polling has stopped here. The output stays on until PowerOFF, as this read
                // of 1 shows.
                Assert.Equal(DeviceCtlStat.Success, device.getDevicePowerStat());
                Assert.Equal(1, device.rDeviceStat);
                Assert.Equal(DeviceCtlStat.Success, device.PowerOFF());
                // The state is reset, as the main window does after switching off.
                device.WSDeviceStat = DeviceStat.UnKnown;
                // The polling thread must end within 2 s of the stop flags.
                Assert.True(device.ReadSerialThread.Join(2000), "polling did not stop");
                Assert.Equal(DeviceCtlStat.Success, device.getDevicePowerStat());
                Assert.Equal(0, device.rDeviceStat);
                // No rows may be added once polling has stopped: the count taken now must equal
                // the count 400 ms later.
                int stored = WSDatabaseContol.GetDataHistoryByTime("power", start, DateTime.Now.AddMinutes(1), false, false).Rows.Count;
                Thread.Sleep(400);
                Assert.Equal(stored, WSDatabaseContol.GetDataHistoryByTime("power", start, DateTime.Now.AddMinutes(1), false, false).Rows.Count);
            }
            finally { PowerSupplyLine.Finish(device); }
        }

        [Fact]
        public void SetVoltageAndCurrentMoveTheOutput()
        {
            WSDeviceContral device = line.NewDevice("output", 1);
            try
            {
                device.initialization();
                Assert.Equal(DeviceStat.Initialized, device.WSDeviceStat);
                // Here the output goes on before the set values, the reverse of the other tests.
                Assert.Equal(DeviceCtlStat.Success, device.PowerOn());
                Assert.Equal(DeviceCtlStat.Success, device.setDeviceVoltage(12f));
                // The power expected below, 9.6 W, is 12 V times this 0.8 A limit.
                Assert.Equal(DeviceCtlStat.Success, device.setDeviceCurrent(0.8f));
                DateTime start = DateTime.Now;
                device.StartCollect();
                // 12 V on 10 ohms would draw 1.2 A: the set current limits it to 0.8 A.
                Assert.True(Wait.ForSample("output", start, 12, 0.8, 9.6, 3000), "no 12 V / 0.8 A sample");
            }
            finally { PowerSupplyLine.Finish(device); }
        }

        [Fact]
        public void SafetyValuesAreWrittenReadBackAndSaved()
        {
            WSDeviceContral device = line.NewDevice("safe", 1);
            try
            {
                device.initialization();
                Assert.Equal(DeviceStat.Initialized, device.WSDeviceStat);
                // As the safety values form does: set, write, then they are read back.
                device.OVPVoltage = 28.5f;
                // Each setter writes one limit. The supply stores the raw words, so the values
                // read back below show that the write and the read use the same registers and
                // scale.
                Assert.Equal(DeviceCtlStat.Success, device.setDeviceOVP());
                device.OCPCurrent = 4.25f;
                Assert.Equal(DeviceCtlStat.Success, device.setDeviceOCP());
                device.OPPower = 120.5f;
                Assert.Equal(DeviceCtlStat.Success, device.setDeviceOPP());

                Assert.Equal(DeviceCtlStat.Success, device.getDeviceOVP_OCP_OPP());
                Assert.Equal(28.5f, device.rOVPVoltage);
                Assert.Equal(4.25f, device.rOCPCurrent);
                Assert.Equal(120.5f, device.rOPPower);
                // The written limits must also be in this device's entry in the settings file, as
                // protect_V, protect_A and protect_W.
                ModBusComInfo saved = ModBusComInfo.readWSComSetting(CollectForm.comSetXMLFileName).Find(c => c.WSname == "safe");
                Assert.Equal(28.5f, saved.protect_V);
                Assert.Equal(4.25f, saved.protect_A);
                Assert.Equal(120.5f, saved.protect_W);

                // Back to the stand-in's start values.
                device.OVPVoltage = 31f;
                device.OCPCurrent = 5.1f;
                device.OPPower = 155f;
                // The class shares one simulated supply, so otherwise later tests would read these
                // changed limits.
                Assert.Equal(DeviceCtlStat.Success, device.setDeviceOVP());
                Assert.Equal(DeviceCtlStat.Success, device.setDeviceOCP());
                Assert.Equal(DeviceCtlStat.Success, device.setDeviceOPP());
            }
            finally { PowerSupplyLine.Finish(device); }
        }

        [Fact]
        public void AutomationProgramRunsItsStepsAndStopsAfterItsLoops()
        {
            // Saved under the name "auto" before the device of that name is made.
            AutoControlList program = new AutoControlList();
            program.WSname = "auto";
            program.loopCount = 2;
            AutoControlValue step1 = new AutoControlValue();
            step1.ClMode = "OnlyAdjustableVoltageType";
            step1.ClVoltage = 6f;
            // The span is taken as milliseconds, as the 1.6 s check below assumes.
            step1.ClTimeSpans = 400;
            step1.ClEnble = true;
            AutoControlValue step2 = new AutoControlValue();
            step2.ClMode = "AdjustableVoltageAndCurrentType";
            step2.ClVoltage = 10f;
            step2.ClCurrent = 0.5f;
            step2.ClTimeSpans = 400;
            step2.ClEnble = true;
            // A disabled last step is skipped, and the pass still counts as one loop.
            AutoControlValue step3 = new AutoControlValue();
            step3.ClMode = "OnlyAdjustableVoltageType";
            step3.ClVoltage = 20f;
            step3.ClTimeSpans = 400;
            step3.ClEnble = false;
            program.mAutoControlValueList.Add(step1);
            program.mAutoControlValueList.Add(step2);
            program.mAutoControlValueList.Add(step3);
            // Written to the program file that NewDevice reads.
            program.AddAllXMLAutoControlList(CollectForm.AutoControlXMLFileName);

            WSDeviceContral device = line.NewDevice("auto", 1);
            try
            {
                // The disabled step is loaded with the others; it is skipped only when the program
                // runs.
                Assert.Equal(3, device.WsAutoControlList.mAutoControlValueList.Count);
                Assert.Equal(2, device.WsAutoControlList.loopCount);
                device.initialization();
                Assert.Equal(DeviceStat.Initialized, device.WSDeviceStat);
                Assert.Equal(DeviceCtlStat.Success, device.setDeviceVoltage(5f));
                Assert.Equal(DeviceCtlStat.Success, device.setDeviceCurrent(1f));
                Assert.Equal(DeviceCtlStat.Success, device.PowerOn());
                DateTime start = DateTime.Now;
                device.StartCollect();
                device.ThreadStartTime = start;
                device.StartAutoControl();
                // StartAutoControl starts a thread of its own, which is used below to wait for the
                // program's end.
                Assert.NotNull(device.AutoControlThread);

                // Step 1: 6 V with the 1 A limit set above gives 0.6 A and 3.6 W. Step 2: 10 V
                // would draw 1 A, which is capped at 0.5 A, so 5 W.
                Assert.True(Wait.ForSample("auto", start, 6, 0.6, 3.6, 3000), "step 1 not seen");
                Assert.True(Wait.ForSample("auto", start, 10, 0.5, 5, 3000), "step 2 not seen");
                // The program thread ends by itself after its loops, and indexLoopCount then
                // equals loopCount, 2.
                Assert.True(device.AutoControlThread.Join(5000), "the program did not stop");
                Assert.Equal(2, device.WsAutoControlList.indexLoopCount);
                // Two loops of two 400 ms steps.
                Assert.True(DateTime.Now - start >= TimeSpan.FromMilliseconds(1600), "fewer than two loops ran");
                // The output stays at the last step, and polling goes on.
                DateTime after = DateTime.Now;
                Assert.True(Wait.ForSample("auto", after, 10, 0.5, 5, 3000), "output left the last step");
                Assert.True(device.ReadSerialThread.IsAlive);
                // There must be no 20 V sample at all, so the disabled third step was never
                // written to the device.
                Assert.DoesNotContain(WSDatabaseContol.GetDataHistoryByTime("auto", start, DateTime.Now, false, false).Rows.Cast<DataRow>(),
                    row => Convert.ToDouble(row["Voltage"]) == 20);

                // Stopped and started again as a double-click does, the program runs from its
                // first loop.
                device.TTStop = true;
                // Polling must end before the state is reset and the device is initialized again.
                Assert.True(device.ReadSerialThread.Join(2000));
                device.WSDeviceStat = DeviceStat.UnKnown;
                device.initialization();
                DateTime restart = DateTime.Now;
                device.StartCollect();
                device.StartAutoControl();
                // Step 2 left the current set at 0.5 A.
                Assert.True(Wait.ForSample("auto", restart, 6, 0.5, 3, 3000), "step 1 not run again");
                // The count ends at 2 again, not 4, so it restarted from zero.
                Assert.True(device.AutoControlThread.Join(5000), "the program did not stop again");
                Assert.Equal(2, device.WsAutoControlList.indexLoopCount);
            }
            finally { PowerSupplyLine.Finish(device); }
        }

        // A program started once polling has made its first pass runs as well.
        [Fact]
        public void ProgramStartsOnADeviceThatIsAlreadyRunning()
        {
            AutoControlList program = new AutoControlList();
            program.WSname = "running";
            // One enabled 7 V step; the loop count is left at its default.
            program.mAutoControlValueList.Add(new AutoControlValue { ClMode = "OnlyAdjustableVoltageType", ClVoltage = 7f, ClTimeSpans = 400, ClEnble = true });
            program.AddAllXMLAutoControlList(CollectForm.AutoControlXMLFileName);
            WSDeviceContral device = line.NewDevice("running", 1);
            try
            {
                device.initialization();
                // With 1 A allowed, the program's 7 V gives 0.7 A and 4.9 W on 10 ohms.
                Assert.Equal(DeviceCtlStat.Success, device.setDeviceCurrent(1f));
                Assert.Equal(DeviceCtlStat.Success, device.PowerOn());
                device.StartCollect();
                // The program is started only once polling has reached Running.
                Assert.True(Wait.For(() => device.WSDeviceStat == DeviceStat.Running, 3000));
                DateTime start = DateTime.Now;
                device.StartAutoControl();
                Assert.True(Wait.ForSample("running", start, 7, 0.7, 4.9, 3000), "the program did not run");
            }
            finally { PowerSupplyLine.Finish(device); }
        }

        [Fact]
        public void ShortcutKeysAreReadAndOneIsWritten()
        {
            WSDeviceContral device = line.NewDevice("keys", 1);
            try
            {
                device.initialization();
                Assert.Equal(DeviceStat.Initialized, device.WSDeviceStat);
                Assert.Equal(DeviceCtlStat.Success, device.getShortKeyValueFromDeivce());
                // Key names and values come from the supply's preset registers. M2 at 0x0054 holds
                // 1000, which at two decimals is 10 V, and 1000 for current, which at three
                // decimals is 1 A. It then holds 10 s and enable 0.
                Assert.Equal(new[] { "M1", "M2", "M3" }, device.WsShortCutKeyList.mShortCutKeyList.ConvertAll(k => k.KeyName).ToArray());
                ShortCutKey key = device.WsShortCutKeyList.getShortCutByName("M2");
                Assert.Equal(0x0054, key.VoltageAddr);
                Assert.Equal(10f, key.VoltageValue);
                Assert.Equal(1f, key.CurrentValue);
                Assert.Equal(10u, key.TimeSpanValue);
                Assert.False(key.EnableValue);

                // New values are written, the object is cleared and the keys are read again, so
                // the asserted values can only have come from the device.
                key.VoltageValue = 12.5f;
                key.CurrentValue = 2.25f;
                key.TimeSpanValue = 30;
                key.EnableValue = true;
                Assert.Equal(DeviceCtlStat.Success, device.WriteShortCutKeyRegister(key));
                key.VoltageValue = 0;
                key.CurrentValue = 0;
                key.TimeSpanValue = 0;
                key.EnableValue = false;
                Assert.Equal(DeviceCtlStat.Success, device.getShortKeyValueFromDeivce());
                Assert.Equal(12.5f, key.VoltageValue);
                Assert.Equal(2.25f, key.CurrentValue);
                Assert.Equal(30u, key.TimeSpanValue);
                Assert.True(key.EnableValue);
                // M1 keeps its 5 V, so the write touched only M2's registers.
                Assert.Equal(5f, device.WsShortCutKeyList.getShortCutByName("M1").VoltageValue);
            }
            finally { PowerSupplyLine.Finish(device); }
        }
    }

    /// <summary>
    /// The shortcut-key form when the line goes before a preset is written, on a stand-in of its
    /// own.
    /// </summary>
    [Collection("PowerSupply")]
    public class ShortcutFormTests : IClassFixture<PowerSupplyLine>
    {
        /// <summary>
        /// This class has its own line, so the presets still hold the supply's start values, with
        /// M3 at 15 V, 1 A and 10 s.
        /// </summary>
        private PowerSupplyLine line;

        public ShortcutFormTests(PowerSupplyLine fixture)
        {
            line = fixture;
        }

        [Fact]
        public void PresetThatIsNotWrittenKeepsItsValuesWithAMessage()
        {
            WSDeviceContral device = line.NewDevice("presets", 1);
            try
            {
                device.initialization();
                using (Dialogs dialogs = new Dialogs("OK", f => { }))
                using (ShortCutKeySetForm form = new ShortCutKeySetForm())
                {
                    form.Show();
                    Dialogs.Find<ComboBox>(form, "MName_comboBox").SelectedItem = "presets";
                    ShortCutKey key = device.WsShortCutKeyList.getShortCutByName("M3");
                    Assert.Equal(15f, key.VoltageValue);
                    // As a click on the row of M3 does.
                    Dialogs.Find<Label>(form, "keyName_label").Text = "M3";
                    // These are the values the save would write: 20 V, 2 A and 30 s.
                    Dialogs.Find<TextBox>(form, "VoltageValue_textBox").Text = "20";
                    Dialogs.Find<TextBox>(form, "CurrentValue_textBox").Text = "2";
                    Dialogs.Find<TextBox>(form, "TimeSpanValue_textBox").Text = "30";
                    // The port is closed under the form so the write fails. The form must show its
                    // message and leave the key at 15 V, 1 A and 10 s.
                    device.TSerialPort.Close();
                    Dialogs.Find<Button>(form, "save_button").PerformClick();
                    Assert.Equal(new[] { "Fail to write the shortcut key!please confirm the device has be turn on !" }, dialogs.Messages);
                    Assert.Equal(15f, key.VoltageValue);
                    Assert.Equal(1f, key.CurrentValue);
                    Assert.Equal(10u, key.TimeSpanValue);
                }
            }
            finally { PowerSupplyLine.Finish(device); }
        }
    }

    /// <summary>
    /// Address changes, a missing device and a closed port, on a stand-in of their own.
    /// </summary>
    [Collection("PowerSupply")]
    public class DeviceAddressTests : IClassFixture<PowerSupplyLine>
    {
        private PowerSupplyLine line;

        public DeviceAddressTests(PowerSupplyLine fixture)
        {
            line = fixture;
        }

        [Fact]
        public void NewAddressIsWrittenUsedAndSaved()
        {
            WSDeviceContral device = line.NewDevice("address", 1);
            try
            {
                // No other device of this port uses address 2 before the change.
                Assert.False(DeviceControlThreadList.PortAndAddressExsit("address", 2));
                device.initialization();
                Assert.Equal(DeviceStat.Initialized, device.WSDeviceStat);
                // 0 is success here. The supply answers the write to register 0x9999 at the old
                // address and only then moves to 2, so the echo is still read. The device and its
                // saved entry then use 2.
                Assert.Equal(0, device.setDeviceAddress(2));
                Assert.Equal(2, device.Maddress);
                Assert.Equal(2, ModBusComInfo.readWSComSetting(CollectForm.comSetXMLFileName).Find(c => c.WSname == "address").HostAddress);
                // The device now answers at 2, and all frames use it.
                Assert.Equal(DeviceCtlStat.Success, device.getDevicePowerStat());
                Assert.Equal(DeviceCtlStat.Success, device.getDeviceOVP_OCP_OPP());
                Assert.Equal(DeviceCtlStat.Success, device.PowerOn());
                DateTime start = DateTime.Now;
                device.StartCollect();
                Assert.True(Wait.ForSample("address", start, 5, 0.5, 2.5, 3000), "no sample at the new address");
                // With polling running, the call gives 2 rather than 0, and the device keeps
                // address 2.
                Assert.Equal(2, device.setDeviceAddress(3));
                device.TTStop = true;
                Assert.True(device.ReadSerialThread.Join(2000));
                Assert.Equal(DeviceCtlStat.Success, device.PowerOFF());
                // Back to 1 once polling has stopped, since the class's other tests talk to
                // address 1.
                Assert.Equal(0, device.setDeviceAddress(1));
                Assert.Equal(1, device.Maddress);
            }
            finally { PowerSupplyLine.Finish(device); }
        }

        // A device that samples is refused with a message, and keeps its address.
        [Fact]
        public void AddressFormRefusesADeviceThatSamples()
        {
            WSDeviceContral device = line.NewDevice("sampling", 1);
            try
            {
                device.initialization();
                Assert.Equal(DeviceCtlStat.Success, device.PowerOn());
                device.StartCollect();
                Assert.True(Wait.For(() => device.WSDeviceStat == DeviceStat.Running, 3000));
                // Yes answers the confirmation, and the refusal follows because the device is
                // sampling.
                using (Dialogs dialogs = new Dialogs("Yes", f => { }))
                using (ModifyDeviceAddrForm form = new ModifyDeviceAddrForm())
                {
                    form.Show();
                    Dialogs.Find<ComboBox>(form, "MName_comboBox").SelectedItem = "sampling";
                    Dialogs.Find<TextBox>(form, "NMaddress_textBox").Text = "02";
                    Dialogs.Find<Button>(form, "button1").PerformClick();
                    Assert.Equal(new[] { "Are you sure to modify the device address?the sampling address will be change if it is modified",
                        "The device is working on sampling,it can not modified!please stop first" }, dialogs.Messages);
                }
                // The refused change leaves the device at address 1.
                Assert.Equal(1, device.Maddress);
            }
            finally { PowerSupplyLine.Finish(device); }
        }

        [Fact]
        public void ReadsOnAClosedPortGiveThePortBack()
        {
            WSDeviceContral device = line.NewDevice("closed", 1);
            try
            {
                device.initialization();
                Assert.Equal(DeviceStat.Initialized, device.WSDeviceStat);
                device.TSerialPort.Close();
                // On the closed port the one-register read throws InvalidOperationException, as
                // SerialPort does on a closed port, yet it must release the port's mutex. The
                // frame read reports DeviceReadError instead of throwing.
                Assert.Throws<InvalidOperationException>(() => device.getDeviceModelID());
                Assert.True(Wait.PortIsFree(line.Port), "the one-register read kept the port");
                Assert.Equal(DeviceCtlStat.DeviceReadError, device.getDeviceOVP_OCP_OPP());
                Assert.True(Wait.PortIsFree(line.Port), "the frame read kept the port");
            }
            finally { PowerSupplyLine.Finish(device); }
        }

        [Fact]
        public void DeviceThatDoesNotAnswerEndsInReadError()
        {
            // Address 7: the supply stays silent for frames to any address other than its own, so
            // every read times out.
            WSDeviceContral device = line.NewDevice("absent", 7);
            try
            {
                device.initialization();
                Assert.Equal(DeviceStat.UnKnown, device.WSDeviceStat);
                // Initialization gives up after MaxErrorCount + 1 failed tries and leaves the
                // state UnKnown.
                Assert.Equal(device.MaxErrorCount + 1, device.ErrorCount);

                // Reset so that the count shows the retries of this one read alone.
                device.ErrorCount = 0;
                Stopwatch sw = Stopwatch.StartNew();
                Assert.Equal(DeviceCtlStat.DeviceReadError, device.getDevicePowerStat());
                // Every retry waited out the read timeout (200 ms).
                Assert.Equal(device.MaxErrorCount + 1, device.ErrorCount);
                // For example, with a MaxErrorCount of 3 that is four tries and at least 800 ms.
                Assert.True(sw.ElapsedMilliseconds >= (device.MaxErrorCount + 1) * 200, "retries too quick: " + sw.ElapsedMilliseconds);
            }
            finally { PowerSupplyLine.Finish(device); }
        }
    }
    /// <summary>
    /// Register layouts other than the shipped one, on a stand-in of their own: the device's class
    /// still selects the layout T1 and the shortcut template K1, now from copies of the shipped
    /// files with some values changed.
    /// </summary>
    [Collection("PowerSupply")]
    public class DeviceLayoutTests : IClassFixture<PowerSupplyLine>, IDisposable
    {
        private PowerSupplyLine line;
        /// <summary>
        /// Taken when the class instance is made, after the fixture has set the shipped paths;
        /// Dispose puts them back.
        /// </summary>
        private readonly string shippedLayout = WSDeviceContral.DeviceAddrXMLFileName;
        private readonly string shippedKeys = WSDeviceContral.ShortCutXMLFileName;

        public DeviceLayoutTests(PowerSupplyLine fixture)
        {
            line = fixture;
        }

        public void Dispose()
        {
            // xUnit disposes the class instance after each test, so every test starts from the
            // shipped files.
            WSDeviceContral.DeviceAddrXMLFileName = shippedLayout;
            WSDeviceContral.ShortCutXMLFileName = shippedKeys;
        }

        /// <summary>
        /// A copy of a shipped file in the line's folder, with the text at each XPath changed.
        /// </summary>
        private string Changed(string shipped, params string[] pathsAndTexts)
        {
            // The arguments come in pairs of XPath and text. A path that matches nothing makes
            // SelectSingleNode return null, and the assignment throws. The copy gets a GUID name
            // in the line's folder, so it goes when that folder is deleted.
            XmlDocument doc = new XmlDocument();
            doc.Load(shipped);
            for (int i = 0; i < pathsAndTexts.Length; i += 2)
            {
                doc.SelectSingleNode(pathsAndTexts[i]).InnerText = pathsAndTexts[i + 1];
            }
            string file = Path.Combine(line.Dir, Guid.NewGuid().ToString("N") + ".XML");
            doc.Save(file);
            return file;
        }

        private void Layout(params string[] elementsAndTexts)
        {
            for (int i = 0; i < elementsAndTexts.Length; i += 2)
            {
                // Element names become paths under the first DeviceClass that has them, since
                // SelectSingleNode takes the first match.
                elementsAndTexts[i] = "/DevicesClassInfo/DeviceClass/" + elementsAndTexts[i];
            }
            WSDeviceContral.DeviceAddrXMLFileName = Changed(shippedLayout, elementsAndTexts);
        }

        // Readings whose sizes (2/2/4 bytes) differ from the limits' (2/2/2).
        [Fact]
        public void ReadingsSizedApartFromTheLimitsAreCollected()
        {
            // Only the power limit is made 2 bytes. Collected power must still be read as a 4-byte
            // reading: 5 V, 0.5 A and 2.5 W.
            Layout("ProtectPowBytes", "2");
            WSDeviceContral device = line.NewDevice("sizes", 1);
            try
            {
                device.initialization();
                Assert.Equal(DeviceCtlStat.Success, device.setDeviceVoltage(5f));
                Assert.Equal(DeviceCtlStat.Success, device.setDeviceCurrent(1f));
                Assert.Equal(DeviceCtlStat.Success, device.PowerOn());
                DateTime start = DateTime.Now;
                device.StartCollect();
                Assert.True(Wait.ForSample("sizes", start, 5, 0.5, 2.5, 3000), "no 5 V sample");
            }
            finally { PowerSupplyLine.Finish(device); }
        }

        // The output switch at another register than 1.
        [Fact]
        public void OutputSwitchAtAnotherRegisterIsReadAndSet()
        {
            // 0x8801 starts at 0 in the supply and is writable, so the switch reads off at first
            // and on after PowerOn writes 1 there.
            Layout("PowerSwitchAddr", "8801");
            WSDeviceContral device = line.NewDevice("switch", 1);
            try
            {
                device.initialization();
                Assert.Equal(DeviceCtlStat.Success, device.getDevicePowerStat());
                Assert.Equal(0, device.rDeviceStat);
                Assert.Equal(DeviceCtlStat.Success, device.PowerOn());
                device.rDeviceStat = 2;
                Assert.Equal(DeviceCtlStat.Success, device.getDevicePowerStat());
                Assert.Equal(1, device.rDeviceStat);
            }
            finally { PowerSupplyLine.Finish(device); }
        }

        // Enable flags of 4 bytes beside time spans of 2.
        [Fact]
        public void EnableFlagsSizedApartFromTheTimeSpansAreRead()
        {
            // 4-byte enable flags read two registers. M1's flag at 0x8803 gets 1 and 1, so it is
            // true; M3's at 0x8801 gets 0 and 0, so it is false.
            WSDeviceContral.ShortCutXMLFileName = Changed(shippedKeys, "/ShortcutKey/Template/@EnableBytes", "4",
                "//Key[@Name='M1']/EnableAddr", "8803", "//Key[@Name='M3']/EnableAddr", "8801");
            WSDeviceContral device = line.NewDevice("flags", 1);
            try
            {
                device.initialization();
                Assert.Equal(DeviceCtlStat.Success, device.getShortKeyValueFromDeivce());
                Assert.True(device.WsShortCutKeyList.getShortCutByName("M1").EnableValue);
                Assert.False(device.WsShortCutKeyList.getShortCutByName("M3").EnableValue);
            }
            finally { PowerSupplyLine.Finish(device); }
        }

        // A 32-bit limit whose first half the device refuses.
        [Fact]
        public void RefusedThirtyTwoBitWriteGivesThePortBack()
        {
            // Register 3 holds the model and the supply does not let it be written. The first word
            // of the 32-bit limit is answered with an exception, and the write error must still
            // free the port.
            Layout("ProtectPowAddr", "0003");
            WSDeviceContral device = line.NewDevice("refused", 1);
            try
            {
                device.initialization();
                device.OPPower = 100f;
                Assert.Equal(DeviceCtlStat.DeviceWriteError, device.setDeviceOPP());
                Assert.True(Wait.PortIsFree(line.Port), "the write kept the port");
            }
            finally { PowerSupplyLine.Finish(device); }
        }

        // A program's 32-bit write that the device refuses leaves polling going.
        [Fact]
        public void RefusedThirtyTwoBitProgramWriteLeavesPollingGoing()
        {
            // The voltage reading moves to 0x0020 with 4 bytes and power drops to 2 bytes. The set
            // voltage moves to register 3, which cannot be written, so each write of the step is
            // refused while readings still arrive.
            Layout("VoltageAddr", "0020", "VoltageBytes", "4", "PowerBytes", "2", "SetVolAddr", "0003");
            AutoControlList program = new AutoControlList();
            program.WSname = "program";
            program.mAutoControlValueList.Add(new AutoControlValue { ClMode = "OnlyAdjustableVoltageType", ClVoltage = 6f, ClTimeSpans = 5000, ClEnble = true });
            program.AddAllXMLAutoControlList(CollectForm.AutoControlXMLFileName);
            WSDeviceContral device = line.NewDevice("program", 1);
            try
            {
                device.initialization();
                DateTime start = DateTime.Now;
                device.StartCollect();
                device.StartAutoControl();
                // The write and its retries are over after about 1.5 s; the step holds 5 s.
                Thread.Sleep(2500);
                // Rows are counted after the failed write, and the count must grow within the next
                // second while the step's 5 s still runs.
                int stored = WSDatabaseContol.GetDataHistoryByTime("program", start, DateTime.Now.AddMinutes(1), false, false).Rows.Count;
                Thread.Sleep(1000);
                // The program thread is still inside its 5 s step.
                Assert.True(device.AutoControlThread.IsAlive);
                Assert.True(WSDatabaseContol.GetDataHistoryByTime("program", start, DateTime.Now.AddMinutes(1), false, false).Rows.Count > stored,
                    "polling stopped during the step");
            }
            finally { PowerSupplyLine.Finish(device); }
        }
    }
}
