namespace tellaRio
{
    partial class ExportCSVForm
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
            this.Browse_button = new System.Windows.Forms.Button();
            this.FileName_textBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.endTime_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.beginTime_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.MName_comboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.AllDevice_checkBox = new System.Windows.Forms.CheckBox();
            this.AllTime_checkBox = new System.Windows.Forms.CheckBox();
            this.Export_button = new System.Windows.Forms.Button();
            this.Exp_progressBar = new System.Windows.Forms.ProgressBar();
            this.Epre_label = new System.Windows.Forms.Label();
            this.Export_saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Browse_button);
            this.groupBox1.Controls.Add(this.FileName_textBox);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.endTime_dateTimePicker);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.beginTime_dateTimePicker);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.MName_comboBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.AllDevice_checkBox);
            this.groupBox1.Controls.Add(this.AllTime_checkBox);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 180);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Export conditions";
            // 
            // Browse_button
            // 
            this.Browse_button.Location = new System.Drawing.Point(375, 141);
            this.Browse_button.Name = "Browse_button";
            this.Browse_button.Size = new System.Drawing.Size(30, 23);
            this.Browse_button.TabIndex = 10;
            this.Browse_button.Text = "...";
            this.Browse_button.UseVisualStyleBackColor = true;
            this.Browse_button.Click += new System.EventHandler(this.Browse_button_Click);
            // 
            // FileName_textBox
            // 
            this.FileName_textBox.Location = new System.Drawing.Point(100, 142);
            this.FileName_textBox.Name = "FileName_textBox";
            this.FileName_textBox.ReadOnly = true;
            this.FileName_textBox.Size = new System.Drawing.Size(270, 21);
            this.FileName_textBox.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 146);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "File:";
            // 
            // endTime_dateTimePicker
            // 
            this.endTime_dateTimePicker.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.endTime_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endTime_dateTimePicker.Location = new System.Drawing.Point(100, 112);
            this.endTime_dateTimePicker.Name = "endTime_dateTimePicker";
            this.endTime_dateTimePicker.Size = new System.Drawing.Size(150, 21);
            this.endTime_dateTimePicker.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 116);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "End time:";
            // 
            // beginTime_dateTimePicker
            // 
            this.beginTime_dateTimePicker.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.beginTime_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.beginTime_dateTimePicker.Location = new System.Drawing.Point(100, 82);
            this.beginTime_dateTimePicker.Name = "beginTime_dateTimePicker";
            this.beginTime_dateTimePicker.Size = new System.Drawing.Size(150, 21);
            this.beginTime_dateTimePicker.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "Begin time:";
            // 
            // MName_comboBox
            // 
            this.MName_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MName_comboBox.FormattingEnabled = true;
            this.MName_comboBox.Location = new System.Drawing.Point(100, 52);
            this.MName_comboBox.Name = "MName_comboBox";
            this.MName_comboBox.Size = new System.Drawing.Size(150, 20);
            this.MName_comboBox.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "Device:";
            // 
            // AllDevice_checkBox
            // 
            this.AllDevice_checkBox.AutoSize = true;
            this.AllDevice_checkBox.Location = new System.Drawing.Point(140, 24);
            this.AllDevice_checkBox.Name = "AllDevice_checkBox";
            this.AllDevice_checkBox.Size = new System.Drawing.Size(90, 16);
            this.AllDevice_checkBox.TabIndex = 1;
            this.AllDevice_checkBox.Text = "All devices";
            this.AllDevice_checkBox.UseVisualStyleBackColor = true;
            this.AllDevice_checkBox.CheckedChanged += new System.EventHandler(this.AllDevice_checkBox_CheckedChanged);
            // 
            // AllTime_checkBox
            // 
            this.AllTime_checkBox.AutoSize = true;
            this.AllTime_checkBox.Location = new System.Drawing.Point(19, 24);
            this.AllTime_checkBox.Name = "AllTime_checkBox";
            this.AllTime_checkBox.Size = new System.Drawing.Size(72, 16);
            this.AllTime_checkBox.TabIndex = 0;
            this.AllTime_checkBox.Text = "All time";
            this.AllTime_checkBox.UseVisualStyleBackColor = true;
            this.AllTime_checkBox.CheckedChanged += new System.EventHandler(this.AllTime_checkBox_CheckedChanged);
            // 
            // Export_button
            // 
            this.Export_button.Location = new System.Drawing.Point(357, 200);
            this.Export_button.Name = "Export_button";
            this.Export_button.Size = new System.Drawing.Size(75, 23);
            this.Export_button.TabIndex = 1;
            this.Export_button.Text = "Export";
            this.Export_button.UseVisualStyleBackColor = true;
            this.Export_button.Click += new System.EventHandler(this.Export_button_Click);
            // 
            // Exp_progressBar
            // 
            this.Exp_progressBar.Location = new System.Drawing.Point(12, 235);
            this.Exp_progressBar.Name = "Exp_progressBar";
            this.Exp_progressBar.Size = new System.Drawing.Size(420, 20);
            this.Exp_progressBar.TabIndex = 2;
            // 
            // Epre_label
            // 
            this.Epre_label.AutoSize = true;
            this.Epre_label.Location = new System.Drawing.Point(12, 265);
            this.Epre_label.Name = "Epre_label";
            this.Epre_label.Size = new System.Drawing.Size(0, 12);
            this.Epre_label.TabIndex = 3;
            // 
            // Export_saveFileDialog
            // 
            this.Export_saveFileDialog.DefaultExt = "csv";
            this.Export_saveFileDialog.Filter = "CSV files (*.csv)|*.csv";
            this.Export_saveFileDialog.Title = "Export sampling data";
            // 
            // ExportCSVForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 290);
            this.Controls.Add(this.Epre_label);
            this.Controls.Add(this.Exp_progressBar);
            this.Controls.Add(this.Export_button);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportCSVForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export sampling data";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExportCSVForm_FormClosing);
            this.Load += new System.EventHandler(this.ExportCSVForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button Browse_button;
        internal System.Windows.Forms.TextBox FileName_textBox;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.DateTimePicker endTime_dateTimePicker;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.DateTimePicker beginTime_dateTimePicker;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.ComboBox MName_comboBox;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.CheckBox AllDevice_checkBox;
        internal System.Windows.Forms.CheckBox AllTime_checkBox;
        internal System.Windows.Forms.Button Export_button;
        public System.Windows.Forms.ProgressBar Exp_progressBar;
        public System.Windows.Forms.Label Epre_label;
        private System.Windows.Forms.SaveFileDialog Export_saveFileDialog;
    }
}
