/*
 * Edits the application settings kept in the XML file named by CollectForm.appSetXMLFileName: on
 * load the controls are filled from AppInfo.readAppSettingFormXml, and Save checks the inputs,
 * builds a new AppInfo, writes it back with AppInfo.AddAppSettingToXML and closes the window.
 */
using System;
using System.Windows.Forms;

/******该窗体为应用程序参数设置窗体******/
namespace tellaRio
{
    public partial class AppSetForm : Form
    {
        public AppSetForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 保存配置按钮
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            uint chartShowCount = 0;
            // Text is trimmed first, so " 300 " is read as 300; a negative or non-numeric entry
            // such as -5 fails UInt32 parsing, and nothing is saved.
            if (!UInt32.TryParse(ChartShowCount_comboBox.Text.Trim(), out chartShowCount))
            {
                MessageBox.Show("Please input in integer!");//请输入整数
                ChartShowCount_comboBox.Focus();
                return;
            }

            uint Daycount = 0;
            // The day count is only checked when auto-removal is ticked; when it is not ticked,
            // any text in the box is ignored and DayCount is never assigned on the new AppInfo.
            if (ClearData_checkBox.Checked && !UInt32.TryParse(DayCount_comboBox.Text.Trim(), out Daycount))
            {
                MessageBox.Show("Please input in integer!");//请输入整数
                DayCount_comboBox.Focus();
                return;
            }

            AppInfo appInfo = new AppInfo();
            appInfo.ChartShowCount = chartShowCount;
            // The form does not edit the title, so the one in use is saved again.
            appInfo.Title = CollectForm.AppSetInfo.Title;
            if (SVType_radioButton.Checked)
            {
                appInfo.ScaleValueType = "Fixed";
            }
            else
            {
                appInfo.ScaleValueType = "Auto";
            }


            if (ClearData_checkBox.Checked)
            {
                appInfo.StartAutoDelData = true;
                appInfo.DayCount = Daycount;
            }
            else
            {
                appInfo.StartAutoDelData = false;
            }



            AppInfo.AddAppSettingToXML(appInfo, CollectForm.appSetXMLFileName);

            this.Close();
        }

        /// <summary>
        /// 窗口加载时从XML文件中读取基础参数配置
        /// </summary>
        private void AppSetForm_Load(object sender, EventArgs e)
        {
            AppInfo appInfo = AppInfo.readAppSettingFormXml(CollectForm.appSetXMLFileName);
            // Only the exact string Fixed selects the fixed-scale button; Auto or any other stored
            // value falls back to variable scale.
            if (appInfo.ScaleValueType == "Fixed")
            {
                SVType_radioButton.Checked = true;
            }
            else
            {
                CAble_radioButton.Checked = true;
            }

            ChartShowCount_comboBox.Text = appInfo.ChartShowCount.ToString();

            if (appInfo.StartAutoDelData)
            {
                ClearData_checkBox.Checked = true;
                DayCount_comboBox.Text = appInfo.DayCount.ToString();
            }
            else
            {
                ClearData_checkBox.Checked = false;
                // With auto-removal off the stored day count is not shown, so ticking the box
                // later needs a new value before Save.
                DayCount_comboBox.Text = "0";
            }

        }
    }


}
