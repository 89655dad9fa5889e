namespace tellaRio
{
    partial class SafeValueForm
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
            this.setOvp_button = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Maddress_textBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.MName_comboBox = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Wp_textBox = new System.Windows.Forms.TextBox();
            this.Ap_textBox = new System.Windows.Forms.TextBox();
            this.Vp_textBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // setOvp_button
            // 
            this.setOvp_button.Location = new System.Drawing.Point(180, 145);
            this.setOvp_button.Name = "setOvp_button";
            this.setOvp_button.Size = new System.Drawing.Size(75, 23);
            this.setOvp_button.TabIndex = 23;
            this.setOvp_button.Text = "Set";
            this.setOvp_button.UseVisualStyleBackColor = true;
            this.setOvp_button.Click += new System.EventHandler(this.setOvp_button_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Maddress_textBox);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.MName_comboBox);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(273, 85);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Device Select";
            // 
            // Maddress_textBox
            // 
            this.Maddress_textBox.Enabled = false;
            this.Maddress_textBox.Location = new System.Drawing.Point(129, 50);
            this.Maddress_textBox.Name = "Maddress_textBox";
            this.Maddress_textBox.Size = new System.Drawing.Size(114, 21);
            this.Maddress_textBox.TabIndex = 20;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(24, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(101, 12);
            this.label9.TabIndex = 19;
            this.label9.Text = "HardwareAddress:";
            // 
            // MName_comboBox
            // 
            this.MName_comboBox.FormattingEnabled = true;
            this.MName_comboBox.Location = new System.Drawing.Point(129, 22);
            this.MName_comboBox.Name = "MName_comboBox";
            this.MName_comboBox.Size = new System.Drawing.Size(114, 20);
            this.MName_comboBox.TabIndex = 18;
            this.MName_comboBox.SelectedIndexChanged += new System.EventHandler(this.MName_comboBox_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(24, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 12);
            this.label8.TabIndex = 17;
            this.label8.Text = "Device:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Wp_textBox);
            this.groupBox2.Controls.Add(this.Ap_textBox);
            this.groupBox2.Controls.Add(this.setOvp_button);
            this.groupBox2.Controls.Add(this.Vp_textBox);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(12, 99);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(273, 188);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            // 
            // Wp_textBox
            // 
            this.Wp_textBox.Location = new System.Drawing.Point(134, 104);
            this.Wp_textBox.Name = "Wp_textBox";
            this.Wp_textBox.Size = new System.Drawing.Size(100, 21);
            this.Wp_textBox.TabIndex = 28;
            this.Wp_textBox.Text = "0";
            // 
            // Ap_textBox
            // 
            this.Ap_textBox.Location = new System.Drawing.Point(134, 68);
            this.Ap_textBox.Name = "Ap_textBox";
            this.Ap_textBox.Size = new System.Drawing.Size(100, 21);
            this.Ap_textBox.TabIndex = 27;
            this.Ap_textBox.Text = "0";
            // 
            // Vp_textBox
            // 
            this.Vp_textBox.Location = new System.Drawing.Point(134, 33);
            this.Vp_textBox.Name = "Vp_textBox";
            this.Vp_textBox.Size = new System.Drawing.Size(100, 21);
            this.Vp_textBox.TabIndex = 26;
            this.Vp_textBox.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(26, 107);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 12);
            this.label7.TabIndex = 25;
            this.label7.Text = "OverPower(W):";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 71);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 12);
            this.label6.TabIndex = 24;
            this.label6.Text = "OverCurrent(A):";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 12);
            this.label5.TabIndex = 23;
            this.label5.Text = "OverVoltage (v):";
            // 
            // SafeValueForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(299, 310);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SafeValueForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Safety value settings";
            this.Load += new System.EventHandler(this.SafeValueForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button setOvp_button;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox Maddress_textBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox MName_comboBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox Wp_textBox;
        private System.Windows.Forms.TextBox Ap_textBox;
        private System.Windows.Forms.TextBox Vp_textBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
    }
}
