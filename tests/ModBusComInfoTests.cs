/*
 * Checks reading, adding, changing and deleting device communication settings in a copy of
 * WSComSet.XML. xUnit builds a new instance for each test, so each test gets its own fresh copy,
 * which Dispose deletes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using tellaRio;
using Xunit;

public class ModBusComInfoTests : IDisposable
{
    // A temporary copy of the shipped, empty WSComSet.XML.
    private readonly string file = Path.GetTempFileName();

    public ModBusComInfoTests()
    {
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setting", "WSComSet.XML"), file, true);
    }

    public void Dispose()
    {
        File.Delete(file);
    }

    /// <summary>
    /// All compared fields are joined into one string, so whole lists can be compared by value and
    /// in order.
    /// </summary>
    private static string Fields(ModBusComInfo m)
    {
        return string.Join("|", m.WSname, m.PortName, m.BaudRate, m.HostAddress, m.SampRate, m.DelayTime,
            m.ReadTimeOut, m.WriteTimeOut, m.protect_V, m.protect_A, m.protect_W, m.recordChangeValue);
    }

    [Fact]
    public void EmptyFileGivesEmptyList()
    {
        Assert.Empty(ModBusComInfo.readWSComSetting(file));
    }

    [Fact]
    public void SaveChangeAndDeleteRoundTrip()
    {
        ModBusComInfo a = new ModBusComInfo { WSname = "PS1", PortName = "/tmp/ws/ttyWS0", BaudRate = 19200, HostAddress = 0xFA,
            SampRate = 500, DelayTime = 10, ReadTimeOut = 300, WriteTimeOut = 400,
            protect_V = 30.5f, protect_A = 5.25f, protect_W = 150f, recordChangeValue = true };
        ModBusComInfo b = new ModBusComInfo { WSname = "PS2", PortName = "COM3" };
        // Neither device is in the file yet, so both are added, and they read back in the order
        // they were saved.
        a.ChangeNoteStation(file);
        b.ChangeNoteStation(file);
        List<ModBusComInfo> read = ModBusComInfo.readWSComSetting(file);
        Assert.Equal(new[] { Fields(a), Fields(b) }, read.ConvertAll(Fields));

        // A change replaces the device in place; the other stays.
        a.PortName = "/tmp/ws/ttyWS1";
        // Because the file stores HostAddress as two hex digits, 0x0A is written as 0A.
        a.HostAddress = 0x0A;
        a.recordChangeValue = false;
        a.ChangeNoteStation(file);
        read = ModBusComInfo.readWSComSetting(file);
        Assert.Equal(new[] { Fields(a), Fields(b) }, read.ConvertAll(Fields));
        Assert.Contains("<HostAddress>0A</HostAddress>", File.ReadAllText(file));

        // Deleting by name removes PS1 and leaves PS2 alone.
        ModBusComInfo.DelNoteStation(file, "PS1");
        read = ModBusComInfo.readWSComSetting(file);
        Assert.Equal(new[] { Fields(b) }, read.ConvertAll(Fields));
    }
}
