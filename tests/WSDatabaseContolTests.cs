/*
 * Checks the chart history query against a fresh database. Each instance points the static
 * DataBaseFileName at its own temporary file and deletes that file in Dispose.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using tellaRio;
using Xunit;

public class WSDatabaseContolTests : IDisposable
{
    /// <summary>
    /// The Guid gives every test a database file that no other run shares.
    /// </summary>
    readonly string file = Path.Combine(Path.GetTempPath(), "WSCollect-" + Guid.NewGuid().ToString("N") + ".db");

    public WSDatabaseContolTests()
    {
        WSDatabaseContol.DataBaseFileName = file;
    }

    public void Dispose()
    {
        File.Delete(file);
    }

    [Fact]
    public void ChartHistoryIsTheDevicesNewestSamplesSinceTheStartOldestFirst()
    {
        DateTime t0 = new DateTime(2026, 1, 2, 8, 0, 0);
        // Written out of time order, with another device's samples between them.
        foreach (int second in new[] { 5, 1, 4, 2, 3, 0 })
        {
            WSDatabaseContol.WriteSQLWSCollect("PS1", second, 0.5f, 2.5f, t0.AddSeconds(second), "/dev/ttyS0", 1);
            WSDatabaseContol.WriteSQLWSCollect("PS2", 100 + second, 1, 1, t0.AddSeconds(second).AddMilliseconds(500), "/dev/ttyS0", 2);
        }
        DataTable table = new DataTable();
        // The PS1 samples since t0+1s are at seconds 1 to 5. The newest three are 3, 4 and 5, and
        // they come back oldest first. PS2 rows are left out by name.
        WSDatabaseContol.GetDataHistoryByDeviceName(t0.AddSeconds(1), "PS1", 3, table);
        Assert.Equal(new[] { 3.0, 4.0, 5.0 }, table.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["Voltage"])));
        Assert.Equal(t0.AddSeconds(3), table.Rows[0]["SampTime"]);
        // Refilled: fewer samples than asked for since the start gives all of them.
        WSDatabaseContol.GetDataHistoryByDeviceName(t0.AddSeconds(4), "PS1", 50, table);
        Assert.Equal(new[] { 4.0, 5.0 }, table.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["Voltage"])));
    }
}
