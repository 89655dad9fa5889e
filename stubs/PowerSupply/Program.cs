// A stand-in for the power supply: a DC regulated power supply that speaks Modbus RTU over a
// serial line, a device that can't be had here. It lets the program be run and tested without
// the hardware.
//
// Usage: mono PowerSupply.exe <serial device> [load resistance in ohms, default 10] [address, default 1]
// The serial device is one end of a pty pair in raw mode (see ../serial-line.sh, which starts it).
//
// It answers function 3 (read holding registers) and function 6 (write single register) frames
// addressed to it, with the register layout of setting/DevicesClassInfo.XML and
// setting/ShortCutKey.XML. A write answers with the echo of the request. Frames to another
// address get no answer. Readings follow what was written: with the output on, voltage = set
// voltage, current = the smaller of set current and voltage / load resistance, power =
// voltage x current; with the output off, all three are 0.
using System;
using System.Collections.Generic;
using System.IO;

namespace PowerSupplyStandIn
{
    class Program
    {
        // Decimals it reports in register 0x0005: voltage 2, current 3, power 2.
        const int VolDec = 100, CurDec = 1000, PowDec = 100;
        const ushort Model = 3005;          // model number, 30 V / 5 A
        const string ClassID = "PS";        // class, two ASCII characters
        const ushort KeyBase = 0x0050, KeyCount = 3;   // shortcut keys: 4 registers each

        static byte address = 1;
        static double loadOhms = 10.0;
        // Stored registers; the readings 0x0010-0x0013 are computed when read.
        static Dictionary<ushort, ushort> regs = new Dictionary<ushort, ushort>();

        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: mono PowerSupply.exe <serial device> [load ohms] [address]");
                return 2;
            }
            if (args.Length > 1) loadOhms = double.Parse(args[1], System.Globalization.CultureInfo.InvariantCulture);
            if (args.Length > 2) address = byte.Parse(args[2]);

            regs[0x0001] = 0;                                   // output switch, off at start
            regs[0x0002] = 0;                                   // protection state
            regs[0x0003] = Model;
            regs[0x0004] = (ushort)(ClassID[0] << 8 | ClassID[1]);
            regs[0x0005] = 0x0232;                              // V decimals 2; I 3 (bits 4-7), P 2 (bits 0-3)
            regs[0x0020] = 3100;                                // OVP 31.00 V
            regs[0x0021] = 5100;                                // OCP 5.100 A
            regs[0x0022] = 0; regs[0x0023] = 15500;             // OPP 155.00 W, 32 bits high word first
            regs[0x0030] = 500;                                 // set voltage 5.00 V
            regs[0x0031] = 1000;                                // set current 1.000 A
            regs[0x8801] = 0; regs[0x8802] = 0; regs[0x8803] = 1; regs[0x8804] = 1;
            regs[0x9999] = address;
            regs[0xCCCC] = 0;
            for (int k = 0; k < KeyCount; k++)
            {
                ushort a = (ushort)(KeyBase + 4 * k);
                regs[a] = (ushort)(500 * (k + 1));              // voltage 5, 10, 15 V
                regs[(ushort)(a + 1)] = 1000;                   // current 1.000 A
                regs[(ushort)(a + 2)] = 10;                     // time span, s
                regs[(ushort)(a + 3)] = 0;                      // enable
            }

            using (FileStream port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                Console.WriteLine("power supply stand-in on {0}, address {1}, load {2} ohm", args[0], address, loadOhms);
                byte[] chunk = new byte[256];
                List<byte> buf = new List<byte>();
                while (true)
                {
                    int n = port.Read(chunk, 0, chunk.Length);
                    if (n <= 0) return 0;                       // the line went away
                    for (int i = 0; i < n; i++) buf.Add(chunk[i]);
                    // Both requests are 8 bytes. A window that is not a frame with a good CRC
                    // loses its first byte, so the reader finds the next frame start.
                    while (buf.Count >= 8)
                    {
                        byte[] frame = buf.GetRange(0, 8).ToArray();
                        ushort crc = Crc(frame, 6);
                        if ((frame[1] == 3 || frame[1] == 6) && frame[6] == (crc & 0xFF) && frame[7] == (crc >> 8))
                        {
                            buf.RemoveRange(0, 8);
                            byte[] reply = Answer(frame);
                            if (reply != null)
                            {
                                port.Write(reply, 0, reply.Length);
                                port.Flush();
                            }
                            if (frame[0] == address && frame[1] == 6 && reply != null && frame[2] == 0x99 && frame[3] == 0x99)
                            {
                                address = frame[5];                 // moves after the echo
                            }
                        }
                        else
                        {
                            buf.RemoveAt(0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The reply to a well-formed frame, or null when it is addressed to another device.
        /// </summary>
        static byte[] Answer(byte[] f)
        {
            if (f[0] != address) return null;
            ushort start = (ushort)(f[2] << 8 | f[3]);
            ushort value = (ushort)(f[4] << 8 | f[5]);
            if (f[1] == 3)
            {
                if (value < 1 || value > 125) return Error(f[1], 3);
                byte[] r = new byte[3 + 2 * value + 2];
                r[0] = address; r[1] = 3; r[2] = (byte)(2 * value);
                for (int i = 0; i < value; i++)
                {
                    ushort v;
                    if (!Read((ushort)(start + i), out v)) return Error(f[1], 2);
                    r[3 + 2 * i] = (byte)(v >> 8);
                    r[4 + 2 * i] = (byte)v;
                }
                return WithCrc(r);
            }
            // Function 6: only the settings can be written.
            bool writable = start == 0x0001 || (start >= 0x0020 && start <= 0x0023) || start == 0x0030 || start == 0x0031
                || (start >= 0x8801 && start <= 0x8804) || start == 0x9999 || start == 0xCCCC
                || (start >= KeyBase && start < KeyBase + 4 * KeyCount);
            if (!writable) return Error(f[1], 2);
            if ((start == 0x0001 && value > 1) || (start == 0x9999 && (value < 1 || value > 247))) return Error(f[1], 3);
            regs[start] = value;
            return (byte[])f.Clone();
        }

        /// <summary>
        /// One register as read: the readings are computed from the output switch and the set values.
        /// </summary>
        static bool Read(ushort reg, out ushort v)
        {
            v = 0;
            if (reg >= 0x0010 && reg <= 0x0013)
            {
                uint vol = 0, cur = 0, pow = 0;
                if (regs[0x0001] == 1)
                {
                    vol = regs[0x0030];
                    double amps = Math.Min(regs[0x0031] / (double)CurDec, vol / (double)VolDec / loadOhms);
                    cur = (uint)Math.Round(amps * CurDec);
                    pow = (uint)Math.Round(vol / (double)VolDec * cur / CurDec * PowDec);
                }
                if (reg == 0x0010) v = (ushort)vol;
                else if (reg == 0x0011) v = (ushort)cur;
                else if (reg == 0x0012) v = (ushort)(pow >> 16);
                else v = (ushort)pow;
                return true;
            }
            return regs.TryGetValue(reg, out v);
        }

        static byte[] Error(byte function, byte code)
        {
            return WithCrc(new byte[] { address, (byte)(function | 0x80), code, 0, 0 });
        }

        static byte[] WithCrc(byte[] r)
        {
            ushort crc = Crc(r, r.Length - 2);
            r[r.Length - 2] = (byte)(crc & 0xFF);   // low byte goes first on the line
            r[r.Length - 1] = (byte)(crc >> 8);
            return r;
        }

        /// <summary>
        /// The standard Modbus RTU CRC-16 (reflected polynomial 0xA001, start 0xFFFF).
        /// </summary>
        static ushort Crc(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }
    }
}
