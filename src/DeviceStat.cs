namespace tellaRio
{
    /// <summary>
    /// Life cycle of a device: identified by initialization, then polled.
    /// </summary>
    public enum DeviceStat
    {
        UnKnown,
        Initialized,
        Running
    }

    /// <summary>
    /// Result of one exchange with a device.
    /// </summary>
    public enum DeviceCtlStat
    {
        Success = 0,
        DeviceReadError,
        DeviceWriteError,
        DeviceReadDataError,
        UnKnown
    }

    /// <summary>
    /// Byte counts of a 16-bit and a 32-bit register value, compared with the byte-count fields.
    /// </summary>
    public class DataBitLenth
    {
        public const int DataBit16 = 2;
        public const int DataBit32 = 4;
    }

    /// <summary>
    /// Chart layouts: three time panels for voltage, current and power, or a shared time panel
    /// plus the volt-ampere curve.
    /// </summary>
    public enum CtStyle
    {
        VAW,
        VA
    }
}
