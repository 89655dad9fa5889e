/*
 * Main window that finds the configured power-supply devices, starts them on request and shows
 * their live readings. Load reads the app and port settings from XML, builds one device-control
 * object per configured port and lists it. Double-clicking a device either starts it (power check,
 * initialization, collection, program run) or stops it. Starting also launches a single background
 * thread that polls the current device about every 50 ms. Each pass the thread refreshes the
 * meters, labels and program-step grid, reloads recent history rows into a shared DataTable and
 * redraws the chart, marshalling all UI work through Invoke. The current device is the one named
 * by indexMName, which the selection and click handlers change while the thread reads it. Static
 * fields expose this form and some of its controls to other forms once Load has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
namespace tellaRio
{
    public partial class CollectForm : Form
    {
        /// <summary>
        /// Serial port settings file, under the setting folder of the application base directory;
        /// Load reads it into ModBusComInfoList.
        /// </summary>
        public static String comSetXMLFileName = AppDomain.CurrentDomain.BaseDirectory + "setting\\WSComSet.XML";
        public static String appSetXMLFileName = AppDomain.CurrentDomain.BaseDirectory + "setting\\appSet.XML";
        public static String AutoControlXMLFileName = AppDomain.CurrentDomain.BaseDirectory + "setting\\AutoControlValue.XML";
        /// <summary>
        /// Placeholder until Load replaces it with the object read from appSetXMLFileName.
        /// </summary>
        public static AppInfo AppSetInfo = new AppInfo();
        /// <summary>
        /// One entry per configured device. An empty list makes Load offer the port settings dialog
        /// instead of building the device list.
        /// </summary>
        public static List<ModBusComInfo> ModBusComInfoList = new List<ModBusComInfo>();
        public static DateTime appStartTime = DateTime.Now;
        /// <summary>
        /// These four statics are assigned at the start of Load and stay null until then.
        /// </summary>
        public static Label PMaddr_label;
        public static CollectForm PMainForm;
        public static ListView Pdevice_listView;
        public static DataGridView PAutoCtl_dataGridView;
        /// <summary>
        /// Shared polling thread. Both start paths create it only while it is null, so at most one
        /// runs, and nothing shown sets it back to null.
        /// </summary>
        static Thread GetLateInfoThead = null;
        /// <summary>
        /// Both delegates let a method re-invoke itself on the UI thread when called from the
        /// polling thread.
        /// </summary>
        delegate void setSationChart(CollectForm myMainForm);
        delegate void setSationTextInfo(WSDeviceContral nWSDevice);          //执行单片机实时数据的读取
        /// <summary>
        /// Name of the current device, as shown in the list. The polling thread looks it up on
        /// every pass, so changing it switches which device the meters and chart follow.
        /// </summary>
        public String indexMName;
        /// <summary>
        /// Loop condition of Thread_GetLateData; FormClosing sets it to stop the loop.
        /// </summary>
        bool GLIThreadStop;
        /// <summary>
        /// Created in Load around VCP_chart; every axis and series change goes through it.
        /// </summary>
        static ChartStyle collectChartStyle; //图表显示类        
        /// <summary>
        /// Grid font captured at the end of Load, used to restore the previous program step's row.
        /// It stays null when Load returns early.
        /// </summary>
        private Font lastDataViewFont;
        // The active program step's font, made once: an empty family name makes it fall back to
        // the default family at 12 pt bold.
        private Font stepFont = new Font("", 12, FontStyle.Bold);

        public CollectForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// True lets closing shut the program down; false makes FormClosing hide the window
        /// instead.
        /// </summary>
        public bool CanClose = true;
        /// <summary>
        /// Written by the polling thread through GetDataHistoryByDeviceName and read by
        /// showChartData on the UI thread; the Invoke in between keeps the two steps in order.
        /// </summary>
        System.Data.DataTable CollectDatasDataTable = new System.Data.DataTable();
        /// <summary>
        /// Runs on GetLateInfoThead. The argument is the boxed row count (ChartShowCount, or 50
        /// when that is zero), parsed again on every pass.
        /// </summary>
        private void Thread_GetLateData(Object ntotolDataCount)
        {
            while (!GLIThreadStop)
            {
                // Looked up inside the loop so a new indexMName takes effect on the next pass.
                WSDeviceContral nWSDevice = DeviceControlThreadList.getDeviceByName(indexMName);
                int ntotal = int.Parse(ntotolDataCount.ToString());
                Thread.Sleep(50);
                // Meter update first, then the history reload, then the chart; each UI step blocks
                // this thread until the UI thread finishes it.
                setSationReal(nWSDevice);
                // Loads at most ntotal rows recorded since the device's ThreadStartTime into the
                // shared table.
                WSDatabaseContol.GetDataHistoryByDeviceName(nWSDevice.ThreadStartTime, indexMName, ntotal, CollectDatasDataTable);
                selectLastCollectDatas(this);
            }
        }

        private void setSationReal(WSDeviceContral nWSDevice)//设置实时数据
        {
            // Off the UI thread this falls to the else branch, which calls itself again through a
            // synchronous Invoke.
            if (!this.InvokeRequired)
            {
                String formatstr = "";
                // The format has ShowBit+1 characters, with the point at index DightCount unless
                // that is the last index. Example: rVoltage 12.34 with ShowBit 4 gives DightCount
                // 2 and "00.00"; 123.4 with ShowBit 3 gives "0000", with no point.
                int DightCount = ((int)nWSDevice.rVoltage).ToString().Length;
                for (Int16 i = 0; i <= nWSDevice.ShowBit; i++)//设置数字位数及小数显示位置
                {
                    if (i == DightCount && i != nWSDevice.ShowBit)
                    {
                        formatstr += ".";
                    }
                    else
                    {
                        formatstr += "0";
                    }
                }
                V_lbDigitalMeter.Format = formatstr;
                V_lbDigitalMeter.Value = nWSDevice.rVoltage;

                formatstr = "";
                // Same width and point rule as for voltage, driven by the integer digits of the
                // current.
                DightCount = ((int)nWSDevice.rCurrent).ToString().Length;
                for (Int16 i = 0; i <= nWSDevice.ShowBit; i++)//设置数字位数及小数显示位置
                {
                    if (i == DightCount && i != nWSDevice.ShowBit)
                    {
                        formatstr += ".";
                    }
                    else
                    {
                        formatstr += "0";
                    }
                }
                A_lbDigitalMeter.Format = formatstr;
                A_lbDigitalMeter.Value = nWSDevice.rCurrent;

                formatstr = "";
                // Same rule again for power.
                DightCount = ((int)nWSDevice.rPower).ToString().Length;
                for (Int16 i = 0; i <= nWSDevice.ShowBit; i++)//设置数字位数及小数显示位置
                {
                    if (i == DightCount && i != nWSDevice.ShowBit)
                    {
                        formatstr += ".";
                    }
                    else
                    {
                        formatstr += "0";
                    }
                }
                W_lbDigitalMeter.Format = formatstr;
                W_lbDigitalMeter.Value = nWSDevice.rPower;
                // Logs the chosen voltage format and raw value on every pass.
                WriteComWsLog.WriteWslogs(V_lbDigitalMeter.Format + "  " + nWSDevice.rVoltage.ToString());
                Vp_label.Text = nWSDevice.rOVPVoltage.ToString();
                Ap_label.Text = nWSDevice.rOCPCurrent.ToString();
                Wp_label.Text = nWSDevice.rOPPower.ToString();
                ex_label.Text = nWSDevice.WsAutoControlList.indexLoopCount.ToString();
                // Stays -1 when no program step is active, so the step label shows 0.
                Int32 mindex = -1;
                if (nWSDevice.WsAutoControlList.indexAutoContolValue != null)
                {
                    // Position of the active step in the program list, or -1 if it is not found
                    // there.
                    mindex = nWSDevice.WsAutoControlList.mAutoControlValueList.IndexOf(nWSDevice.WsAutoControlList.indexAutoContolValue);

                    // The countdown updates only while the loop count is below its target. The
                    // next step time is LastCollectTime plus ClTimeSpans ms, and Duration makes an
                    // overdue step count up instead of going negative. Example: ClTimeSpans 90000
                    // with the last step 30 s ago shows "0H1m0s0ms".
                    if (nWSDevice.WsAutoControlList.indexLoopCount != nWSDevice.WsAutoControlList.loopCount)
                    {
                        DateTime dt2 = nWSDevice.WsAutoControlList.LastCollectTime.AddMilliseconds(nWSDevice.WsAutoControlList.indexAutoContolValue.ClTimeSpans);
                        TimeSpan ts = dt2.Subtract(System.DateTime.Now).Duration();
                        NextIndexSpan_label.Text = ((int)ts.TotalHours).ToString() + "H" + ts.Minutes.ToString() + "m" + ts.Seconds.ToString() + "s" + ts.Milliseconds.ToString() + "ms";
                    }
                    // Row indices match the program list because SelectedIndexChanged binds the
                    // grid to that list.
                    if (mindex >= 0 && AutoCtl_dataGridView.Rows.Count > 0)
                    {
                        AutoCtl_dataGridView.Rows[mindex].DefaultCellStyle.Font = stepFont;
                        // Setting CurrentCell selects the whole row in FullRowSelect mode, so
                        // SelectedRows[0] is the active step row on the next line.
                        AutoCtl_dataGridView.CurrentCell = AutoCtl_dataGridView.Rows[mindex].Cells[0];
                        AutoCtl_dataGridView.SelectedRows[0].DefaultCellStyle.ForeColor = Color.Green;
                        // Only the previous row's font is restored, and step 0 wraps back to the
                        // last row. Example: with 5 steps and mindex 0, row 4 gets
                        // lastDataViewFont.
                        if (mindex == 0)
                        {
                            AutoCtl_dataGridView.Rows[AutoCtl_dataGridView.Rows.Count - 1].DefaultCellStyle.Font = lastDataViewFont;
                        }
                        else
                        {
                            AutoCtl_dataGridView.Rows[mindex - 1].DefaultCellStyle.Font = lastDataViewFont;
                        }
                    }
                }
                // Shown 1-based; 0 means no active step.
                Listindex_label.Text = (mindex + 1).ToString();
                MaxVoltage_label.Text = nWSDevice.MaxVoltage.ToString();
                MaxCurrent_label.Text = nWSDevice.MaxCurrent.ToString();
                MaxPower_label.Text = nWSDevice.MaxPower.ToString();
                device_label.Text = nWSDevice.ClassTitle + nWSDevice.ModelTitle;

            }
            else
            {
                setSationTextInfo d = new setSationTextInfo(setSationReal);
                this.Invoke(d, new object[] { nWSDevice });
            }
        }
        /// <summary>
        /// Returns 1.05 times the largest of the OCP current, OVP voltage and OP power limits.
        /// Example: 30 V, 5 A and 150 W give 157.5.
        /// </summary>
        private float GetScaleMaxY(WSDeviceContral nWSDevice)
        {
            Single nScaleMaxY;
            if (nWSDevice.rOCPCurrent > nWSDevice.rOVPVoltage)
            {
                nScaleMaxY = nWSDevice.rOCPCurrent;
            }
            else
            {
                nScaleMaxY = nWSDevice.rOVPVoltage;
            }
            if (nScaleMaxY < nWSDevice.rOPPower) nScaleMaxY = nWSDevice.rOPPower;
            nScaleMaxY = nScaleMaxY * 1.05f;
            return nScaleMaxY;
        }
        private void Vp_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        private void ComSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal, so the main window waits until port settings are closed.
            ComSetForm comSet = new ComSetForm();
            comSet.ShowDialog();
        }
        /// <summary>
        /// Starts every registered device, then picks the current device, sets the chart axes and
        /// starts the polling thread. Returns a text listing problems: a note when no ports are
        /// configured, plus one line per device that failed to initialize. It is empty when all
        /// went well.
        /// </summary>
        private String startAllDevicebyIndex(object sender)
        {
            String myInfo = "";
            if (ModBusComInfoList.Count == 0)
            {
                myInfo += "The device is not configured to start the sampling process";
            }
            foreach (WSDeviceContral myDevice in DeviceControlThreadList.MClientList)
            {
                // Devices already Initialized or Running skip initialization. A failed one is
                // named in the result and not started.
                if (myDevice.WSDeviceStat != DeviceStat.Initialized && myDevice.WSDeviceStat != DeviceStat.Running)
                {
                    myDevice.initialization();
                    if (myDevice.WSDeviceStat == DeviceStat.Initialized)
                    {
                        GetScaleMaxY(myDevice);
                    }
                    else
                    {
                        myInfo += myDevice.getMName() + "\n";
                        continue;
                    }
                }
                myDevice.StartCollect();
            }
            // The selected item wins. Otherwise the first list item becomes the current device;
            // with no device in the list there is nothing more to start.
            if (device_listView.SelectedItems.Count != 0)
            {
                indexMName = device_listView.SelectedItems[0].Text.Trim();
            }
            else if (device_listView.Items.Count != 0)
                indexMName = device_listView.Items[0].Text;
            else
                return myInfo;
            
                // The current device is the selected list item, or else the first item.
                WSDeviceContral nWSDevice = DeviceControlThreadList.getDeviceByName(indexMName);
                if (nWSDevice.WSDeviceStat == DeviceStat.Running)
                {
                    // Fixed scaling uses the three protection limits as axis maxima; a zero limit
                    // falls back to the parameterless overload.
                    if (AppSetInfo.ScaleValueType == "Fixed")
                    {
                        if (nWSDevice.rOVPVoltage == 0 || nWSDevice.rOCPCurrent == 0 || nWSDevice.rOPPower == 0)
                        {
                            collectChartStyle.SetSeriesType();
                        }
                        else
                        {
                            collectChartStyle.SetSeriesType(nWSDevice.rOVPVoltage, nWSDevice.rOCPCurrent, nWSDevice.rOPPower);
                        }
                    }
                    else
                    {
                        collectChartStyle.SetSeriesType();
                    }
                }
                // The series are cleared only when the thread is first created, so stale points
                // are not mixed with the new device's data.
                if (GetLateInfoThead == null)
                {
                    GetLateInfoThead = new Thread(new ParameterizedThreadStart(Thread_GetLateData));
                    VCP_chart.Series["V_Series"].Points.Clear();
                    VCP_chart.Series["A_Series"].Points.Clear();
                    VCP_chart.Series["W_Series"].Points.Clear();
                    // A ChartShowCount of 0 means the default window of 50 rows.
                    if (AppSetInfo.ChartShowCount != 0)
                    {
                        GetLateInfoThead.Start(AppSetInfo.ChartShowCount);
                    }
                    else
                    {
                        GetLateInfoThead.Start(50);
                    }
                }                                           
            return myInfo;
        }
        
        private void lbButton1_Click(object sender, EventArgs e)
        {

        }

        //begin dataResult显示数据项目
        private void selectLastCollectDatas(CollectForm myMainForm)
        {
            // Invoke is synchronous, so the polling thread waits until the chart has been redrawn.
            if (!this.InvokeRequired)
            {
                showChartData();
            }
            else
            {
                setSationChart d = new setSationChart(selectLastCollectDatas);
                this.Invoke(d, new Object[] { myMainForm });
            }
        }
        /// <summary>
        /// 显示图标
        /// </summary>
        private void showChartData()
        {
            // An empty history table leaves the chart and the list icons unchanged.
            if (CollectDatasDataTable.Rows.Count == 0) { return; }
            collectChartStyle.setViewDataForDataTable(CollectDatasDataTable);

            ListViewItem lv;
            foreach (WSDeviceContral myClient in DeviceControlThreadList.MClientList)
            {
                if (myClient != null)
                {
                    if (myClient.WSDeviceStat == DeviceStat.Running)
                    {
                        // Image index 1 marks a running device and 0 any other state; items are
                        // matched by the device name.
                        lv = device_listView.FindItemWithText(myClient.getMName(), false, 0, false);
                        lv.ImageIndex = 1;
                    }
                    else
                    {
                        lv = device_listView.FindItemWithText(myClient.getMName(), false, 0, false);
                        lv.ImageIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 将设备添加进 listView
        /// </summary>
        private void GetAllDeviceToList()
        {
            // Builds one device object per port entry in list order, loads its program steps from
            // the auto-control XML by device name and registers it. It then adds a list item with
            // image 0.
            String myComName;
            MutexSerialPort mPort;
            WSDeviceContral nWSDevice;
            ListViewItem devlistViewItem;
            foreach (ModBusComInfo portInfo in ModBusComInfoList)
            {
                myComName = portInfo.PortName;
                // The port object is obtained by port name rather than created per device.
                mPort = MutexSerialPort.GetAndCreatePortByName(myComName);
                nWSDevice = new WSDeviceContral(mPort, portInfo);
                nWSDevice.WsAutoControlList.getAutoControlFromXml(nWSDevice.getMName(),AutoControlXMLFileName);
                
                DeviceControlThreadList.Add(nWSDevice);
                devlistViewItem = new ListViewItem();
                devlistViewItem.Text = nWSDevice.getMName();
                devlistViewItem.ImageIndex = 0;
                device_listView.Items.Add(devlistViewItem);
                // Overwritten on every pass, so the label ends with the last device's address as
                // two hex digits, e.g. 10 shows as "0A".
                Maddr_label.Text = String.Format("{0:X2}", nWSDevice.Maddress);
            }
            // Load calls this only when ModBusComInfoList is non-empty, so Items[0] exists.
            indexMName = device_listView.Items[0].Text;
        }
        /// <summary>
        /// With CanClose set, this stops polling, releases the devices and lets the window close;
        /// otherwise it cancels the close and only hides the window.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CanClose)
            {
                GLIThreadStop = true;
                // One second lets the loop, which sleeps 50 ms per pass, see the stop flag; Abort
                // handles a thread still inside a pass.
                Thread.Sleep(1000);
                if (GetLateInfoThead != null)
                {
                    GetLateInfoThead.Abort();
                }
                e.Cancel = false;
                DeviceControlThreadList.RemoverAll();
                // Left to its finalizer, the tray icon is removed after the window system has
                // shut down, and the exit fails.
                eT_notifyIcon.Dispose();
            }
            else
            {
                e.Cancel = true;
                Visible = false;
            }
        }
        private void DataManangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataMangerForm frmLoadData = new DataMangerForm();
            // Modeless, so it can stay open beside the main window.
            frmLoadData.Show();
        }
        private void BaseSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AppSetForm frmAppSet = new AppSetForm();
            frmAppSet.ShowDialog();
        }
        private void MName_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void setOvp_button_Click(object sender, EventArgs e)
        {
        }
        private void SaftySettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SafeValueForm safevalueForm = new SafeValueForm();
            safevalueForm.ShowDialog();
        }
        private void HardwareModifyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ModifyDeviceAddrForm frmModifyHardrware = new ModifyDeviceAddrForm();
            frmModifyHardrware.ShowDialog();
        }
        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Goes through PMainForm.Close so MainForm_FormClosing decides between exiting and
            // hiding.
            PMainForm.Close();
        }
        /// <summary>
        /// Order matters here. The statics are published and the log path is set before anything
        /// else, settings are read before their values are used, and the chart helper is created
        /// before any handler can use it.
        /// </summary>
        private void CollectForm_Load(object sender, EventArgs e)
        {
            PMaddr_label=Maddr_label;
            PMainForm = this;
            Pdevice_listView = device_listView;
            PAutoCtl_dataGridView = AutoCtl_dataGridView;
            WriteComWsLog.LogPath = AppDomain.CurrentDomain.BaseDirectory + "log\\";
            AppSetInfo = AppInfo.readAppSettingFormXml(appSetXMLFileName);
            if (AppSetInfo.StartAutoDelData)
            {
                // Deletes history older than DayCount days; e.g. DayCount 30 removes every row
                // before now minus 30 days.
                WSDatabaseContol.DelDataHistoryByDateTime(DateTime.Now.AddDays(-(int)AppSetInfo.DayCount));
            }
            this.Text = AppSetInfo.Title;
            eT_notifyIcon.Icon = Icon;

            ModBusComInfoList = ModBusComInfo.readWSComSetting(comSetXMLFileName);
            collectChartStyle = new ChartStyle(VCP_chart); 
            if (ModBusComInfoList.Count == 0)
            {
                if (MessageBox.Show("Not set device and the com \u00A0parameters,setting or not", "The device parameters", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    ComSetForm myComSetForm = new ComSetForm();
                    // After the dialog this method does not call GetAllDeviceToList, so the device
                    // list stays empty for this Load.
                    myComSetForm.ShowDialog();
                }
                else
                {
                    // Declining setup returns before lastDataViewFont is captured.
                    return;
                }
            }
            else
            {
                GetAllDeviceToList();
            }
            // Captured after the device setup so setSationReal can restore rows to the grid's
            // default font.
            lastDataViewFont = AutoCtl_dataGridView.RowsDefaultCellStyle.Font;
        }

        /// <summary>
        /// Toggles the current device. A running device goes down the stop path. Any other device
        /// is initialized if needed, checked for power, powered on with consent, and then started:
        /// collection, start time, program run, chart axes and the shared polling thread.
        /// </summary>
        private void device_listView_DoubleClick(object sender, EventArgs e)
        {
            if (device_listView.SelectedItems.Count != 0)
            {
                indexMName = device_listView.SelectedItems[0].Text.Trim();
            }
            if (indexMName == "")
            {
                MessageBox.Show("The name can not be empty,please confirm and start again!");
                return;
            }
            WSDeviceContral nWSDevice = DeviceControlThreadList.getDeviceByName(indexMName);
            if (nWSDevice != null)
            {
                if (nWSDevice.WSDeviceStat != DeviceStat.Running && nWSDevice.WSDeviceStat != DeviceStat.Initialized)
                {
                    nWSDevice.initialization();
                }
                else if (nWSDevice.WSDeviceStat == DeviceStat.Running)
                {
                    // Stop path; the method returns here whether or not the user confirms.
                    if (MessageBox.Show("It is dectected that the device is automation control output,you want to stop it!?", "Device control", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        nWSDevice.TTStop = true;
                        nWSDevice.ifGetDeviceData = false;
                        // rDeviceStat is trusted only after getDevicePowerStat succeeds; 1 is
                        // treated as output on and 0 as output off.
                        if (nWSDevice.getDevicePowerStat() == DeviceCtlStat.Success && nWSDevice.rDeviceStat == 1) 
                        {
                            if (MessageBox.Show("It is dectected that the device is not shut down,do you want to shutdown the power!?It will cut off the output power if shutdown", "The device is not shutdown", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                nWSDevice.PowerOFF();
                            }
                            else
                            {
                                MessageBox.Show("You cancel the operation,you can shutdown the power  Manual.", "The device is not turn on", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        // UnKnown makes the next double-click initialize the device again.
                        nWSDevice.WSDeviceStat = DeviceStat.UnKnown;
                    }
                    return;
                }
                // Both branches below depend on getDevicePowerStat returning Success. Any other
                // result is reported as no mains power and aborts the start.
                if (nWSDevice.getDevicePowerStat() == DeviceCtlStat.Success) 
                {
                    if (nWSDevice.rDeviceStat == 0)
                    {
                        if (MessageBox.Show("The device is not turn on，Failure to reading data，Turn on ！？", "The device is not turn on", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            nWSDevice.PowerOn();
                        }
                        else
                        {
                            MessageBox.Show("You cancel the operation,if need to continue,please open the device and start!.", "The device is not turn on", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
                else 
                {
                   MessageBox.Show("It is dectected that the device is not have electric,the device can not sample the data,please open the power and then excute the operation", "The device have not electric", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                   return;
                }
                // Initialized is required here: an earlier failed initialization, or a state that
                // is neither Running nor Initialized, ends the start.
                if (nWSDevice.WSDeviceStat == DeviceStat.Initialized)
                {
                    GetScaleMaxY(nWSDevice);
                    Vp_label.Text = nWSDevice.rOVPVoltage.ToString();
                    Ap_label.Text = nWSDevice.rOCPCurrent.ToString();
                    Wp_label.Text = nWSDevice.rOPPower.ToString();
                }
                else
                {
                    MessageBox.Show(indexMName + "Fail to initialize\u00A0,pleaw check that the line is connected correcting,and the power is opened?");
                    return;
                }
                WriteComWsLog.WriteWslogs("Start to sampling ");
                nWSDevice.StartCollect();
                // Set right after StartCollect; the polling thread reads history from this time
                // on.
                nWSDevice.ThreadStartTime = System.DateTime.Now; //记录线程开始时间
                nWSDevice.StartAutoControl();
                
                // This path passes the limits without the zero check used in
                // startAllDevicebyIndex.
                if (AppSetInfo.ScaleValueType == "Fixed")
                {
                    collectChartStyle.SetSeriesType(nWSDevice.rOVPVoltage, nWSDevice.rOCPCurrent, nWSDevice.rOPPower);
                }
                else 
                {
                    collectChartStyle.SetSeriesType();
                }
                if (GetLateInfoThead == null)
                {
                    GetLateInfoThead = new Thread(new ParameterizedThreadStart(Thread_GetLateData));
                    if (AppSetInfo.ChartShowCount != 0)
                    {
                        GetLateInfoThead.Start(AppSetInfo.ChartShowCount);
                    }
                    else
                    {
                        GetLateInfoThead.Start(50);
                    }
                }
            }
        }

        private void AutoControlSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AutoControlSetForm frmAutoControl = new AutoControlSetForm();
            frmAutoControl.ShowDialog();
        }

        /// <summary>
        /// Switches the current device to the selection and shows its limits, maxima, title,
        /// program steps and chart axes. With no selection, indexMName keeps its previous value.
        /// </summary>
        private void device_listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (device_listView.SelectedItems.Count != 0)
            {
                indexMName = device_listView.SelectedItems[0].Text.Trim();
            }
            WSDeviceContral nWSDevice = DeviceControlThreadList.getDeviceByName(indexMName);
            if (nWSDevice != null)
            {

                Vp_label.Text = nWSDevice.rOVPVoltage.ToString();
                Ap_label.Text = nWSDevice.rOCPCurrent.ToString();
                Wp_label.Text = nWSDevice.rOPPower.ToString();
                MaxVoltage_label.Text = nWSDevice.MaxVoltage.ToString();
                MaxCurrent_label.Text = nWSDevice.MaxCurrent.ToString();
                MaxPower_label.Text = nWSDevice.MaxPower.ToString();
                device_label.Text = nWSDevice.ClassTitle + nWSDevice.ModelTitle;
                // Binding row i to mAutoControlValueList[i] is what lets setSationReal highlight
                // steps by list index.
                AutoCtl_dataGridView.DataSource = nWSDevice.WsAutoControlList.mAutoControlValueList;
                // Always uses the limits here, whatever ScaleValueType is.
                collectChartStyle.SetSeriesType(nWSDevice.rOVPVoltage, nWSDevice.rOCPCurrent, nWSDevice.rOPPower);
            }
        }

        private void notify_contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {

        }

        private void ShortcutButtonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShortCutKeySetForm shortCutKeyForm = new ShortCutKeySetForm();
            shortCutKeyForm.ShowDialog();
        }

        private void VCP_chart_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends a new output voltage to the selected device. The device is initialized first if
        /// needed, and only programmable devices are accepted. The value must parse as a float in
        /// the range 0 to MaxVoltage inclusive.
        /// </summary>
        private void SetVoltage_button_Click(object sender, EventArgs e)
        {
            if (device_listView.SelectedItems.Count != 0)
            {
                indexMName = device_listView.SelectedItems[0].Text.Trim();
            }
            if (String.IsNullOrEmpty(indexMName))
            {
                MessageBox.Show("The name can not empty,please confirm and start the device");
                return;
            }
            WSDeviceContral nWSDevice = DeviceControlThreadList.getDeviceByName(indexMName);
            // Tries to initialize a device that is neither Running nor Initialized; the next check
            // decides whether it worked.
            if (nWSDevice.WSDeviceStat != DeviceStat.Running && nWSDevice.WSDeviceStat != DeviceStat.Initialized)
            {
                nWSDevice.initialization();
            }
            if (nWSDevice.WSDeviceStat == DeviceStat.Running || nWSDevice.WSDeviceStat == DeviceStat.Initialized)
            {
                if (!nWSDevice.EnableProgram) 
                {
                    MessageBox.Show("Not programmable device,and it can’t control the voltage according to program!");
                    return;
                }
                float eVoltage = 0;
                // float.TryParse uses the current culture, so the decimal separator follows system
                // settings.
                if (!float.TryParse(Vp_textBox.Text.Trim(), out eVoltage))
                {
                    MessageBox.Show("please enter the numeric voltage！", "Data in wrong format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Vp_textBox.Focus();
                    return;
                }
                else
                {
                    if (eVoltage < 0)
                    {
                        MessageBox.Show("The voltage can not be negative!", "Data in wrong format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Vp_textBox.Focus();
                        return;
                    }
                    // Example: with MaxVoltage 30, "30" is accepted and "30.1" is refused.
                    if (eVoltage > nWSDevice.MaxVoltage)
                    {
                        MessageBox.Show("The voltage can’t over the deivce’s maxmum voltage!", "Data in wrong format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Vp_textBox.Focus();
                        return;
                    }
                }
                // The outcome is shown to the user; nothing else is updated here.
                if (nWSDevice.setDeviceVoltage(eVoltage) == DeviceCtlStat.Success)
                {
                    MessageBox.Show("Setting success!");
                }
                else
                {
                    MessageBox.Show("Setting failure!");
                }
            }
            else
            {
                MessageBox.Show("Fail to initialize\u00A0parameters as the com!Please check and test again!");
            }
        }

        /// <summary>
        /// Current counterpart of SetVoltage_button_Click. The value must be in the range 0 to
        /// MaxCurrent inclusive.
        /// </summary>
        private void SetCurrent_button_Click(object sender, EventArgs e)
        {
            if (device_listView.SelectedItems.Count != 0)
            {
                indexMName = device_listView.SelectedItems[0].Text.Trim();
            }
            if (String.IsNullOrEmpty(indexMName))
            {
                MessageBox.Show("The name can’t empty,please confirm and start again!");
                return;
            }
            WSDeviceContral nWSDevice = DeviceControlThreadList.getDeviceByName(indexMName);
            // Same initialize-then-recheck step as the voltage handler.
            if (nWSDevice.WSDeviceStat != DeviceStat.Running && nWSDevice.WSDeviceStat != DeviceStat.Initialized)
            {
                nWSDevice.initialization();
            }
            if (nWSDevice.WSDeviceStat == DeviceStat.Running || nWSDevice.WSDeviceStat == DeviceStat.Initialized)
            {
                if (!nWSDevice.EnableProgram)
                {
                    MessageBox.Show("Not programmable device,it can't control the voltage according to the program! ");
                    return;
                }
                float eCurrent = 0;
                if (!float.TryParse(Ap_textBox.Text.Trim(), out eCurrent))
                {
                    MessageBox.Show("Please enter the numeric current!", "Data in wrong format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Ap_textBox.Focus();
                    return;
                }
                else
                {
                    if (eCurrent < 0)
                    {
                        MessageBox.Show("The current can not be negative!", "Data in wrong format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Ap_textBox.Focus();
                        return;
                    }
                    // Example: with MaxCurrent 5, "5" is accepted and "5.01" is refused.
                    if (eCurrent > nWSDevice.MaxCurrent)
                    {
                        MessageBox.Show("The Current can’t over the deivce’s maxmum current", "Data in wrong format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Ap_textBox.Focus();
                        return;
                    }
                }
                if (nWSDevice.setDeviceCurrent(eCurrent) == DeviceCtlStat.Success)
                {
                    MessageBox.Show("Setting success!");
                }
                else
                {
                    MessageBox.Show("Setting failure!！");
                }
            }
            else 
            {
                MessageBox.Show("Fail to initialize\u00A0parameters as the COM!please check and test again");
            }
        }

        private void CollectDataAnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataChartaAnalysisForm frmCollectDataAn = new DataChartaAnalysisForm();
            // Modeless, like the data management window.
            frmCollectDataAn.Show();
        }
        //更改图标显示风格
        private void chart_contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {

        }
        private void ChartSystle_normal_Click(object sender, EventArgs e)
        {
            // Switches the chart to the CtStyle.VAW series mode through the chart helper.
            collectChartStyle.setChartSeriesMode(CtStyle.VAW);
        }
        private void ChartSystle_VA_Click(object sender, EventArgs e)
        {
            // Switches the chart to the CtStyle.VA series mode.
            collectChartStyle.setChartSeriesMode(CtStyle.VA);
        }

        private void ShowMainFormToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Restores the window from minimized and raises it; Visible is not changed.
            WindowState = FormWindowState.Normal;
            this.BringToFront();
        }

        //修改图表风格
        private void WidelyCurveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Width 2, then the series are reapplied with the parameterless overload.
            collectChartStyle.SeriesBorderWith = 2;
            collectChartStyle.SetSeriesType();
        }

        private void ThinCurveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Width 1, reapplied the same way as the wide curve.
            collectChartStyle.SeriesBorderWith = 1;
            collectChartStyle.SetSeriesType();
        }
        //end
        private void OutPCollectDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportCSVForm frmOutPcollectData = new ExportCSVForm();
            // Modal export dialog; the main window waits until it closes.
            frmOutPcollectData.ShowDialog();
        }
    }
}
