namespace tellaRio
{
    partial class ComSetForm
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Device_listBox = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.MName_textBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Port_comboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.BaudRate_comboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Maddress_textBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SampRate_textBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.DelayTime_textBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ReadTimeOut_textBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.WriteTimeOut_textBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.RecordChange_checkBox = new System.Windows.Forms.CheckBox();
            this.save_button = new System.Windows.Forms.Button();
            this.del_button = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Device_listBox);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(140, 300);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Device List";
            // 
            // Device_listBox
            // 
            this.Device_listBox.FormattingEnabled = true;
            this.Device_listBox.ItemHeight = 12;
            this.Device_listBox.Location = new System.Drawing.Point(6, 20);
            this.Device_listBox.Name = "Device_listBox";
            this.Device_listBox.Size = new System.Drawing.Size(128, 268);
            this.Device_listBox.TabIndex = 1;
            this.Device_listBox.SelectedIndexChanged += new System.EventHandler(this.Device_listBox_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.RecordChange_checkBox);
            this.groupBox2.Controls.Add(this.WriteTimeOut_textBox);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.ReadTimeOut_textBox);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.DelayTime_textBox);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.SampRate_textBox);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.Maddress_textBox);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.BaudRate_comboBox);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.Port_comboBox);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.MName_textBox);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(158, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(260, 300);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Device Information";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "Device:";
            // 
            // MName_textBox
            // 
            this.MName_textBox.Location = new System.Drawing.Point(125, 25);
            this.MName_textBox.Name = "MName_textBox";
            this.MName_textBox.Size = new System.Drawing.Size(120, 21);
            this.MName_textBox.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "Port:";
            // 
            // Port_comboBox
            // 
            this.Port_comboBox.FormattingEnabled = true;
            this.Port_comboBox.Location = new System.Drawing.Point(125, 55);
            this.Port_comboBox.Name = "Port_comboBox";
            this.Port_comboBox.Size = new System.Drawing.Size(120, 20);
            this.Port_comboBox.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "BaudRate:";
            // 
            // BaudRate_comboBox
            // 
            this.BaudRate_comboBox.FormattingEnabled = true;
            this.BaudRate_comboBox.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.BaudRate_comboBox.Location = new System.Drawing.Point(125, 85);
            this.BaudRate_comboBox.Name = "BaudRate_comboBox";
            this.BaudRate_comboBox.Size = new System.Drawing.Size(120, 20);
            this.BaudRate_comboBox.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 118);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "Address(hex):";
            // 
            // Maddress_textBox
            // 
            this.Maddress_textBox.Location = new System.Drawing.Point(125, 115);
            this.Maddress_textBox.Name = "Maddress_textBox";
            this.Maddress_textBox.Size = new System.Drawing.Size(120, 21);
            this.Maddress_textBox.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 148);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "SampRate(ms):";
            // 
            // SampRate_textBox
            // 
            this.SampRate_textBox.Location = new System.Drawing.Point(125, 145);
            this.SampRate_textBox.Name = "SampRate_textBox";
            this.SampRate_textBox.Size = new System.Drawing.Size(120, 21);
            this.SampRate_textBox.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 178);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "Delay(ms):";
            // 
            // DelayTime_textBox
            // 
            this.DelayTime_textBox.Location = new System.Drawing.Point(125, 175);
            this.DelayTime_textBox.Name = "DelayTime_textBox";
            this.DelayTime_textBox.Size = new System.Drawing.Size(120, 21);
            this.DelayTime_textBox.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 208);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 12);
            this.label7.TabIndex = 15;
            this.label7.Text = "ReadTimeOut(ms):";
            // 
            // ReadTimeOut_textBox
            // 
            this.ReadTimeOut_textBox.Location = new System.Drawing.Point(125, 205);
            this.ReadTimeOut_textBox.Name = "ReadTimeOut_textBox";
            this.ReadTimeOut_textBox.Size = new System.Drawing.Size(120, 21);
            this.ReadTimeOut_textBox.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 238);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(107, 12);
            this.label8.TabIndex = 17;
            this.label8.Text = "WriteTimeOut(ms):";
            // 
            // WriteTimeOut_textBox
            // 
            this.WriteTimeOut_textBox.Location = new System.Drawing.Point(125, 235);
            this.WriteTimeOut_textBox.Name = "WriteTimeOut_textBox";
            this.WriteTimeOut_textBox.Size = new System.Drawing.Size(120, 21);
            this.WriteTimeOut_textBox.TabIndex = 18;
            // 
            // RecordChange_checkBox
            // 
            this.RecordChange_checkBox.AutoSize = true;
            this.RecordChange_checkBox.Location = new System.Drawing.Point(17, 265);
            this.RecordChange_checkBox.Name = "RecordChange_checkBox";
            this.RecordChange_checkBox.Size = new System.Drawing.Size(174, 16);
            this.RecordChange_checkBox.TabIndex = 19;
            this.RecordChange_checkBox.Text = "Record only changed values";
            this.RecordChange_checkBox.UseVisualStyleBackColor = true;
            // 
            // save_button
            // 
            this.save_button.Location = new System.Drawing.Point(262, 322);
            this.save_button.Name = "save_button";
            this.save_button.Size = new System.Drawing.Size(75, 23);
            this.save_button.TabIndex = 20;
            this.save_button.Text = "Save";
            this.save_button.UseVisualStyleBackColor = true;
            this.save_button.Click += new System.EventHandler(this.save_button_Click);
            // 
            // del_button
            // 
            this.del_button.Location = new System.Drawing.Point(343, 322);
            this.del_button.Name = "del_button";
            this.del_button.Size = new System.Drawing.Size(75, 23);
            this.del_button.TabIndex = 21;
            this.del_button.Text = "Delete";
            this.del_button.UseVisualStyleBackColor = true;
            this.del_button.Click += new System.EventHandler(this.del_button_Click);
            // 
            // ComSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 357);
            this.Controls.Add(this.del_button);
            this.Controls.Add(this.save_button);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "ComSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sampling Port Settings";
            this.Load += new System.EventHandler(this.ComSetForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox Device_listBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox MName_textBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox Port_comboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox BaudRate_comboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Maddress_textBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox SampRate_textBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox DelayTime_textBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox ReadTimeOut_textBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox WriteTimeOut_textBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox RecordChange_checkBox;
        private System.Windows.Forms.Button save_button;
        private System.Windows.Forms.Button del_button;
    }
}
