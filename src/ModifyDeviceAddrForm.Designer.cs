namespace tellaRio
{
    partial class ModifyDeviceAddrForm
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
            this.button1 = new System.Windows.Forms.Button();
            this.NMaddress_textBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Maddress_textBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.MName_comboBox = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.NMaddress_textBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.Maddress_textBox);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.MName_comboBox);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(256, 231);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Device Information";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(142, 181);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(82, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Change";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // NMaddress_textBox
            // 
            this.NMaddress_textBox.Location = new System.Drawing.Point(126, 116);
            this.NMaddress_textBox.Name = "NMaddress_textBox";
            this.NMaddress_textBox.Size = new System.Drawing.Size(98, 21);
            this.NMaddress_textBox.TabIndex = 18;
            this.NMaddress_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckAddress_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 119);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 17;
            this.label1.Text = "NewAddress:";
            // 
            // Maddress_textBox
            // 
            this.Maddress_textBox.Enabled = false;
            this.Maddress_textBox.Location = new System.Drawing.Point(127, 76);
            this.Maddress_textBox.Name = "Maddress_textBox";
            this.Maddress_textBox.Size = new System.Drawing.Size(98, 21);
            this.Maddress_textBox.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(23, 79);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(101, 12);
            this.label9.TabIndex = 15;
            this.label9.Text = "OriginalAddress:";
            // 
            // MName_comboBox
            // 
            this.MName_comboBox.FormattingEnabled = true;
            this.MName_comboBox.Location = new System.Drawing.Point(124, 38);
            this.MName_comboBox.Name = "MName_comboBox";
            this.MName_comboBox.Size = new System.Drawing.Size(101, 20);
            this.MName_comboBox.TabIndex = 14;
            this.MName_comboBox.SelectedIndexChanged += new System.EventHandler(this.MName_comboBox_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(23, 41);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 12);
            this.label8.TabIndex = 13;
            this.label8.Text = "Device:";
            // 
            // ModifyDeviceAddrForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(279, 257);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "ModifyDeviceAddrForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Modify the address of device";
            this.Load += new System.EventHandler(this.ModifyDeviceAddrForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox NMaddress_textBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Maddress_textBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox MName_comboBox;
        private System.Windows.Forms.Label label8;
    }
}
