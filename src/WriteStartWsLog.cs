/*
 * Appends timestamped lines to a daily text file under LogPath, swallowing any failure.
 */
using System;
using System.IO;

namespace tellaRio
{
    public class WriteStartWsLog
    {
        /// <summary>
        /// If unset it stays null, and concatenating null gives an empty prefix, so the file lands
        /// in the current directory.
        /// </summary>
        private static string logpath;
       
        /// <summary>
        /// 日志文件目录
        /// </summary>
        public static string LogPath
        {
            get { return WriteStartWsLog.logpath; }
            set { WriteStartWsLog.logpath = value; }
        }
        public static void Writelogs(string logtxt)
        {
            try
            {
                // The name is appended directly to LogPath, so the path needs a trailing
                // separator. Each calendar day gets its own file, opened in append mode.
                StreamWriter sw = new StreamWriter(WriteStartWsLog.logpath + "ServerStart_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt", true);
                sw.WriteLine(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ffff") + "  " + logtxt);
                sw.Close();
            }
            catch
            {
            }
        }
    }
}
