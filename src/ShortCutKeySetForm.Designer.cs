namespace tellaRio
{
    partial class ShortCutKeySetForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SCKlist_dataGridView = new System.Windows.Forms.DataGridView();
            this.KeyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VoltageValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeSpanValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EnableValue = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.TimeSpanValue_textBox = new System.Windows.Forms.TextBox();
            this.CurrentValue_textBox = new System.Windows.Forms.TextBox();
            this.save_button = new System.Windows.Forms.Button();
            this.VoltageValue_textBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.EnableValue_checkBox = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.keyName_label = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.MName_comboBox = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCKlist_dataGridView)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SCKlist_dataGridView);
            this.groupBox1.Location = new System.Drawing.Point(12, 137);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(332, 294);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ShortcutButton";
            // 
            // SCKlist_dataGridView
            // 
            this.SCKlist_dataGridView.AllowUserToAddRows = false;
            this.SCKlist_dataGridView.AllowUserToDeleteRows = false;
            this.SCKlist_dataGridView.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SCKlist_dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.SCKlist_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SCKlist_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.KeyName,
            this.VoltageValue,
            this.CurrentValue,
            this.TimeSpanValue,
            this.EnableValue});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.SCKlist_dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.SCKlist_dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCKlist_dataGridView.Location = new System.Drawing.Point(3, 17);
            this.SCKlist_dataGridView.MultiSelect = false;
            this.SCKlist_dataGridView.Name = "SCKlist_dataGridView";
            this.SCKlist_dataGridView.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SCKlist_dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.SCKlist_dataGridView.RowHeadersWidth = 30;
            this.SCKlist_dataGridView.RowTemplate.Height = 23;
            this.SCKlist_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SCKlist_dataGridView.Size = new System.Drawing.Size(326, 274);
            this.SCKlist_dataGridView.TabIndex = 16;
            this.SCKlist_dataGridView.Click += new System.EventHandler(this.SCKlist_dataGridView_Click);
            // 
            // KeyName
            // 
            this.KeyName.DataPropertyName = "KeyName";
            this.KeyName.HeaderText = "ShortcutButton";
            this.KeyName.Name = "KeyName";
            this.KeyName.ReadOnly = true;
            // 
            // VoltageValue
            // 
            this.VoltageValue.DataPropertyName = "VoltageValue";
            this.VoltageValue.HeaderText = "Voltage";
            this.VoltageValue.Name = "VoltageValue";
            this.VoltageValue.ReadOnly = true;
            this.VoltageValue.Width = 60;
            // 
            // CurrentValue
            // 
            this.CurrentValue.DataPropertyName = "CurrentValue";
            this.CurrentValue.HeaderText = "Current";
            this.CurrentValue.Name = "CurrentValue";
            this.CurrentValue.ReadOnly = true;
            this.CurrentValue.Width = 60;
            // 
            // TimeSpanValue
            // 
            this.TimeSpanValue.DataPropertyName = "TimeSpanValue";
            this.TimeSpanValue.HeaderText = "DurationTime";
            this.TimeSpanValue.Name = "TimeSpanValue";
            this.TimeSpanValue.ReadOnly = true;
            this.TimeSpanValue.Width = 80;
            // 
            // EnableValue
            // 
            this.EnableValue.DataPropertyName = "EnableValue";
            this.EnableValue.HeaderText = "Enable";
            this.EnableValue.Name = "EnableValue";
            this.EnableValue.ReadOnly = true;
            this.EnableValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.EnableValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.EnableValue.Width = 60;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.TimeSpanValue_textBox);
            this.groupBox2.Controls.Add(this.CurrentValue_textBox);
            this.groupBox2.Controls.Add(this.save_button);
            this.groupBox2.Controls.Add(this.VoltageValue_textBox);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.EnableValue_checkBox);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.keyName_label);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(359, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(225, 432);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Value Set";
            // 
            // TimeSpanValue_textBox
            // 
            this.TimeSpanValue_textBox.Location = new System.Drawing.Point(32, 279);
            this.TimeSpanValue_textBox.Name = "TimeSpanValue_textBox";
            this.TimeSpanValue_textBox.Size = new System.Drawing.Size(100, 21);
            this.TimeSpanValue_textBox.TabIndex = 9;
            // 
            // CurrentValue_textBox
            // 
            this.CurrentValue_textBox.Location = new System.Drawing.Point(32, 204);
            this.CurrentValue_textBox.Name = "CurrentValue_textBox";
            this.CurrentValue_textBox.Size = new System.Drawing.Size(100, 21);
            this.CurrentValue_textBox.TabIndex = 8;
            // 
            // save_button
            // 
            this.save_button.Location = new System.Drawing.Point(107, 383);
            this.save_button.Name = "save_button";
            this.save_button.Size = new System.Drawing.Size(75, 23);
            this.save_button.TabIndex = 7;
            this.save_button.Text = "Save";
            this.save_button.UseVisualStyleBackColor = true;
            this.save_button.Click += new System.EventHandler(this.save_button_Click);
            // 
            // VoltageValue_textBox
            // 
            this.VoltageValue_textBox.Location = new System.Drawing.Point(29, 125);
            this.VoltageValue_textBox.Name = "VoltageValue_textBox";
            this.VoltageValue_textBox.Size = new System.Drawing.Size(100, 21);
            this.VoltageValue_textBox.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 249);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(113, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "DurationTime（S）:";
            // 
            // EnableValue_checkBox
            // 
            this.EnableValue_checkBox.AutoSize = true;
            this.EnableValue_checkBox.Location = new System.Drawing.Point(32, 314);
            this.EnableValue_checkBox.Name = "EnableValue_checkBox";
            this.EnableValue_checkBox.Size = new System.Drawing.Size(60, 16);
            this.EnableValue_checkBox.TabIndex = 4;
            this.EnableValue_checkBox.Text = "Enable";
            this.EnableValue_checkBox.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(27, 177);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "Current（A）:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "Voltage（V）:";
            // 
            // keyName_label
            // 
            this.keyName_label.AutoSize = true;
            this.keyName_label.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.keyName_label.ForeColor = System.Drawing.Color.Red;
            this.keyName_label.Location = new System.Drawing.Point(30, 66);
            this.keyName_label.Name = "keyName_label";
            this.keyName_label.Size = new System.Drawing.Size(112, 14);
            this.keyName_label.TabIndex = 1;
            this.keyName_label.Text = "               ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ShortcutButton";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.MName_comboBox);
            this.groupBox3.Location = new System.Drawing.Point(15, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(315, 109);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Device";
            // 
            // MName_comboBox
            // 
            this.MName_comboBox.FormattingEnabled = true;
            this.MName_comboBox.Location = new System.Drawing.Point(26, 44);
            this.MName_comboBox.Name = "MName_comboBox";
            this.MName_comboBox.Size = new System.Drawing.Size(129, 20);
            this.MName_comboBox.TabIndex = 15;
            this.MName_comboBox.SelectedIndexChanged += new System.EventHandler(this.MName_comboBox_SelectedIndexChanged);
            // 
            // ShortCutKeySetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 456);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ShortCutKeySetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ShortcutButton Setting";
            this.Load += new System.EventHandler(this.ShortCutKeySetForm_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCKlist_dataGridView)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView SCKlist_dataGridView;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label keyName_label;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TimeSpanValue_textBox;
        private System.Windows.Forms.TextBox CurrentValue_textBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn KeyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn VoltageValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeSpanValue;
        private System.Windows.Forms.DataGridViewCheckBoxColumn EnableValue;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox EnableValue_checkBox;
        private System.Windows.Forms.ComboBox MName_comboBox;
        private System.Windows.Forms.TextBox VoltageValue_textBox;
        private System.Windows.Forms.Button save_button;
    }
}
