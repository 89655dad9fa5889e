namespace tellaRio{
    partial class AppSetForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CAble_radioButton = new System.Windows.Forms.RadioButton();
            this.SVType_radioButton = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.ChartShowCount_comboBox = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DayCount_comboBox = new System.Windows.Forms.ComboBox();
            this.ClearData_checkBox = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CAble_radioButton);
            this.groupBox1.Controls.Add(this.SVType_radioButton);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ChartShowCount_comboBox);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(335, 127);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Numerical parameters of the curve";
            // 
            // CAble_radioButton
            // 
            this.CAble_radioButton.AutoSize = true;
            this.CAble_radioButton.Checked = true;
            this.CAble_radioButton.Location = new System.Drawing.Point(166, 94);
            this.CAble_radioButton.Name = "CAble_radioButton";
            this.CAble_radioButton.Size = new System.Drawing.Size(113, 16);
            this.CAble_radioButton.TabIndex = 4;
            this.CAble_radioButton.TabStop = true;
            this.CAble_radioButton.Text = "Variable  scale";
            this.CAble_radioButton.UseVisualStyleBackColor = true;
            // 
            // SVType_radioButton
            // 
            this.SVType_radioButton.AutoSize = true;
            this.SVType_radioButton.Location = new System.Drawing.Point(46, 94);
            this.SVType_radioButton.Name = "SVType_radioButton";
            this.SVType_radioButton.Size = new System.Drawing.Size(89, 16);
            this.SVType_radioButton.TabIndex = 3;
            this.SVType_radioButton.TabStop = true;
            this.SVType_radioButton.Text = "Fixed scale";
            this.SVType_radioButton.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "number:";
            // 
            // ChartShowCount_comboBox
            // 
            this.ChartShowCount_comboBox.FormattingEnabled = true;
            this.ChartShowCount_comboBox.Items.AddRange(new object[] {
            "50",
            "100",
            "300",
            "500",
            "1000",
            "1500",
            "2000"});
            this.ChartShowCount_comboBox.Location = new System.Drawing.Point(80, 42);
            this.ChartShowCount_comboBox.Name = "ChartShowCount_comboBox";
            this.ChartShowCount_comboBox.Size = new System.Drawing.Size(133, 20);
            this.ChartShowCount_comboBox.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(272, 331);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Save";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.DayCount_comboBox);
            this.groupBox2.Controls.Add(this.ClearData_checkBox);
            this.groupBox2.Location = new System.Drawing.Point(12, 157);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(335, 145);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "The setting of data  storage";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(188, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "days ago";
            // 
            // DayCount_comboBox
            // 
            this.DayCount_comboBox.FormattingEnabled = true;
            this.DayCount_comboBox.Items.AddRange(new object[] {
            "1",
            "10",
            "30",
            "120",
            "180",
            "365"});
            this.DayCount_comboBox.Location = new System.Drawing.Point(35, 76);
            this.DayCount_comboBox.Name = "DayCount_comboBox";
            this.DayCount_comboBox.Size = new System.Drawing.Size(147, 20);
            this.DayCount_comboBox.TabIndex = 1;
            // 
            // ClearData_checkBox
            // 
            this.ClearData_checkBox.AutoSize = true;
            this.ClearData_checkBox.Location = new System.Drawing.Point(35, 33);
            this.ClearData_checkBox.Name = "ClearData_checkBox";
            this.ClearData_checkBox.Size = new System.Drawing.Size(252, 16);
            this.ClearData_checkBox.TabIndex = 0;
            this.ClearData_checkBox.Text = "Auto remove all the data when starting";
            this.ClearData_checkBox.UseVisualStyleBackColor = true;
            // 
            // AppSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 387);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AppSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AppSetting";
            this.Load += new System.EventHandler(this.AppSetForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton CAble_radioButton;
        private System.Windows.Forms.RadioButton SVType_radioButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ChartShowCount_comboBox;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox DayCount_comboBox;
        private System.Windows.Forms.CheckBox ClearData_checkBox;
    }
}
