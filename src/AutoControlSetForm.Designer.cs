namespace tellaRio
{
    partial class AutoControlSetForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoCtl_dataGridView = new System.Windows.Forms.DataGridView();
            this.totol_groupBox = new System.Windows.Forms.GroupBox();
            this.COM_textBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.LoopCount_textBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Maddress_textBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.MName_comboBox = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.detial_GroupBox = new System.Windows.Forms.GroupBox();
            this.change_button = new System.Windows.Forms.Button();
            this.add_button = new System.Windows.Forms.Button();
            this.ClEnble_checkBox = new System.Windows.Forms.CheckBox();
            this.ClTimeAjust_textBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ClErrorDis_textBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ClTimeSpans_textBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ClPower_textBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ClCurrent_textBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ClVoltage_textBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ClMode_comboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SaveAll_button = new System.Windows.Forms.Button();
            this.del_button = new System.Windows.Forms.Button();
            this.ClMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClPower = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClErrorDis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClTimeSpans = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClTimeAjust = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClEnble = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.AutoCtl_dataGridView)).BeginInit();
            this.totol_groupBox.SuspendLayout();
            this.detial_GroupBox.SuspendLayout();
            this.SuspendLayout();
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
            this.ClErrorDis,
            this.ClTimeSpans,
            this.ClTimeAjust,
            this.ClEnble});
            this.AutoCtl_dataGridView.Location = new System.Drawing.Point(138, 118);
            this.AutoCtl_dataGridView.MultiSelect = false;
            this.AutoCtl_dataGridView.Name = "AutoCtl_dataGridView";
            this.AutoCtl_dataGridView.ReadOnly = true;
            this.AutoCtl_dataGridView.RowHeadersWidth = 30;
            this.AutoCtl_dataGridView.RowTemplate.Height = 23;
            this.AutoCtl_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.AutoCtl_dataGridView.Size = new System.Drawing.Size(802, 392);
            this.AutoCtl_dataGridView.TabIndex = 16;
            this.AutoCtl_dataGridView.Click += new System.EventHandler(this.AutoCtl_dataGridView_Click);
            // 
            // totol_groupBox
            // 
            this.totol_groupBox.Controls.Add(this.COM_textBox);
            this.totol_groupBox.Controls.Add(this.label11);
            this.totol_groupBox.Controls.Add(this.LoopCount_textBox);
            this.totol_groupBox.Controls.Add(this.label1);
            this.totol_groupBox.Controls.Add(this.Maddress_textBox);
            this.totol_groupBox.Controls.Add(this.label9);
            this.totol_groupBox.Controls.Add(this.MName_comboBox);
            this.totol_groupBox.Controls.Add(this.label8);
            this.totol_groupBox.Location = new System.Drawing.Point(7, 6);
            this.totol_groupBox.Name = "totol_groupBox";
            this.totol_groupBox.Size = new System.Drawing.Size(125, 520);
            this.totol_groupBox.TabIndex = 17;
            this.totol_groupBox.TabStop = false;
            this.totol_groupBox.Text = "All information";
            // 
            // COM_textBox
            // 
            this.COM_textBox.Enabled = false;
            this.COM_textBox.Location = new System.Drawing.Point(5, 178);
            this.COM_textBox.Name = "COM_textBox";
            this.COM_textBox.Size = new System.Drawing.Size(98, 21);
            this.COM_textBox.TabIndex = 26;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 162);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(83, 12);
            this.label11.TabIndex = 25;
            this.label11.Text = "Current port:";
            // 
            // LoopCount_textBox
            // 
            this.LoopCount_textBox.Location = new System.Drawing.Point(3, 252);
            this.LoopCount_textBox.Name = "LoopCount_textBox";
            this.LoopCount_textBox.Size = new System.Drawing.Size(98, 21);
            this.LoopCount_textBox.TabIndex = 21;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 222);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cycle times:";
            // 
            // Maddress_textBox
            // 
            this.Maddress_textBox.Enabled = false;
            this.Maddress_textBox.Location = new System.Drawing.Point(6, 121);
            this.Maddress_textBox.Name = "Maddress_textBox";
            this.Maddress_textBox.Size = new System.Drawing.Size(98, 21);
            this.Maddress_textBox.TabIndex = 20;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 94);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 12);
            this.label9.TabIndex = 19;
            this.label9.Text = "Address";
            // 
            // MName_comboBox
            // 
            this.MName_comboBox.FormattingEnabled = true;
            this.MName_comboBox.Location = new System.Drawing.Point(6, 61);
            this.MName_comboBox.Name = "MName_comboBox";
            this.MName_comboBox.Size = new System.Drawing.Size(101, 20);
            this.MName_comboBox.TabIndex = 18;
            this.MName_comboBox.SelectedIndexChanged += new System.EventHandler(this.MName_comboBox_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 36);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 12);
            this.label8.TabIndex = 17;
            this.label8.Text = "Current device:";
            // 
            // detial_GroupBox
            // 
            this.detial_GroupBox.Controls.Add(this.change_button);
            this.detial_GroupBox.Controls.Add(this.add_button);
            this.detial_GroupBox.Controls.Add(this.ClEnble_checkBox);
            this.detial_GroupBox.Controls.Add(this.ClTimeAjust_textBox);
            this.detial_GroupBox.Controls.Add(this.label6);
            this.detial_GroupBox.Controls.Add(this.ClErrorDis_textBox);
            this.detial_GroupBox.Controls.Add(this.label7);
            this.detial_GroupBox.Controls.Add(this.ClTimeSpans_textBox);
            this.detial_GroupBox.Controls.Add(this.label10);
            this.detial_GroupBox.Controls.Add(this.ClPower_textBox);
            this.detial_GroupBox.Controls.Add(this.label5);
            this.detial_GroupBox.Controls.Add(this.ClCurrent_textBox);
            this.detial_GroupBox.Controls.Add(this.label4);
            this.detial_GroupBox.Controls.Add(this.ClVoltage_textBox);
            this.detial_GroupBox.Controls.Add(this.label3);
            this.detial_GroupBox.Controls.Add(this.ClMode_comboBox);
            this.detial_GroupBox.Controls.Add(this.label2);
            this.detial_GroupBox.Location = new System.Drawing.Point(138, 12);
            this.detial_GroupBox.Name = "detial_GroupBox";
            this.detial_GroupBox.Size = new System.Drawing.Size(802, 100);
            this.detial_GroupBox.TabIndex = 18;
            this.detial_GroupBox.TabStop = false;
            this.detial_GroupBox.Text = "Control list";
            // 
            // change_button
            // 
            this.change_button.Location = new System.Drawing.Point(696, 65);
            this.change_button.Name = "change_button";
            this.change_button.Size = new System.Drawing.Size(75, 23);
            this.change_button.TabIndex = 17;
            this.change_button.Text = "Change";
            this.change_button.UseVisualStyleBackColor = true;
            this.change_button.Click += new System.EventHandler(this.change_button_Click);
            // 
            // add_button
            // 
            this.add_button.Location = new System.Drawing.Point(696, 25);
            this.add_button.Name = "add_button";
            this.add_button.Size = new System.Drawing.Size(75, 23);
            this.add_button.TabIndex = 16;
            this.add_button.Text = "Add";
            this.add_button.UseVisualStyleBackColor = true;
            this.add_button.Click += new System.EventHandler(this.button1_Click);
            // 
            // ClEnble_checkBox
            // 
            this.ClEnble_checkBox.AutoSize = true;
            this.ClEnble_checkBox.Location = new System.Drawing.Point(585, 69);
            this.ClEnble_checkBox.Name = "ClEnble_checkBox";
            this.ClEnble_checkBox.Size = new System.Drawing.Size(60, 16);
            this.ClEnble_checkBox.TabIndex = 15;
            this.ClEnble_checkBox.Text = "Enable";
            this.ClEnble_checkBox.UseVisualStyleBackColor = true;
            // 
            // ClTimeAjust_textBox
            // 
            this.ClTimeAjust_textBox.Location = new System.Drawing.Point(502, 67);
            this.ClTimeAjust_textBox.Name = "ClTimeAjust_textBox";
            this.ClTimeAjust_textBox.Size = new System.Drawing.Size(69, 21);
            this.ClTimeAjust_textBox.TabIndex = 13;
            this.ClTimeAjust_textBox.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(358, 71);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(143, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "Gap of adjustment（ms）";
            // 
            // ClErrorDis_textBox
            // 
            this.ClErrorDis_textBox.Location = new System.Drawing.Point(88, 67);
            this.ClErrorDis_textBox.Name = "ClErrorDis_textBox";
            this.ClErrorDis_textBox.Size = new System.Drawing.Size(69, 21);
            this.ClErrorDis_textBox.TabIndex = 11;
            this.ClErrorDis_textBox.Text = "0.0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 71);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 10;
            this.label7.Text = "Inaccuracy";
            // 
            // ClTimeSpans_textBox
            // 
            this.ClTimeSpans_textBox.Location = new System.Drawing.Point(292, 67);
            this.ClTimeSpans_textBox.Name = "ClTimeSpans_textBox";
            this.ClTimeSpans_textBox.Size = new System.Drawing.Size(47, 21);
            this.ClTimeSpans_textBox.TabIndex = 9;
            this.ClTimeSpans_textBox.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Cursor = System.Windows.Forms.Cursors.Default;
            this.label10.Location = new System.Drawing.Point(189, 71);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(95, 12);
            this.label10.TabIndex = 8;
            this.label10.Text = "Duration（ms）:";
            // 
            // ClPower_textBox
            // 
            this.ClPower_textBox.Location = new System.Drawing.Point(579, 24);
            this.ClPower_textBox.Name = "ClPower_textBox";
            this.ClPower_textBox.Size = new System.Drawing.Size(69, 21);
            this.ClPower_textBox.TabIndex = 7;
            this.ClPower_textBox.Text = "0.0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(538, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "Power";
            // 
            // ClCurrent_textBox
            // 
            this.ClCurrent_textBox.Location = new System.Drawing.Point(458, 24);
            this.ClCurrent_textBox.Name = "ClCurrent_textBox";
            this.ClCurrent_textBox.Size = new System.Drawing.Size(69, 21);
            this.ClCurrent_textBox.TabIndex = 5;
            this.ClCurrent_textBox.Text = "0.0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(404, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "Current";
            // 
            // ClVoltage_textBox
            // 
            this.ClVoltage_textBox.Location = new System.Drawing.Point(328, 24);
            this.ClVoltage_textBox.Name = "ClVoltage_textBox";
            this.ClVoltage_textBox.Size = new System.Drawing.Size(69, 21);
            this.ClVoltage_textBox.TabIndex = 3;
            this.ClVoltage_textBox.Text = "0.0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(278, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "Voltage";
            // 
            // ClMode_comboBox
            // 
            this.ClMode_comboBox.FormattingEnabled = true;
            this.ClMode_comboBox.Items.AddRange(new object[] {
            "ConstantPowerAdjustableVoltageType",
            "ConstantPowerAdjustableCurrentType",
            "OnlyAdjustableVoltageType",
            "OnlyAdjustableCurrentType",
            "AdjustableVoltageAndCurrentType"});
            this.ClMode_comboBox.Location = new System.Drawing.Point(54, 24);
            this.ClMode_comboBox.Name = "ClMode_comboBox";
            this.ClMode_comboBox.Size = new System.Drawing.Size(218, 20);
            this.ClMode_comboBox.TabIndex = 1;
            this.ClMode_comboBox.SelectedIndexChanged += new System.EventHandler(this.ClMode_comboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "Model";
            // 
            // SaveAll_button
            // 
            this.SaveAll_button.Location = new System.Drawing.Point(769, 516);
            this.SaveAll_button.Name = "SaveAll_button";
            this.SaveAll_button.Size = new System.Drawing.Size(75, 23);
            this.SaveAll_button.TabIndex = 23;
            this.SaveAll_button.Text = "Save";
            this.SaveAll_button.UseVisualStyleBackColor = true;
            this.SaveAll_button.Click += new System.EventHandler(this.SaveAll_button_Click);
            // 
            // del_button
            // 
            this.del_button.Location = new System.Drawing.Point(673, 516);
            this.del_button.Name = "del_button";
            this.del_button.Size = new System.Drawing.Size(75, 23);
            this.del_button.TabIndex = 24;
            this.del_button.Text = "Delete";
            this.del_button.UseVisualStyleBackColor = true;
            this.del_button.Click += new System.EventHandler(this.del_button_Click);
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
            this.ClVoltage.Width = 70;
            // 
            // ClCurrent
            // 
            this.ClCurrent.DataPropertyName = "ClCurrent";
            this.ClCurrent.HeaderText = "Current";
            this.ClCurrent.Name = "ClCurrent";
            this.ClCurrent.ReadOnly = true;
            this.ClCurrent.Width = 70;
            // 
            // ClPower
            // 
            this.ClPower.DataPropertyName = "ClPower";
            this.ClPower.HeaderText = "Power";
            this.ClPower.Name = "ClPower";
            this.ClPower.ReadOnly = true;
            this.ClPower.Width = 70;
            // 
            // ClErrorDis
            // 
            this.ClErrorDis.DataPropertyName = "ClErrorDis";
            this.ClErrorDis.HeaderText = "Inaccuracy";
            this.ClErrorDis.Name = "ClErrorDis";
            this.ClErrorDis.ReadOnly = true;
            this.ClErrorDis.Width = 70;
            // 
            // ClTimeSpans
            // 
            this.ClTimeSpans.DataPropertyName = "ClTimeSpans";
            this.ClTimeSpans.HeaderText = "Duration(ms)";
            this.ClTimeSpans.Name = "ClTimeSpans";
            this.ClTimeSpans.ReadOnly = true;
            this.ClTimeSpans.Width = 90;
            // 
            // ClTimeAjust
            // 
            this.ClTimeAjust.DataPropertyName = "ClTimeAjust";
            this.ClTimeAjust.HeaderText = "GapOfAdjustment(ms)";
            this.ClTimeAjust.Name = "ClTimeAjust";
            this.ClTimeAjust.ReadOnly = true;
            this.ClTimeAjust.Width = 130;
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
            // AutoControlSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(952, 544);
            this.Controls.Add(this.del_button);
            this.Controls.Add(this.SaveAll_button);
            this.Controls.Add(this.detial_GroupBox);
            this.Controls.Add(this.totol_groupBox);
            this.Controls.Add(this.AutoCtl_dataGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AutoControlSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Automated Output Control Device";
            this.Load += new System.EventHandler(this.AutoControlSetForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.AutoCtl_dataGridView)).EndInit();
            this.totol_groupBox.ResumeLayout(false);
            this.totol_groupBox.PerformLayout();
            this.detial_GroupBox.ResumeLayout(false);
            this.detial_GroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView AutoCtl_dataGridView;
        private System.Windows.Forms.GroupBox totol_groupBox;
        private System.Windows.Forms.GroupBox detial_GroupBox;
        private System.Windows.Forms.TextBox LoopCount_textBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Maddress_textBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox MName_comboBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button add_button;
        private System.Windows.Forms.CheckBox ClEnble_checkBox;
        private System.Windows.Forms.TextBox ClTimeAjust_textBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox ClErrorDis_textBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox ClTimeSpans_textBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox ClPower_textBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox ClCurrent_textBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox ClVoltage_textBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox ClMode_comboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button SaveAll_button;
        private System.Windows.Forms.Button del_button;
        private System.Windows.Forms.Button change_button;
        private System.Windows.Forms.TextBox COM_textBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClVoltage;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClPower;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClErrorDis;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClTimeSpans;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClTimeAjust;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ClEnble;
    }
}
