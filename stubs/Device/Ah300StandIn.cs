// Stand-in for the AH300 radio, a device that is not rebuilt here. It listens on loopback at the port
// given (the program's DevicePort setting), answers the ControlCodes protocol that StreamCallDispatcher
// speaks, keeps the name, version, data and settings written to it, answers reads from them and answers
// NAK to what it does not take: an unknown code, data without an erase first, or more data than its flash holds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public sealed class Ah300StandIn
{
    public const int Capacity = 512 * 1024;
    private const byte Ack = 6, Nak = 21, Eot = 4, Can = 24;
    private readonly TcpListener listener;
    private readonly Dictionary<string, byte[]> memory = new Dictionary<string, byte[]>();
    private MemoryStream flash;

    public Ah300StandIn(int port)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        memory["name"] = Encoding.UTF8.GetBytes("AH300");
        memory["version"] = Encoding.UTF8.GetBytes("10.01.01");
    }

    public static void Main(string[] args)
    {
        Ah300StandIn device = new Ah300StandIn(int.Parse(args[0]));
        device.Start();
        Console.WriteLine("AH300 stand-in on port {0}, firmware version 10.01.01. Press Enter to stop.", args[0]);
        Console.ReadLine();
        device.Stop();
    }

    public void Start()
    {
        listener.Start();
        new Thread(Accept) { IsBackground = true }.Start();
    }

    public void Stop()
    {
        listener.Stop();
    }

    public byte[] Get(string key)
    {
        lock (memory)
        {
            byte[] value;
            return memory.TryGetValue(key, out value) ? value : null;
        }
    }

    private void Accept()
    {
        try
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }
        catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
        {
        }
    }

    private void Serve(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            BinaryReader reader = new BinaryReader(stream, Encoding.UTF8);
            BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8);
            try
            {
                while (true)
                {
                    Answer((char) reader.ReadByte(), reader, writer);
                    writer.Flush();
                }
            }
            catch (IOException)
            {
            }
        }
    }

    private void Answer(char code, BinaryReader reader, BinaryWriter writer)
    {
        lock (memory)
        {
            switch (code)
            {
                case 'C':
                    writer.Write(Ack);
                    break;
                case 'N':
                    memory["name"] = Encoding.UTF8.GetBytes(reader.ReadString());
                    writer.Write(Ack);
                    break;
                case 'W':
                    string key = reader.ReadString();
                    memory[key] = reader.ReadBytes(reader.ReadInt32());
                    writer.Write(Ack);
                    break;
                case 'R':
                    byte[] value;
                    if (memory.TryGetValue(reader.ReadString(), out value))
                    {
                        writer.Write((byte) 'D');
                        writer.Write(value.Length);
                        writer.Write(value);
                    }
                    else
                    {
                        writer.Write(Nak);
                    }
                    break;
                case 'E':
                    flash = new MemoryStream();
                    writer.Write(Ack);
                    break;
                case 'D':
                    byte[] chunk = reader.ReadBytes(reader.ReadInt32());
                    bool fits = flash != null && flash.Length + chunk.Length <= Capacity;
                    if (fits)
                    {
                        flash.Write(chunk, 0, chunk.Length);
                    }
                    writer.Write(fits ? Ack : Nak);
                    break;
                case (char) Eot:
                    if (flash != null)
                    {
                        memory["data"] = flash.ToArray();
                    }
                    writer.Write(flash != null ? Ack : Nak);
                    flash = null;
                    break;
                case (char) Can:
                    flash = null;
                    writer.Write(Ack);
                    break;
                default:
                    writer.Write(Nak);
                    break;
            }
        }
    }
}
