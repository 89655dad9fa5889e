namespace tellaRio
{
    partial class CollectForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectForm));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919D, 2D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919.0625D, 1D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint3 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919.125D, 4D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint4 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919.145833333336D, 6D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint5 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919.166666666664D, 2D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint6 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919.1875D, 7D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint7 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919.208333333336D, 12D);
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint8 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint9 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919.020833333336D, 1D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint10 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919.041666666664D, 4D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint11 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919.0625D, 5D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint12 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919.083333333336D, 6D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint13 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919.125D, 2D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint14 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919.145833333336D, 7D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint15 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919.208333333336D, 1D);
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint16 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919D, 10D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint17 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919.020833333336D, 20D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint18 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919.041666666664D, 50D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint19 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919.083333333336D, 150D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint20 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919.104166666664D, 100D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint21 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919.125D, 50D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint22 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919.166666666664D, 30D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint23 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919.1875D, 10D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint24 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(42919.208333333336D, 20D);
            this.main_splitContainer = new System.Windows.Forms.SplitContainer();
            this.left_splitContainer = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SetCurrent_button = new System.Windows.Forms.Button();
            this.SetVoltage_button = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Ap_textBox = new System.Windows.Forms.TextBox();
            this.W_lbDigitalMeter = new LBSoft.IndustrialCtrls.Meters.LBDigitalMeter();
            this.A_lbDigitalMeter = new LBSoft.IndustrialCtrls.Meters.LBDigitalMeter();
            this.Vp_textBox = new System.Windows.Forms.TextBox();
            this.V_lbDigitalMeter = new LBSoft.IndustrialCtrls.Meters.LBDigitalMeter();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.AutoCtl_dataGridView = new System.Windows.Forms.DataGridView();
            this.device_listView = new System.Windows.Forms.ListView();
            this.Device_imageList = new System.Windows.Forms.ImageList(this.components);
            this.Right_splitContainer = new System.Windows.Forms.SplitContainer();
            this.Wp_label = new System.Windows.Forms.Label();
            this.Ap_label = new System.Windows.Forms.Label();
            this.Vp_label = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.Listindex_label = new System.Windows.Forms.Label();
            this.NextIndexSpan_label = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.ex_label = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.MaxPower_label = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.MaxCurrent_label = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.MaxVoltage_label = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.device_label = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.Maddr_label = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.VCP_chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.Chart_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ChartSystle_normal = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartSystle_VA = new System.Windows.Forms.ToolStripMenuItem();
            this.WidelyCurvedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ThinCurveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.eT_notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.notify_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ShowMainFormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.basicSetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SamplingPortSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.SafetyValuesSetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeviceAddressModificationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.SamplingDataAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SamplingDataManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSamplingDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.AutomationSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ShortcutButtonSetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClPower = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClTimeSpans = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClErrorDis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClTimeAjust = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClEnble = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.main_splitContainer)).BeginInit();
            this.main_splitContainer.Panel1.SuspendLayout();
            this.main_splitContainer.Panel2.SuspendLayout();
            this.main_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.left_splitContainer)).BeginInit();
            this.left_splitContainer.Panel1.SuspendLayout();
            this.left_splitContainer.Panel2.SuspendLayout();
            this.left_splitContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AutoCtl_dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Right_splitContainer)).BeginInit();
            this.Right_splitContainer.Panel1.SuspendLayout();
            this.Right_splitContainer.Panel2.SuspendLayout();
            this.Right_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VCP_chart)).BeginInit();
            this.Chart_ContextMenuStrip.SuspendLayout();
            this.notify_contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // main_splitContainer
            // 
            this.main_splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.main_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.main_splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.main_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.main_splitContainer.Name = "main_splitContainer";
            this.main_splitContainer.Panel1.Controls.Add(this.left_splitContainer);
            this.main_splitContainer.Panel2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.main_splitContainer.Panel2.Controls.Add(this.Right_splitContainer);
            this.main_splitContainer.Panel2.Controls.Add(this.label8);
            this.main_splitContainer.Panel2.Controls.Add(this.label9);
            this.main_splitContainer.Panel2.Controls.Add(this.label4);
            this.main_splitContainer.Size = new System.Drawing.Size(1042, 740);
            this.main_splitContainer.SplitterDistance = 452;
            this.main_splitContainer.TabIndex = 0;
            // 
            // left_splitContainer
            // 
            this.left_splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.left_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.left_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.left_splitContainer.Name = "left_splitContainer";
            this.left_splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.left_splitContainer.Panel1.BackColor = System.Drawing.Color.Moccasin;
            this.left_splitContainer.Panel1.Controls.Add(this.panel1);
            this.left_splitContainer.Panel2.Controls.Add(this.AutoCtl_dataGridView);
            this.left_splitContainer.Panel2.Controls.Add(this.device_listView);
            this.left_splitContainer.Size = new System.Drawing.Size(452, 740);
            this.left_splitContainer.SplitterDistance = 277;
            this.left_splitContainer.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.BurlyWood;
            this.panel1.Controls.Add(this.SetCurrent_button);
            this.panel1.Controls.Add(this.SetVoltage_button);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.Ap_textBox);
            this.panel1.Controls.Add(this.W_lbDigitalMeter);
            this.panel1.Controls.Add(this.A_lbDigitalMeter);
            this.panel1.Controls.Add(this.Vp_textBox);
            this.panel1.Controls.Add(this.V_lbDigitalMeter);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(450, 275);
            this.panel1.TabIndex = 2;
            // 
            // SetCurrent_button
            // 
            this.SetCurrent_button.Location = new System.Drawing.Point(352, 165);
            this.SetCurrent_button.Name = "SetCurrent_button";
            this.SetCurrent_button.Size = new System.Drawing.Size(62, 23);
            this.SetCurrent_button.TabIndex = 14;
            this.SetCurrent_button.Text = "Seting";
            this.SetCurrent_button.UseVisualStyleBackColor = true;
            this.SetCurrent_button.Click += new System.EventHandler(this.SetCurrent_button_Click);
            // 
            // SetVoltage_button
            // 
            this.SetVoltage_button.Location = new System.Drawing.Point(352, 73);
            this.SetVoltage_button.Name = "SetVoltage_button";
            this.SetVoltage_button.Size = new System.Drawing.Size(62, 23);
            this.SetVoltage_button.TabIndex = 13;
            this.SetVoltage_button.Text = "Seting";
            this.SetVoltage_button.UseVisualStyleBackColor = true;
            this.SetVoltage_button.Click += new System.EventHandler(this.SetVoltage_button_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 42F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label3.Location = new System.Drawing.Point(227, 198);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 56);
            this.label3.TabIndex = 12;
            this.label3.Text = "W";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 42F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label2.Location = new System.Drawing.Point(227, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 56);
            this.label2.TabIndex = 11;
            this.label2.Text = "A";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 42F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label1.Location = new System.Drawing.Point(227, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 56);
            this.label1.TabIndex = 10;
            this.label1.Text = "V";
            // 
            // Ap_textBox
            // 
            this.Ap_textBox.Location = new System.Drawing.Point(296, 128);
            this.Ap_textBox.Name = "Ap_textBox";
            this.Ap_textBox.Size = new System.Drawing.Size(99, 21);
            this.Ap_textBox.TabIndex = 4;
            this.Ap_textBox.Text = "0";
            // 
            // W_lbDigitalMeter
            // 
            this.W_lbDigitalMeter.BackColor = System.Drawing.Color.Black;
            this.W_lbDigitalMeter.ForeColor = System.Drawing.Color.Red;
            this.W_lbDigitalMeter.Format = "000";
            this.W_lbDigitalMeter.Location = new System.Drawing.Point(12, 175);
            this.W_lbDigitalMeter.Name = "W_lbDigitalMeter";
            this.W_lbDigitalMeter.Renderer = null;
            this.W_lbDigitalMeter.Signed = false;
            this.W_lbDigitalMeter.Size = new System.Drawing.Size(210, 79);
            this.W_lbDigitalMeter.TabIndex = 9;
            this.W_lbDigitalMeter.Value = 0D;
            // 
            // A_lbDigitalMeter
            // 
            this.A_lbDigitalMeter.BackColor = System.Drawing.Color.Black;
            this.A_lbDigitalMeter.ForeColor = System.Drawing.Color.Red;
            this.A_lbDigitalMeter.Format = "00.0";
            this.A_lbDigitalMeter.Location = new System.Drawing.Point(12, 93);
            this.A_lbDigitalMeter.Name = "A_lbDigitalMeter";
            this.A_lbDigitalMeter.Renderer = null;
            this.A_lbDigitalMeter.Signed = false;
            this.A_lbDigitalMeter.Size = new System.Drawing.Size(210, 75);
            this.A_lbDigitalMeter.TabIndex = 8;
            this.A_lbDigitalMeter.Value = 0D;
            // 
            // Vp_textBox
            // 
            this.Vp_textBox.Location = new System.Drawing.Point(296, 45);
            this.Vp_textBox.Name = "Vp_textBox";
            this.Vp_textBox.Size = new System.Drawing.Size(99, 21);
            this.Vp_textBox.TabIndex = 3;
            this.Vp_textBox.Text = "0";
            this.Vp_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Vp_textBox_KeyPress);
            // 
            // V_lbDigitalMeter
            // 
            this.V_lbDigitalMeter.BackColor = System.Drawing.Color.Black;
            this.V_lbDigitalMeter.ForeColor = System.Drawing.Color.Red;
            this.V_lbDigitalMeter.Format = "000";
            this.V_lbDigitalMeter.Location = new System.Drawing.Point(11, 11);
            this.V_lbDigitalMeter.Name = "V_lbDigitalMeter";
            this.V_lbDigitalMeter.Renderer = null;
            this.V_lbDigitalMeter.Signed = false;
            this.V_lbDigitalMeter.Size = new System.Drawing.Size(211, 76);
            this.V_lbDigitalMeter.TabIndex = 7;
            this.V_lbDigitalMeter.Value = 0D;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(294, 103);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "Current(A)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(294, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "Voltage(V）";
            // 
            // AutoCtl_dataGridView
            // 
            this.AutoCtl_dataGridView.AllowUserToAddRows = false;
            this.AutoCtl_dataGridView.AllowUserToDeleteRows = false;
            this.AutoCtl_dataGridView.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.AutoCtl_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AutoCtl_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClMode,
            this.ClVoltage,
            this.ClCurrent,
            this.ClPower,
            this.ClTimeSpans,
            this.ClErrorDis,
            this.ClTimeAjust,
            this.ClEnble});
            this.AutoCtl_dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AutoCtl_dataGridView.Location = new System.Drawing.Point(0, 126);
            this.AutoCtl_dataGridView.MultiSelect = false;
            this.AutoCtl_dataGridView.Name = "AutoCtl_dataGridView";
            this.AutoCtl_dataGridView.ReadOnly = true;
            this.AutoCtl_dataGridView.RowHeadersWidth = 30;
            this.AutoCtl_dataGridView.RowTemplate.Height = 23;
            this.AutoCtl_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.AutoCtl_dataGridView.Size = new System.Drawing.Size(450, 331);
            this.AutoCtl_dataGridView.TabIndex = 15;
            // 
            // device_listView
            // 
            this.device_listView.Dock = System.Windows.Forms.DockStyle.Top;
            this.device_listView.HideSelection = false;
            this.device_listView.LargeImageList = this.Device_imageList;
            this.device_listView.Location = new System.Drawing.Point(0, 0);
            this.device_listView.Name = "device_listView";
            this.device_listView.Size = new System.Drawing.Size(450, 126);
            this.device_listView.SmallImageList = this.Device_imageList;
            this.device_listView.TabIndex = 14;
            this.device_listView.UseCompatibleStateImageBehavior = false;
            this.device_listView.SelectedIndexChanged += new System.EventHandler(this.device_listView_SelectedIndexChanged);
            this.device_listView.DoubleClick += new System.EventHandler(this.device_listView_DoubleClick);
            // 
            // Device_imageList
            // 
            this.Device_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Device_imageList.ImageStream")));
            this.Device_imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.Device_imageList.Images.SetKeyName(0, "descontact_48.png");
            this.Device_imageList.Images.SetKeyName(1, "contact_48.png");
            this.Device_imageList.Images.SetKeyName(2, "error_48.png");
            // 
            // Right_splitContainer
            // 
            this.Right_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Right_splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.Right_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.Right_splitContainer.Name = "Right_splitContainer";
            this.Right_splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.Right_splitContainer.Panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Right_splitContainer.Panel1.Controls.Add(this.Wp_label);
            this.Right_splitContainer.Panel1.Controls.Add(this.Ap_label);
            this.Right_splitContainer.Panel1.Controls.Add(this.Vp_label);
            this.Right_splitContainer.Panel1.Controls.Add(this.label15);
            this.Right_splitContainer.Panel1.Controls.Add(this.label13);
            this.Right_splitContainer.Panel1.Controls.Add(this.label7);
            this.Right_splitContainer.Panel1.Controls.Add(this.Listindex_label);
            this.Right_splitContainer.Panel1.Controls.Add(this.NextIndexSpan_label);
            this.Right_splitContainer.Panel1.Controls.Add(this.label21);
            this.Right_splitContainer.Panel1.Controls.Add(this.label20);
            this.Right_splitContainer.Panel1.Controls.Add(this.ex_label);
            this.Right_splitContainer.Panel1.Controls.Add(this.label18);
            this.Right_splitContainer.Panel1.Controls.Add(this.MaxPower_label);
            this.Right_splitContainer.Panel1.Controls.Add(this.label16);
            this.Right_splitContainer.Panel1.Controls.Add(this.MaxCurrent_label);
            this.Right_splitContainer.Panel1.Controls.Add(this.label14);
            this.Right_splitContainer.Panel1.Controls.Add(this.MaxVoltage_label);
            this.Right_splitContainer.Panel1.Controls.Add(this.label12);
            this.Right_splitContainer.Panel1.Controls.Add(this.device_label);
            this.Right_splitContainer.Panel1.Controls.Add(this.label11);
            this.Right_splitContainer.Panel1.Controls.Add(this.Maddr_label);
            this.Right_splitContainer.Panel1.Controls.Add(this.label10);
            this.Right_splitContainer.Panel2.Controls.Add(this.VCP_chart);
            this.Right_splitContainer.Size = new System.Drawing.Size(584, 738);
            this.Right_splitContainer.SplitterDistance = 106;
            this.Right_splitContainer.TabIndex = 12;
            // 
            // Wp_label
            // 
            this.Wp_label.AutoSize = true;
            this.Wp_label.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Wp_label.Location = new System.Drawing.Point(528, 61);
            this.Wp_label.Name = "Wp_label";
            this.Wp_label.Size = new System.Drawing.Size(15, 14);
            this.Wp_label.TabIndex = 22;
            this.Wp_label.Text = "0";
            // 
            // Ap_label
            // 
            this.Ap_label.AutoSize = true;
            this.Ap_label.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Ap_label.Location = new System.Drawing.Point(343, 60);
            this.Ap_label.Name = "Ap_label";
            this.Ap_label.Size = new System.Drawing.Size(15, 14);
            this.Ap_label.TabIndex = 21;
            this.Ap_label.Text = "0";
            // 
            // Vp_label
            // 
            this.Vp_label.AutoSize = true;
            this.Vp_label.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Vp_label.Location = new System.Drawing.Point(141, 63);
            this.Vp_label.Name = "Vp_label";
            this.Vp_label.Size = new System.Drawing.Size(15, 14);
            this.Vp_label.TabIndex = 20;
            this.Vp_label.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(390, 60);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(87, 14);
            this.label15.TabIndex = 19;
            this.label15.Text = "Overpower:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(205, 61);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(103, 14);
            this.label13.TabIndex = 18;
            this.label13.Text = "Overcurrent:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(9, 61);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(103, 14);
            this.label7.TabIndex = 17;
            this.label7.Text = "Overvoltage:";
            // 
            // Listindex_label
            // 
            this.Listindex_label.AutoSize = true;
            this.Listindex_label.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Listindex_label.Location = new System.Drawing.Point(344, 82);
            this.Listindex_label.Name = "Listindex_label";
            this.Listindex_label.Size = new System.Drawing.Size(15, 14);
            this.Listindex_label.TabIndex = 16;
            this.Listindex_label.Text = "0";
            // 
            // NextIndexSpan_label
            // 
            this.NextIndexSpan_label.AutoSize = true;
            this.NextIndexSpan_label.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.NextIndexSpan_label.Location = new System.Drawing.Point(527, 82);
            this.NextIndexSpan_label.Name = "NextIndexSpan_label";
            this.NextIndexSpan_label.Size = new System.Drawing.Size(15, 14);
            this.NextIndexSpan_label.TabIndex = 15;
            this.NextIndexSpan_label.Text = "0";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.Location = new System.Drawing.Point(390, 82);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(119, 14);
            this.label21.TabIndex = 14;
            this.label21.Text = "TimeToTheNext:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new System.Drawing.Point(206, 82);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(127, 14);
            this.label20.TabIndex = 13;
            this.label20.Text = "ExecutedToList:";
            // 
            // ex_label
            // 
            this.ex_label.AutoSize = true;
            this.ex_label.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ex_label.Location = new System.Drawing.Point(170, 82);
            this.ex_label.Name = "ex_label";
            this.ex_label.Size = new System.Drawing.Size(15, 14);
            this.ex_label.TabIndex = 12;
            this.ex_label.Text = "0";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(7, 82);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(159, 14);
            this.label18.TabIndex = 11;
            this.label18.Text = "NumbersOfExecution:";
            // 
            // MaxPower_label
            // 
            this.MaxPower_label.AutoSize = true;
            this.MaxPower_label.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaxPower_label.Location = new System.Drawing.Point(528, 37);
            this.MaxPower_label.Name = "MaxPower_label";
            this.MaxPower_label.Size = new System.Drawing.Size(15, 14);
            this.MaxPower_label.TabIndex = 10;
            this.MaxPower_label.Text = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(392, 37);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(127, 14);
            this.label16.TabIndex = 9;
            this.label16.Text = "Maximum  power:";
            // 
            // MaxCurrent_label
            // 
            this.MaxCurrent_label.AutoSize = true;
            this.MaxCurrent_label.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaxCurrent_label.Location = new System.Drawing.Point(345, 37);
            this.MaxCurrent_label.Name = "MaxCurrent_label";
            this.MaxCurrent_label.Size = new System.Drawing.Size(15, 14);
            this.MaxCurrent_label.TabIndex = 8;
            this.MaxCurrent_label.Text = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(206, 37);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(135, 14);
            this.label14.TabIndex = 7;
            this.label14.Text = "Maximum current:";
            // 
            // MaxVoltage_label
            // 
            this.MaxVoltage_label.AutoSize = true;
            this.MaxVoltage_label.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaxVoltage_label.Location = new System.Drawing.Point(141, 37);
            this.MaxVoltage_label.Name = "MaxVoltage_label";
            this.MaxVoltage_label.Size = new System.Drawing.Size(15, 14);
            this.MaxVoltage_label.TabIndex = 6;
            this.MaxVoltage_label.Text = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(7, 37);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(135, 14);
            this.label12.TabIndex = 5;
            this.label12.Text = "Maximum voltage:";
            // 
            // device_label
            // 
            this.device_label.AutoSize = true;
            this.device_label.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.device_label.Location = new System.Drawing.Point(354, 10);
            this.device_label.Name = "device_label";
            this.device_label.Size = new System.Drawing.Size(23, 14);
            this.device_label.TabIndex = 4;
            this.device_label.Text = "  ";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(203, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(159, 14);
            this.label11.TabIndex = 3;
            this.label11.Text = "Device Description:";
            // 
            // Maddr_label
            // 
            this.Maddr_label.AutoSize = true;
            this.Maddr_label.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Maddr_label.Location = new System.Drawing.Point(141, 10);
            this.Maddr_label.Name = "Maddr_label";
            this.Maddr_label.Size = new System.Drawing.Size(23, 14);
            this.Maddr_label.TabIndex = 2;
            this.Maddr_label.Text = "01";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(7, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(127, 14);
            this.label10.TabIndex = 1;
            this.label10.Text = "Device address:";
            // 
            // VCP_chart
            // 
            this.VCP_chart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.VCP_chart.BackImageTransparentColor = System.Drawing.Color.White;
            this.VCP_chart.BackSecondaryColor = System.Drawing.Color.LightGray;
            this.VCP_chart.BorderlineColor = System.Drawing.Color.Transparent;
            chartArea1.BackColor = System.Drawing.Color.SandyBrown;
            chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea1.BackSecondaryColor = System.Drawing.Color.Turquoise;
            chartArea1.Name = "ChartArea1";
            chartArea1.ShadowColor = System.Drawing.Color.White;
            chartArea2.BackColor = System.Drawing.Color.GreenYellow;
            chartArea2.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea2.Name = "ChartArea2";
            chartArea3.BackColor = System.Drawing.Color.Orange;
            chartArea3.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea3.Name = "ChartArea3";
            this.VCP_chart.ChartAreas.Add(chartArea1);
            this.VCP_chart.ChartAreas.Add(chartArea2);
            this.VCP_chart.ChartAreas.Add(chartArea3);
            this.VCP_chart.ContextMenuStrip = this.Chart_ContextMenuStrip;
            this.VCP_chart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Name = "Legend1";
            this.VCP_chart.Legends.Add(legend1);
            this.VCP_chart.Location = new System.Drawing.Point(0, 0);
            this.VCP_chart.Name = "VCP_chart";
            this.VCP_chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Bright;
            this.VCP_chart.RightToLeft = System.Windows.Forms.RightToLeft.No;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.DarkBlue;
            series1.Legend = "Legend1";
            series1.LegendText = "Voltage(V)";
            series1.Name = "V_Series";
            series1.Points.Add(dataPoint1);
            series1.Points.Add(dataPoint2);
            series1.Points.Add(dataPoint3);
            series1.Points.Add(dataPoint4);
            series1.Points.Add(dataPoint5);
            series1.Points.Add(dataPoint6);
            series1.Points.Add(dataPoint7);
            series1.XValueMember = "10";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            series1.YValueMembers = "10";
            series2.ChartArea = "ChartArea2";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Magenta;
            series2.Legend = "Legend1";
            series2.LegendText = "Current(A)";
            series2.Name = "A_Series";
            series2.Points.Add(dataPoint8);
            series2.Points.Add(dataPoint9);
            series2.Points.Add(dataPoint10);
            series2.Points.Add(dataPoint11);
            series2.Points.Add(dataPoint12);
            series2.Points.Add(dataPoint13);
            series2.Points.Add(dataPoint14);
            series2.Points.Add(dataPoint15);
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            series3.ChartArea = "ChartArea3";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.ForestGreen;
            series3.Legend = "Legend1";
            series3.LegendText = " Power(W)";
            series3.Name = "W_Series";
            series3.Points.Add(dataPoint16);
            series3.Points.Add(dataPoint17);
            series3.Points.Add(dataPoint18);
            series3.Points.Add(dataPoint19);
            series3.Points.Add(dataPoint20);
            series3.Points.Add(dataPoint21);
            series3.Points.Add(dataPoint22);
            series3.Points.Add(dataPoint23);
            series3.Points.Add(dataPoint24);
            series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            this.VCP_chart.Series.Add(series1);
            this.VCP_chart.Series.Add(series2);
            this.VCP_chart.Series.Add(series3);
            this.VCP_chart.Size = new System.Drawing.Size(584, 628);
            this.VCP_chart.TabIndex = 1;
            this.VCP_chart.Text = "VCP_chart";
            // 
            // Chart_ContextMenuStrip
            // 
            this.Chart_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChartSystle_normal,
            this.ChartSystle_VA,
            this.WidelyCurvedToolStripMenuItem,
            this.ThinCurveToolStripMenuItem});
            this.Chart_ContextMenuStrip.Name = "Chart_ContextMenuStrip";
            this.Chart_ContextMenuStrip.Size = new System.Drawing.Size(188, 92);
            this.Chart_ContextMenuStrip.Text = "标准模式显示";
            // 
            // ChartSystle_normal
            // 
            this.ChartSystle_normal.Name = "ChartSystle_normal";
            this.ChartSystle_normal.Size = new System.Drawing.Size(187, 22);
            this.ChartSystle_normal.Text = "Standard Curve";
            this.ChartSystle_normal.Click += new System.EventHandler(this.ChartSystle_normal_Click);
            // 
            // ChartSystle_VA
            // 
            this.ChartSystle_VA.Name = "ChartSystle_VA";
            this.ChartSystle_VA.Size = new System.Drawing.Size(187, 22);
            this.ChartSystle_VA.Text = "Volt-Ampere Curve";
            this.ChartSystle_VA.Click += new System.EventHandler(this.ChartSystle_VA_Click);
            // 
            // WidelyCurvedToolStripMenuItem
            // 
            this.WidelyCurvedToolStripMenuItem.Name = "WidelyCurvedToolStripMenuItem";
            this.WidelyCurvedToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.WidelyCurvedToolStripMenuItem.Text = "Widely Curve";
            this.WidelyCurvedToolStripMenuItem.Click += new System.EventHandler(this.WidelyCurveToolStripMenuItem_Click);
            // 
            // ThinCurveToolStripMenuItem
            // 
            this.ThinCurveToolStripMenuItem.Name = "ThinCurveToolStripMenuItem";
            this.ThinCurveToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.ThinCurveToolStripMenuItem.Text = "Thin Curve";
            this.ThinCurveToolStripMenuItem.Click += new System.EventHandler(this.ThinCurveToolStripMenuItem_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(186, 587);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 12);
            this.label8.TabIndex = 8;
            this.label8.Text = "Device:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(273, 645);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(101, 12);
            this.label9.TabIndex = 11;
            this.label9.Text = "HardwareAddress:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(346, 660);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "控制按钮";
            // 
            // eT_notifyIcon
            // 
            this.eT_notifyIcon.ContextMenuStrip = this.notify_contextMenuStrip;
            this.eT_notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("eT_notifyIcon.Icon")));
            this.eT_notifyIcon.Text = "The upper computer software of DC regulated power supply";
            this.eT_notifyIcon.Visible = true;
            // 
            // notify_contextMenuStrip
            // 
            this.notify_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ShowMainFormToolStripMenuItem,
            this.toolStripMenuItem2,
            this.basicSetToolStripMenuItem,
            this.SamplingPortSettingsToolStripMenuItem,
            this.toolStripMenuItem5,
            this.SafetyValuesSetToolStripMenuItem,
            this.DeviceAddressModificationToolStripMenuItem,
            this.toolStripMenuItem1,
            this.SamplingDataAnalysisToolStripMenuItem,
            this.SamplingDataManagementToolStripMenuItem,
            this.exportSamplingDataToolStripMenuItem,
            this.toolStripMenuItem3,
            this.AutomationSettingToolStripMenuItem,
            this.ShortcutButtonSetToolStripMenuItem,
            this.toolStripMenuItem4,
            this.ExitToolStripMenuItem});
            this.notify_contextMenuStrip.Name = "notify_contextMenuStrip";
            this.notify_contextMenuStrip.Size = new System.Drawing.Size(314, 276);
            // 
            // ShowMainFormToolStripMenuItem
            // 
            this.ShowMainFormToolStripMenuItem.Name = "ShowMainFormToolStripMenuItem";
            this.ShowMainFormToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.ShowMainFormToolStripMenuItem.Text = "Show main Form";
            this.ShowMainFormToolStripMenuItem.Click += new System.EventHandler(this.ShowMainFormToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(310, 6);
            // 
            // basicSetToolStripMenuItem
            // 
            this.basicSetToolStripMenuItem.Name = "basicSetToolStripMenuItem";
            this.basicSetToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.basicSetToolStripMenuItem.Text = "Basic settings";
            this.basicSetToolStripMenuItem.Click += new System.EventHandler(this.BaseSettingToolStripMenuItem_Click);
            // 
            // SamplingPortSettingsToolStripMenuItem
            // 
            this.SamplingPortSettingsToolStripMenuItem.Name = "SamplingPortSettingsToolStripMenuItem";
            this.SamplingPortSettingsToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.SamplingPortSettingsToolStripMenuItem.Text = "Sampling Port Settings";
            this.SamplingPortSettingsToolStripMenuItem.Click += new System.EventHandler(this.ComSettingToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(310, 6);
            // 
            // SafetyValuesSetToolStripMenuItem
            // 
            this.SafetyValuesSetToolStripMenuItem.Name = "SafetyValuesSetToolStripMenuItem";
            this.SafetyValuesSetToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.SafetyValuesSetToolStripMenuItem.Text = "Safety Value Settings";
            this.SafetyValuesSetToolStripMenuItem.Click += new System.EventHandler(this.SaftySettingToolStripMenuItem_Click);
            // 
            // DeviceAddressModificationToolStripMenuItem
            // 
            this.DeviceAddressModificationToolStripMenuItem.Name = "DeviceAddressModificationToolStripMenuItem";
            this.DeviceAddressModificationToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.DeviceAddressModificationToolStripMenuItem.Text = "Device Address modification";
            this.DeviceAddressModificationToolStripMenuItem.Click += new System.EventHandler(this.HardwareModifyToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(310, 6);
            // 
            // SamplingDataAnalysisToolStripMenuItem
            // 
            this.SamplingDataAnalysisToolStripMenuItem.Name = "SamplingDataAnalysisToolStripMenuItem";
            this.SamplingDataAnalysisToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.SamplingDataAnalysisToolStripMenuItem.Text = "Analysis of the\u00A0sampling data";
            this.SamplingDataAnalysisToolStripMenuItem.Click += new System.EventHandler(this.CollectDataAnToolStripMenuItem_Click);
            // 
            // SamplingDataManagementToolStripMenuItem
            // 
            this.SamplingDataManagementToolStripMenuItem.Name = "SamplingDataManagementToolStripMenuItem";
            this.SamplingDataManagementToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.SamplingDataManagementToolStripMenuItem.Text = "Management of the\u00A0sampling data";
            this.SamplingDataManagementToolStripMenuItem.Click += new System.EventHandler(this.DataManangeToolStripMenuItem_Click);
            // 
            // exportSamplingDataToolStripMenuItem
            // 
            this.exportSamplingDataToolStripMenuItem.Name = "exportSamplingDataToolStripMenuItem";
            this.exportSamplingDataToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.exportSamplingDataToolStripMenuItem.Text = "Export sampling data";
            this.exportSamplingDataToolStripMenuItem.Click += new System.EventHandler(this.OutPCollectDataToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(310, 6);
            // 
            // AutomationSettingToolStripMenuItem
            // 
            this.AutomationSettingToolStripMenuItem.Name = "AutomationSettingToolStripMenuItem";
            this.AutomationSettingToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.AutomationSettingToolStripMenuItem.Text = "The setting of automation output control";
            this.AutomationSettingToolStripMenuItem.Click += new System.EventHandler(this.AutoControlSetToolStripMenuItem_Click);
            // 
            // ShortcutButtonSetToolStripMenuItem
            // 
            this.ShortcutButtonSetToolStripMenuItem.Name = "ShortcutButtonSetToolStripMenuItem";
            this.ShortcutButtonSetToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.ShortcutButtonSetToolStripMenuItem.Text = "ShortcutButton Setting";
            this.ShortcutButtonSetToolStripMenuItem.Click += new System.EventHandler(this.ShortcutButtonToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(310, 6);
            // 
            // ExitToolStripMenuItem
            // 
            this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            this.ExitToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.ExitToolStripMenuItem.Text = "Exit";
            this.ExitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // ClMode
            // 
            this.ClMode.DataPropertyName = "ClMode";
            this.ClMode.HeaderText = "Model";
            this.ClMode.Name = "ClMode";
            this.ClMode.ReadOnly = true;
            this.ClMode.Width = 210;
            // 
            // ClVoltage
            // 
            this.ClVoltage.DataPropertyName = "ClVoltage";
            this.ClVoltage.HeaderText = "Voltage";
            this.ClVoltage.Name = "ClVoltage";
            this.ClVoltage.ReadOnly = true;
            this.ClVoltage.Width = 60;
            // 
            // ClCurrent
            // 
            this.ClCurrent.DataPropertyName = "ClCurrent";
            this.ClCurrent.HeaderText = "Current";
            this.ClCurrent.Name = "ClCurrent";
            this.ClCurrent.ReadOnly = true;
            this.ClCurrent.Width = 60;
            // 
            // ClPower
            // 
            this.ClPower.DataPropertyName = "ClPower";
            this.ClPower.HeaderText = "Power";
            this.ClPower.Name = "ClPower";
            this.ClPower.ReadOnly = true;
            this.ClPower.Width = 60;
            // 
            // ClTimeSpans
            // 
            this.ClTimeSpans.DataPropertyName = "ClTimeSpans";
            this.ClTimeSpans.HeaderText = "Duration(ms)";
            this.ClTimeSpans.Name = "ClTimeSpans";
            this.ClTimeSpans.ReadOnly = true;
            this.ClTimeSpans.Width = 80;
            // 
            // ClErrorDis
            // 
            this.ClErrorDis.DataPropertyName = "ClErrorDis";
            this.ClErrorDis.HeaderText = "Inaccuracy";
            this.ClErrorDis.Name = "ClErrorDis";
            this.ClErrorDis.ReadOnly = true;
            this.ClErrorDis.Width = 70;
            // 
            // ClTimeAjust
            // 
            this.ClTimeAjust.DataPropertyName = "ClTimeAjust";
            this.ClTimeAjust.HeaderText = "GapOfAdjustment(ms)";
            this.ClTimeAjust.Name = "ClTimeAjust";
            this.ClTimeAjust.ReadOnly = true;
            this.ClTimeAjust.Width = 120;
            // 
            // ClEnble
            // 
            this.ClEnble.DataPropertyName = "ClEnble";
            this.ClEnble.HeaderText = "Enable";
            this.ClEnble.Name = "ClEnble";
            this.ClEnble.ReadOnly = true;
            this.ClEnble.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ClEnble.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ClEnble.Width = 60;
            // 
            // CollectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1042, 740);
            this.Controls.Add(this.main_splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CollectForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DC Power Supply";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.CollectForm_Load);
            this.main_splitContainer.Panel1.ResumeLayout(false);
            this.main_splitContainer.Panel2.ResumeLayout(false);
            this.main_splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.main_splitContainer)).EndInit();
            this.main_splitContainer.ResumeLayout(false);
            this.left_splitContainer.Panel1.ResumeLayout(false);
            this.left_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.left_splitContainer)).EndInit();
            this.left_splitContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AutoCtl_dataGridView)).EndInit();
            this.Right_splitContainer.Panel1.ResumeLayout(false);
            this.Right_splitContainer.Panel1.PerformLayout();
            this.Right_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Right_splitContainer)).EndInit();
            this.Right_splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.VCP_chart)).EndInit();
            this.Chart_ContextMenuStrip.ResumeLayout(false);
            this.notify_contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer main_splitContainer;
        private System.Windows.Forms.SplitContainer left_splitContainer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NotifyIcon eT_notifyIcon;
        private System.Windows.Forms.ContextMenuStrip notify_contextMenuStrip;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private LBSoft.IndustrialCtrls.Meters.LBDigitalMeter W_lbDigitalMeter;
        private LBSoft.IndustrialCtrls.Meters.LBDigitalMeter A_lbDigitalMeter;
        public System.Windows.Forms.TextBox Ap_textBox;
        public System.Windows.Forms.TextBox Vp_textBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripMenuItem ShowMainFormToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem basicSetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SamplingDataManagementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeviceAddressModificationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem SamplingPortSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolStripMenuItem SafetyValuesSetToolStripMenuItem;
        private System.Windows.Forms.ListView device_listView;
        private System.Windows.Forms.ImageList Device_imageList;
        private System.Windows.Forms.SplitContainer Right_splitContainer;
        private System.Windows.Forms.DataVisualization.Charting.Chart VCP_chart;
        private System.Windows.Forms.DataGridView AutoCtl_dataGridView;
        private System.Windows.Forms.ToolStripMenuItem AutomationSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.Label Maddr_label;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label NextIndexSpan_label;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label ex_label;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label MaxPower_label;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label MaxCurrent_label;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label MaxVoltage_label;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label device_label;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label Listindex_label;
        private System.Windows.Forms.ToolStripMenuItem ShortcutButtonSetToolStripMenuItem;
        private System.Windows.Forms.Button SetCurrent_button;
        private System.Windows.Forms.Button SetVoltage_button;
        public System.Windows.Forms.Label Wp_label;
        public System.Windows.Forms.Label Ap_label;
        public System.Windows.Forms.Label Vp_label;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label7;
        private LBSoft.IndustrialCtrls.Meters.LBDigitalMeter V_lbDigitalMeter;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem SamplingDataAnalysisToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip Chart_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ChartSystle_normal;
        private System.Windows.Forms.ToolStripMenuItem ChartSystle_VA;
        private System.Windows.Forms.ToolStripMenuItem WidelyCurvedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ThinCurveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportSamplingDataToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClVoltage;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClPower;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClTimeSpans;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClErrorDis;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClTimeAjust;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ClEnble;
    }
}
