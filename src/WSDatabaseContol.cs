/*
 * Keeps measured samples in a SQLite file in the program's base directory, one row per sample.
 * Each public method takes the single static lock, opens a fresh connection through
 * OpenConnection, runs one parameterised statement and disposes the connection before the lock is
 * released. Inserts add one sample at a time. Two reads fill DataTables, one with the latest
 * samples of one device and one for a device or time filter. A delete trims rows by time.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace tellaRio
{
    /// <summary>
    /// Stores every sample in the SQLite file beside the program, table WSCollect. The polling
    /// threads and the refresh thread call it at once, so each call runs alone under one lock.
    /// </summary>
    public class WSDatabaseContol
    {
        /// <summary>
        /// Built from the base directory rather than the working directory, so the same file is
        /// used however the program is started.
        /// </summary>
        public static string DataBaseFileName = AppDomain.CurrentDomain.BaseDirectory + "WSCollect.db";
        /// <summary>
        /// Shared by every method, so a read never overlaps an insert or a delete made through this
        /// class.
        /// </summary>
        private static Object dataBaseLock = new Object();
        /// <summary>
        /// Shared by both reads; its column order is the column order of the filled DataTables, and
        /// its trailing space lets a WHERE clause follow directly.
        /// </summary>
        private const string SelectColumns = "SELECT id, Mname, Voltage, Current, Power, SampTime, Port, MAddress FROM WSCollect ";

        /// <summary>
        /// Opens the file, creating it and the table on first use.
        /// </summary>
        private static SqliteConnection OpenConnection()
        {
            // A new connection per call; the caller's using disposes it inside the lock, so no
            // connection outlives a call.
            SqliteConnection conn = new SqliteConnection("Data Source=" + DataBaseFileName);
            conn.Open();
            // Runs on every open, so a missing file or table is rebuilt before the statement that
            // needs it. The index on (Mname, SampTime) matches the device filter and time ordering
            // of the reads.
            using (SqliteCommand cmd = new SqliteCommand("CREATE TABLE IF NOT EXISTS WSCollect (id INTEGER PRIMARY KEY AUTOINCREMENT, " +
                "Mname TEXT, Voltage REAL, Current REAL, Power REAL, SampTime DATETIME, Port TEXT, MAddress INTEGER);" +
                "CREATE INDEX IF NOT EXISTS WSCollect_Mname_SampTime ON WSCollect (Mname, SampTime);", conn))
            {
                cmd.ExecuteNonQuery();
            }
            return conn;
        }

        /// <summary>
        /// id comes from AUTOINCREMENT, so two samples with the same SampTime still sort by
        /// insertion order through id.
        /// </summary>
        public static void WriteSQLWSCollect(string Mname, float Voltage, float Current, float Power, DateTime SampTime, string Port, byte MAddress)
        {
            lock (dataBaseLock)
            {
                using (SqliteConnection conn = OpenConnection())
                using (SqliteCommand cmd = new SqliteCommand("INSERT INTO WSCollect (Mname, Voltage, Current, Power, SampTime, Port, MAddress) " +
                    "VALUES (@Mname, @Voltage, @Current, @Power, @SampTime, @Port, @MAddress)", conn))
                {
                    // Values are bound as parameters, so quotes in a device or port name cannot
                    // alter the SQL text.
                    cmd.Parameters.AddWithValue("@Mname", Mname);
                    cmd.Parameters.AddWithValue("@Voltage", Voltage);
                    cmd.Parameters.AddWithValue("@Current", Current);
                    cmd.Parameters.AddWithValue("@Power", Power);
                    // Bound the same way as the times in the reads and the delete, so the
                    // comparisons there use one stored form.
                    cmd.Parameters.AddWithValue("@SampTime", SampTime);
                    cmd.Parameters.AddWithValue("@Port", Port);
                    cmd.Parameters.AddWithValue("@MAddress", MAddress);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Refills nDataTable with the newest nCount samples of Mname taken since beginTime, oldest
        /// first.
        /// </summary>
        public static void GetDataHistoryByDeviceName(DateTime beginTime, string Mname, int nCount, DataTable nDataTable)
        {
            lock (dataBaseLock)
            {
                // The inner query takes the newest nCount rows by descending time, with id
                // breaking ties, and the outer query puts them back in ascending order. With 500
                // matching rows and nCount 100, the result is rows 401 to 500, oldest first.
                // nCount 0 gives no rows, and a negative nCount means no limit in SQLite.
                using (SqliteConnection conn = OpenConnection())
                using (SqliteCommand cmd = new SqliteCommand("SELECT * FROM (" + SelectColumns +
                    "WHERE Mname = @Mname AND SampTime >= @beginTime ORDER BY SampTime DESC, id DESC LIMIT @nCount) ORDER BY SampTime, id", conn))
                {
                    cmd.Parameters.AddWithValue("@Mname", Mname);
                    cmd.Parameters.AddWithValue("@beginTime", beginTime);
                    cmd.Parameters.AddWithValue("@nCount", nCount);
                    // Clear removes rows but keeps the columns, so a refill of the same table maps
                    // onto them. If Fill then fails, the table stays empty.
                    nDataTable.Clear();
                    using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
                    {
                        adapter.Fill(nDataTable);
                    }
                }
            }
        }

        /// <summary>
        /// The samples of one device, or of all with allDevice, taken from beginTime to endTime,
        /// or at any time with allTime, in time order.
        /// </summary>
        public static DataTable GetDataHistoryByTime(string Mname, DateTime beginTime, DateTime endTime, bool allDevice, bool allTime)
        {
            // A new table per call, so each caller owns its result.
            DataTable nDataTable = new DataTable("WSCollect");
            lock (dataBaseLock)
            {
                // The flags switch filters off inside the SQL. With allDevice true the Mname test
                // is skipped, and with allTime true the date range is skipped, so one statement
                // covers all four cases. BETWEEN includes both ends. When beginTime is after
                // endTime and allTime is false, no row matches.
                using (SqliteConnection conn = OpenConnection())
                using (SqliteCommand cmd = new SqliteCommand(SelectColumns +
                    "WHERE (@allDevice OR Mname = @Mname) AND (@allTime OR SampTime BETWEEN @beginTime AND @endTime) ORDER BY SampTime, id", conn))
                {
                    cmd.Parameters.AddWithValue("@Mname", Mname);
                    // Both flags are bound as booleans, which SQLite evaluates as 1 or 0 in the
                    // OR.
                    cmd.Parameters.AddWithValue("@allDevice", allDevice);
                    cmd.Parameters.AddWithValue("@allTime", allTime);
                    cmd.Parameters.AddWithValue("@beginTime", beginTime);
                    cmd.Parameters.AddWithValue("@endTime", endTime);
                    using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
                    {
                        adapter.Fill(nDataTable);
                    }
                }
            }
            return nDataTable;
        }

        /// <summary>
        /// Deletes the samples taken before beforeTime.
        /// </summary>
        public static void DelDataHistoryByDateTime(DateTime beforeTime)
        {
            lock (dataBaseLock)
            {
                // Strictly older rows only: a sample taken exactly at beforeTime stays.
                using (SqliteConnection conn = OpenConnection())
                using (SqliteCommand cmd = new SqliteCommand("DELETE FROM WSCollect WHERE SampTime < @beforeTime", conn))
                {
                    cmd.Parameters.AddWithValue("@beforeTime", beforeTime);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
