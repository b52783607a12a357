// Stand-in for the maker's communication library (XNetAPI and Modbus), its XNet server and the
// PLC device, none of which can be had here. One simulated PLC answers behind both ports; it is
// read from the plain text device file that the setting XNET_PLC names (sample.plc beside this
// file shows the format). Only the members that the program calls are here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace XNetAPI
{
    public enum XNetRegs { D, OX }

    public struct DeviceInformation
    {
        public int serial;
        public int model;
    }

    /// <summary>
    /// The simulated PLC: registers by area ("D", "OX", "HR"), config blocks of 268 bytes.
    /// Writes stay for the rest of the run; a new file named by XNET_PLC is read anew.
    /// </summary>
    internal static class Device
    {
        public const int ConfigBlockSize = 268;
        static string loadedPath;
        public static DeviceInformation Info;
        static Dictionary<string, ushort> regs;
        static Dictionary<int, byte[]> config;

        public static string FilePath { get { return Environment.GetEnvironmentVariable("XNET_PLC") ?? ""; } }

        public static void Load()
        {
            string path = FilePath;
            if (path == loadedPath) return;
            regs = new Dictionary<string, ushort>();
            config = new Dictionary<int, byte[]>();
            Info = new DeviceInformation();
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] parts = line.Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                string area = parts[0].ToUpperInvariant();
                if (area == "SERIAL") { Info.serial = (int)Number(parts[1]); continue; }
                if (area == "MODEL") { Info.model = (int)Number(parts[1]); continue; }
                int start = (int)Number(parts[1]);
                string rest = parts.Length > 2 ? parts[2].Trim() : "";
                string[] values = rest.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (rest.StartsWith("\""))
                {
                    byte[] text = Encoding.UTF8.GetBytes(rest.Trim('"'));
                    WriteBytes(area, start, (text.Length + 1) / 2, text);
                }
                else
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        if (area == "CONFIG")
                            Block(start)[i] = (byte)Number(values[i]);
                        else
                            Set(area, start + i, (ushort)Number(values[i]));
                    }
                }
            }
            loadedPath = path;
        }

        static uint Number(string text)
        {
            return text.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToUInt32(text.Substring(2), 16) : Convert.ToUInt32(text);
        }

        /// <summary>Holding register 0x7000+n is D n, 0xE790+n (n 0 to 19) is OX 720+n; other holding registers stand alone.</summary>
        static string Key(string area, int address)
        {
            if (area == "HR" && address >= 0x7000 && address < 0x9000)
                return "D" + (address - 0x7000);
            if (area == "HR" && address >= 0xE790 && address < 0xE7A4)
                return "OX" + (720 + address - 0xE790);
            return area + address;
        }

        public static ushort Get(string area, int address)
        {
            ushort value;
            regs.TryGetValue(Key(area, address), out value);
            return value;
        }

        public static void Set(string area, int address, ushort value)
        {
            regs[Key(area, address)] = value;
        }

        /// <summary>Two bytes a register, low byte first.</summary>
        public static byte[] ReadBytes(string area, int address, int count)
        {
            byte[] bytes = new byte[count * 2];
            for (int i = 0; i < count; i++)
            {
                ushort word = Get(area, address + i);
                bytes[i * 2] = (byte)word;
                bytes[i * 2 + 1] = (byte)(word >> 8);
            }
            return bytes;
        }

        public static void WriteBytes(string area, int address, int count, byte[] bytes)
        {
            for (int i = 0; i < count; i++)
            {
                int low = i * 2 < bytes.Length ? bytes[i * 2] : 0;
                int high = i * 2 + 1 < bytes.Length ? bytes[i * 2 + 1] : 0;
                Set(area, address + i, (ushort)(low | high << 8));
            }
        }

        public static byte[] Block(int block)
        {
            byte[] bytes;
            if (!config.TryGetValue(block, out bytes))
                config[block] = bytes = new byte[ConfigBlockSize];
            return bytes;
        }
    }

    /// <summary>The XNet server: it runs when the device file exists.</summary>
    public class Serve
    {
        public bool IfServerIsRunning()
        {
            return File.Exists(Device.FilePath);
        }
    }

    /// <summary>XNet link to the PLC: every call throws until ConnectServer has connected.</summary>
    public class XNetPort
    {
        bool connected;

        public void ConnectServer()
        {
            if (!new Serve().IfServerIsRunning())
                throw new InvalidOperationException("XNet server is not running");
            Device.Load();
            connected = true;
        }

        public void CloseConnectServer()
        {
            connected = false;
        }

        /// <summary>The simulated PLC holds no serial port, so there is nothing to release.</summary>
        public void ReleaseComPort()
        {
        }

        void CheckConnected()
        {
            if (!connected)
                throw new InvalidOperationException("XNet port is not connected");
        }

        public DeviceInformation DeviceInfo
        {
            get { CheckConnected(); return Device.Info; }
        }

        /// <summary>Returns a copy of config block <paramref name="block"/>; the one simulated PLC answers every station.</summary>
        public byte[] ReadConfig(int station, int block)
        {
            CheckConnected();
            return (byte[])Device.Block(block).Clone();
        }

        public void ReadRegs(XNetRegs area, int address, ushort[] values)
        {
            CheckConnected();
            for (int i = 0; i < values.Length; i++)
                values[i] = Device.Get(area.ToString(), address + i);
        }

        public void WriteRegs(XNetRegs area, int address, ushort[] values)
        {
            CheckConnected();
            for (int i = 0; i < values.Length; i++)
                Device.Set(area.ToString(), address + i, values[i]);
        }
    }

    /// <summary>Modbus link to the PLC: calls return 0 on success, non-zero until ConnectServer has connected.</summary>
    public class ModbusPort
    {
        public struct ConnectTarget
        {
        }

        public class CommParameters
        {
        }

        const int NotConnected = -1;
        bool connected;

        public void ConnectServer()
        {
            if (new Serve().IfServerIsRunning())
            {
                Device.Load();
                connected = true;
            }
        }

        public void CloseConnectServer()
        {
            connected = false;
        }

        public int XNS_MB_CloseConnect(ConnectTarget target)
        {
            return connected ? 0 : NotConnected;
        }

        static void Fill(ref byte[] data, byte[] bytes)
        {
            if (data == null || data.Length < bytes.Length)
                data = new byte[bytes.Length];
            Array.Copy(bytes, data, bytes.Length);
        }

        public int XNS_MB_ReadHoldingRegister(ConnectTarget target, int address, int count, ref byte[] data)
        {
            if (!connected) return NotConnected;
            Fill(ref data, Device.ReadBytes("HR", address, count));
            return 0;
        }

        public int XNS_MB_WriteMultiRegister(ConnectTarget target, int address, int count, byte[] data)
        {
            if (!connected) return NotConnected;
            Device.WriteBytes("HR", address, count, data);
            return 0;
        }

        /// <summary>Reads <paramref name="count"/> config bytes; offset k*268+i is byte i of XNet config block k.</summary>
        public int XNS_MB_XJ_ReadConfig(ConnectTarget target, int offset, int count, ref byte[] data)
        {
            if (!connected) return NotConnected;
            byte[] bytes = new byte[count];
            for (int i = 0; i < count; i++)
                bytes[i] = Device.Block((offset + i) / Device.ConfigBlockSize)[(offset + i) % Device.ConfigBlockSize];
            Fill(ref data, bytes);
            return 0;
        }
    }

    /// <summary>Modbus helper that answers the identity of the PLC behind the server.</summary>
    public class ModbusMethod
    {
        public DeviceInformation DeviceInfo
        {
            get { Device.Load(); return Device.Info; }
        }
    }
}

namespace Modbus
{
    public class XNetModbusConfig
    {
        public System.IO.Ports.SerialPort SPortParam;
    }
}
