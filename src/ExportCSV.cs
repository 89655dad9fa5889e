using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;


namespace tellaRio
{
    /// <summary>
    /// ExportCSV的类
    /// </summary>
    class ExportCSV
    {
        /// <summary>
        /// These statics hold the state of a single export at a time; ExportToCSV starts each
        /// export's count at 0.
        /// </summary>
        public static int ExpMaxRows = 0;
        public static int ExpIndexRows = 0;
        public static string csvFileName = "";
        public static ExportCSVForm showMessageForm;
        /// <summary>
        /// 委托
        /// </summary>
        /// <param name="myForm"></param>
        private delegate void ExportCSVShow(ExportCSVForm myForm);

        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="myForm"></param>
        private static void ExportDatas(ExportCSVForm myForm)
        {
            // When called off the UI thread, the same method is re-run on the form's thread
            // through Invoke, which blocks the export until the progress bar is updated.
            if (!myForm.InvokeRequired)
            {
                // Maximum is set on showMessageForm, but the value on myForm; both are always the
                // same form when called from ExportToCSV.
                showMessageForm.Exp_progressBar.Maximum = ExportCSV.ExpMaxRows;
                myForm.Exp_progressBar.Value = ExportCSV.ExpIndexRows;
                myForm.Epre_label.Text = "total" + ExportCSV.ExpMaxRows.ToString() + "recordsExporting:" + ExportCSV.ExpIndexRows.ToString() + "条数据！";
                // The completion text appears only when the counter equals the row count exactly,
                // e.g. the 100th of 100 rows.
                if (myForm.Exp_progressBar.Value == ExportCSV.ExpMaxRows)
                {
                    myForm.Epre_label.Text = "Export completed!";
                }
            }
            else
            {
                ExportCSV.ExportCSVShow DeviceShow = new ExportCSV.ExportCSVShow(ExportDatas);
                myForm.Invoke(DeviceShow, new object[] { myForm });
            }
        }

        /// <summary>
        /// 导出Csv
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="savaPath"></param>
        public static void ExportToCSV(DataTable dt, string savaPath)
        {           
            csvFileName = savaPath;
            string csvExtension = Path.GetExtension(csvFileName);
            // The extension check is case-sensitive: "data.CSV" becomes "data.CSV.csv".
            if (csvExtension != ".csv")
            {
                csvFileName += ".csv";
            }
            string strHead = "";
            if (File.Exists(csvFileName))
            {
                // The old file is deleted first because FileMode.CreateNew throws if the file
                // already exists.
                File.Delete(csvFileName);
            }
            ExpMaxRows = dt.Rows.Count;
            ExpIndexRows = 0;
            StringBuilder oStreanHead = new StringBuilder();
            StringBuilder oStreamContent = new StringBuilder();
            int columnIndex = 0;
            StreamWriter sWriter = null;
            try
            {
                sWriter = new StreamWriter(new FileStream(csvFileName, FileMode.CreateNew));
                columnIndex = 0;
                for (; columnIndex <= dt.Columns.Count - 1; columnIndex++)
                {
                    // Columns not in this list reuse the previous header text, or an empty header
                    // if first.
                    if (dt.Columns[columnIndex].ColumnName.Trim() == "Mname")
                    {
                        strHead = "DeviceName";
                    }
                    else if (dt.Columns[columnIndex].ColumnName.Trim() == "Voltage")
                    {
                        strHead = "Voltage";
                    }
                    else if (dt.Columns[columnIndex].ColumnName.Trim() == "Current")
                    {
                        strHead = "Current";
                    }
                    else if (dt.Columns[columnIndex].ColumnName.Trim() == "Power")
                    {
                        strHead = "Power";
                    }
                    else if (dt.Columns[columnIndex].ColumnName.Trim() == "SampTime")
                    {
                        strHead = "SampTime";
                    }
                    else if (dt.Columns[columnIndex].ColumnName.Trim() == "Port")
                    {
                        strHead = "Port";
                    }
                    else if (dt.Columns[columnIndex].ColumnName.Trim() == "MAddress")
                    {
                        strHead = "HardwareAddress";
                    }
                    else if (dt.Columns[columnIndex].ColumnName.Trim() == "id")
                    {
                        strHead = "id";
                    }
                    oStreanHead.Append(strHead);
                    oStreanHead.Append(",");
                }
                // Drops the trailing comma; with zero columns Length is 0 and Remove throws, which
                // the catch logs.
                oStreanHead.Remove(oStreanHead.Length - 1, 1);
                sWriter.WriteLine(oStreanHead);
                foreach (DataRow row in dt.Rows)
                {
                    ExpIndexRows++;
                    ExportDatas(showMessageForm);
                    oStreamContent.Remove(0, oStreamContent.Length);
                    columnIndex = 0;
                    for (; columnIndex <= dt.Columns.Count - 1; columnIndex++)
                    {
                        // A value holding a comma, quote or line break is quoted, its quotes
                        // doubled, so it stays in its column.
                        string cell = row[columnIndex].ToString();
                        if (cell.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0) { cell = "\"" + cell.Replace("\"", "\"\"") + "\""; }
                        oStreamContent.Append(cell);
                        oStreamContent.Append(",");
                    }
                    oStreamContent.Remove(oStreamContent.Length - 1, 1);
                    sWriter.WriteLine(oStreamContent);
                }
                sWriter.Close();
            }
            catch (Exception ex)
            {
                // The error is logged, the file closed, and the caller told; the file is not
                // opened.
                WriteComWsLog.WriteWslogs(ex.Message);
                if (sWriter != null) { sWriter.Close(); }
                throw;
            }
            // Opens the written file with the program registered for .csv. Under Mono on Linux,
            // Process.Start on a data file tries to run the file itself and fails with "Access
            // denied", so the desktop's opener is called by name.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", "\"" + csvFileName + "\"");
            }
            else
            {
                Process.Start(csvFileName);
            }
        }
    }
}
