// Stand-in for the LS-108 lens transmission meter on the far end of a serial line:
// answers the search command and streams a reading every 200 ms while the PC talks to it
// (answers its readings or searches, within the last second); readings and the key are
// set from standard input ("950 500 720", "key").
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

class Program
{
    static readonly byte[] SearchCommand = { 0xAB, 0x10, 0x00, 0x64, 0x00, 0x01, 0x02, 0x00, 0x01, 0xE9, 0x13 };
    static readonly object Sync = new object();
    static int t550 = 1000, t850 = 1000, t940 = 1000;
    static bool keyPressed;
    static int lastHeard = Environment.TickCount - 1000;
    static SerialPort port;

    static void Main(string[] args)
    {
        string portName = args.Length > 0 ? args[0] : "/tmp/ls108";
        port = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One);
        port.Open();
        Console.Error.WriteLine("LS108Meter on " + portName);

        new Thread(ReadPort) { IsBackground = true }.Start();
        new Thread(ReadInput) { IsBackground = true }.Start();

        while (true)
        {
            int a, b, c, key;
            lock (Sync)
            {
                a = t550; b = t850; c = t940;
                key = keyPressed ? 1 : 0;
                keyPressed = false;
            }
            if (Environment.TickCount - lastHeard < 1000)
                Send(new byte[] {
                    0xAB, 0x28, 0x00, 0x00, 0x00, 0x04, 0x08,
                    (byte)(a >> 8), (byte)a, (byte)(b >> 8), (byte)b,
                    (byte)(c >> 8), (byte)c, (byte)(key >> 8), (byte)key });
            Thread.Sleep(200);
        }
    }

    // Sends the bytes followed by their CRC, low byte first.
    static void Send(byte[] body)
    {
        ushort crc = Crc16(body, body.Length);
        byte[] frame = new byte[body.Length + 2];
        Array.Copy(body, frame, body.Length);
        frame[body.Length] = (byte)crc;
        frame[body.Length + 1] = (byte)(crc >> 8);
        lock (port)
            port.Write(frame, 0, frame.Length);
    }

    // Modbus CRC-16: reflected polynomial 0xA001, start 0xFFFF.
    static ushort Crc16(byte[] data, int length)
    {
        ushort crc = 0xFFFF;
        for (int i = 0; i < length; i++)
        {
            crc ^= data[i];
            for (int bit = 0; bit < 8; bit++)
                crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
        }
        return crc;
    }

    // Mono's SerialPort never raises DataReceived, so poll BytesToRead.
    static void ReadPort()
    {
        var received = new List<byte>();
        var buffer = new byte[256];
        while (true)
        {
            int available = port.BytesToRead;
            if (available == 0)
            {
                Thread.Sleep(20);
                continue;
            }
            int n = port.Read(buffer, 0, Math.Min(available, buffer.Length));
            lastHeard = Environment.TickCount;
            for (int i = 0; i < n; i++)
                received.Add(buffer[i]);

            int at;
            while ((at = IndexOf(received, SearchCommand)) >= 0)
            {
                received.RemoveRange(0, at + SearchCommand.Length);
                Send(new byte[] { 0xAB, 0x10, 0x00, 0x64, 0x00, 0x01 });
            }
            // Anything else is ignored; keep only a possible start of a search command.
            if (received.Count >= SearchCommand.Length)
                received.RemoveRange(0, received.Count - (SearchCommand.Length - 1));
        }
    }

    static int IndexOf(List<byte> data, byte[] pattern)
    {
        for (int i = 0; i + pattern.Length <= data.Count; i++)
        {
            int j = 0;
            while (j < pattern.Length && data[i + j] == pattern[j])
                j++;
            if (j == pattern.Length)
                return i;
        }
        return -1;
    }

    // Lines: three numbers (550, 850, 940 nm in tenths of a percent) or "key".
    static void ReadInput()
    {
        string line;
        while ((line = Console.In.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0)
                continue;
            if (line == "key")
            {
                lock (Sync) keyPressed = true;
                continue;
            }
            string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            ushort a, b, c;
            if (parts.Length == 3 && ushort.TryParse(parts[0], out a)
                && ushort.TryParse(parts[1], out b) && ushort.TryParse(parts[2], out c))
            {
                lock (Sync) { t550 = a; t850 = b; t940 = c; }
            }
            else
            {
                Console.Error.WriteLine("expected \"550nm 850nm 940nm\" (e.g. 950 500 720) or \"key\"");
            }
        }
    }
}
