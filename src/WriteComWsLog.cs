namespace tellaRio
{
    /// <summary>
    /// The communication log; it shares LogPath and the daily file with WriteStartWsLog.
    /// </summary>
    public class WriteComWsLog : WriteStartWsLog
    {
        public static void WriteWslogs(string logtxt)
        {
            Writelogs(logtxt);
        }
    }
}
