namespace tellaRio
{
    partial class DataChartaAnalysisForm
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
            this.VCP_chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Query_button = new System.Windows.Forms.Button();
            this.endTime_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.beginTime_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.MName_comboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.VCP_chart)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // VCP_chart
            // 
            this.VCP_chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VCP_chart.Location = new System.Drawing.Point(0, 60);
            this.VCP_chart.Name = "VCP_chart";
            this.VCP_chart.Size = new System.Drawing.Size(784, 501);
            this.VCP_chart.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Query_button);
            this.groupBox1.Controls.Add(this.endTime_dateTimePicker);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.beginTime_dateTimePicker);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.MName_comboBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(784, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Query conditions";
            // 
            // Query_button
            // 
            this.Query_button.Location = new System.Drawing.Point(690, 22);
            this.Query_button.Name = "Query_button";
            this.Query_button.Size = new System.Drawing.Size(75, 23);
            this.Query_button.TabIndex = 6;
            this.Query_button.Text = "Query";
            this.Query_button.UseVisualStyleBackColor = true;
            this.Query_button.Click += new System.EventHandler(this.Query_button_Click);
            // 
            // endTime_dateTimePicker
            // 
            this.endTime_dateTimePicker.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.endTime_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endTime_dateTimePicker.Location = new System.Drawing.Point(520, 23);
            this.endTime_dateTimePicker.Name = "endTime_dateTimePicker";
            this.endTime_dateTimePicker.Size = new System.Drawing.Size(150, 21);
            this.endTime_dateTimePicker.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(455, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "End time:";
            // 
            // beginTime_dateTimePicker
            // 
            this.beginTime_dateTimePicker.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.beginTime_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.beginTime_dateTimePicker.Location = new System.Drawing.Point(290, 23);
            this.beginTime_dateTimePicker.Name = "beginTime_dateTimePicker";
            this.beginTime_dateTimePicker.Size = new System.Drawing.Size(150, 21);
            this.beginTime_dateTimePicker.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(213, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "Begin time:";
            // 
            // MName_comboBox
            // 
            this.MName_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MName_comboBox.FormattingEnabled = true;
            this.MName_comboBox.Location = new System.Drawing.Point(70, 23);
            this.MName_comboBox.Name = "MName_comboBox";
            this.MName_comboBox.Size = new System.Drawing.Size(130, 20);
            this.MName_comboBox.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Device:";
            // 
            // DataChartaAnalysisForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.VCP_chart);
            this.Controls.Add(this.groupBox1);
            this.Name = "DataChartaAnalysisForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Analysis of the sampling data";
            this.Load += new System.EventHandler(this.DataChartaAnalysisForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.VCP_chart)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        internal System.Windows.Forms.DataVisualization.Charting.Chart VCP_chart;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.Button Query_button;
        internal System.Windows.Forms.DateTimePicker endTime_dateTimePicker;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.DateTimePicker beginTime_dateTimePicker;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.ComboBox MName_comboBox;
        private System.Windows.Forms.Label label1;
    }
}
