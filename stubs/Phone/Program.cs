// Stand-in for the GamePad phone app, which can't be had here. It plays the phone's side of the
// protocol as GamePad's App.connect and Device read and write it: it announces itself by UDP,
// answers GamePad's TCP connection, keeps it alive, prints what GamePad sends and turns commands
// read on stdin into button, stick, name and exit messages, and into a raw command or the end of
// its connection.
//
// Usage: mono Phone.exe [--ip 127.0.0.1] [--port 24555] [--name Phone] [--uid UID]
//                       [--version 17] [--pro] [--host 127.0.0.1] [--silent]
// --silent announces nothing, for a phone that is added by IP and port.
// stdin: press|release A|B|X|Y, stick X Y, name NEW, exit, exit-udp, pause SECONDS,
//        command HEX... (the bytes of a command, such as one GamePad can't read), disconnect, quit
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace Phone
{
    class Program
    {
        /// <summary>
        /// The AES-128 key that GamePad holds, also used as its IV.
        /// </summary>
        static readonly byte[] aesKey = new byte[16];
        static readonly byte[] end = { 0, 0, 0, 0 };
        static readonly Dictionary<byte, string> messageNames = new Dictionary<byte, string>
        {
            { 2, "toast: " }, { 3, "cursor vibration: " }, { 4, "button vibration: " },
            { 5, "cursor type: " }, { 6, "udp port 1: " }, { 8, "udp port 2: " },
        };

        static readonly object sync = new object();
        static IPAddress ip = IPAddress.Loopback;
        static int tcpPort = 24555;
        static string name = "Phone";
        static string uid = "phone-0000";
        static byte version = 17;
        static bool pro;
        static string host = "127.0.0.1";
        static bool silent;

        static UdpClient udp1, udp2;
        static TcpClient current;
        static IPEndPoint gamePadUdp;
        static bool connectedOnce;
        static DateTime pausedUntil;
        static byte buttons, stickX = 64, stickY = 64, messageId;

        static void Main(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--ip": ip = IPAddress.Parse(args[++i]); break;
                    case "--port": tcpPort = int.Parse(args[++i]); break;
                    case "--name": name = args[++i]; break;
                    case "--uid": uid = args[++i]; break;
                    case "--version": version = byte.Parse(args[++i]); break;
                    case "--pro": pro = true; break;
                    case "--host": host = args[++i]; break;
                    case "--silent": silent = true; break;
                    default: throw new ArgumentException("unknown setting " + args[i]);
                }
            }
            udp1 = BindUdp(tcpPort + 1000);
            udp2 = BindUdp(((IPEndPoint)udp1.Client.LocalEndPoint).Port + 1);
            TcpListener listener = new TcpListener(ip, tcpPort);
            listener.Start();
            Console.WriteLine("listening on " + ip + ":" + tcpPort);
            if (!silent)
                new Thread(Announce) { IsBackground = true }.Start();
            new Thread(() => Accept(listener)) { IsBackground = true }.Start();
            new Thread(KeepAlive) { IsBackground = true }.Start();

            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                try
                {
                    Command(line.Trim().Split(new[] { ' ' }, 2));
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + e.Message);
                }
            }
            Environment.Exit(0);
        }

        /// <summary>
        /// GamePad reads the phone's UDP ports as little-endian UInt16 from a zero-terminated
        /// packet, so each port has no zero byte.
        /// </summary>
        static UdpClient BindUdp(int port)
        {
            for (; ; port++)
            {
                if ((port & 0xFF) == 0 || (port >> 8) == 0)
                    continue;
                try
                {
                    return new UdpClient(new IPEndPoint(ip, port));
                }
                catch (SocketException) { }
            }
        }

        static byte[] Encrypt(string text)
        {
            using (RijndaelManaged aes = new RijndaelManaged { Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7, KeySize = 128, BlockSize = 128, Key = aesKey, IV = aesKey })
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                return aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
            }
        }

        static void Announce()
        {
            byte[] message = Encrypt("GamePadAndroidApp " + ip + ":" + tcpPort + " " + version);
            IPEndPoint target = new IPEndPoint(IPAddress.Parse(host), 24466);
            while (!connectedOnce)
            {
                udp1.Send(message, message.Length, target);
                Thread.Sleep(1000);
            }
        }

        static void Accept(TcpListener listener)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                lock (sync)
                {
                    if (current != null)
                        current.Close();
                    current = client;
                    connectedOnce = true;
                }
                Console.WriteLine("connected");
                SendTcp(new byte[] { (byte)(pro ? 0x03 : 0x01), version, 0, 0 }.Concat(Encrypt(name + "\0" + uid)).ToArray());
                SendTcp(new byte[] { 6 }.Concat(BitConverter.GetBytes((short)((IPEndPoint)udp1.Client.LocalEndPoint).Port)).ToArray());
                SendTcp(new byte[] { 8 }.Concat(BitConverter.GetBytes((short)((IPEndPoint)udp2.Client.LocalEndPoint).Port)).ToArray());
                new Thread(() => Read(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Reads GamePad's messages: a type byte, then text up to four zero bytes. An exit (254)
        /// may come without text; it ends this connection, as its end from GamePad's side does.
        /// </summary>
        static void Read(TcpClient client)
        {
            try
            {
                Stream stream = client.GetStream();
                int type;
                while ((type = stream.ReadByte()) >= 0)
                {
                    if (type == 254)
                    {
                        Console.WriteLine("exit");
                        break;
                    }
                    List<byte> text = new List<byte>();
                    while (text.Count < 4 || text.Skip(text.Count - 4).Any(b => b != 0))
                        text.Add(checked((byte)stream.ReadByte()));
                    string content = Encoding.UTF8.GetString(text.ToArray(), 0, text.Count - 4);
                    if (type == 6)
                        gamePadUdp = new IPEndPoint(((IPEndPoint)client.Client.RemoteEndPoint).Address, int.Parse(content));
                    string label;
                    Console.WriteLine((messageNames.TryGetValue((byte)type, out label) ? label : type == 1 ? "" : "message " + type + ": ") + content);
                }
            }
            catch (Exception) { }
            lock (sync)
            {
                if (current == client)
                    current = null;
            }
            client.Close();
        }

        /// <summary>
        /// A command to GamePad over TCP: 0xFF, the command, and the four zero bytes that end
        /// every packet.
        /// </summary>
        static void SendTcp(byte[] command)
        {
            byte[] packet = new byte[] { 0xFF }.Concat(command).Concat(end).ToArray();
            lock (sync)
            {
                try
                {
                    if (current != null)
                        current.GetStream().Write(packet, 0, packet.Length);
                }
                catch (Exception) { }
            }
        }

        static void SendUdp(byte[] packet)
        {
            lock (sync)
            {
                if (current != null && gamePadUdp != null)
                    udp1.Send(packet, packet.Length, gamePadUdp);
            }
        }

        /// <summary>
        /// The state packet: buttons, stick x and y, and a message id that rises from 1 to 255
        /// and wraps to 1.
        /// </summary>
        static void SendState()
        {
            lock (sync)
            {
                messageId = (byte)(messageId % 255 + 1);
                SendUdp(new byte[] { buttons, stickX, stickY, messageId });
            }
        }

        static void KeepAlive()
        {
            while (true)
            {
                if (DateTime.Now >= pausedUntil)
                {
                    SendTcp(new byte[] { 0xFF });
                    SendState();
                }
                Thread.Sleep(400);
            }
        }

        static void Command(string[] command)
        {
            switch (command[0])
            {
                case "press":
                case "release":
                    byte bit = (byte)(1 << (4 + "ABXY".IndexOf(command[1].ToUpper()[0])));
                    lock (sync)
                        buttons = command[0] == "press" ? (byte)(buttons | bit) : (byte)(buttons & ~bit);
                    SendState();
                    break;
                case "stick":
                    string[] xy = command[1].Split(' ');
                    lock (sync)
                    {
                        stickX = byte.Parse(xy[0]);
                        stickY = byte.Parse(xy[1]);
                    }
                    SendState();
                    break;
                case "name":
                    name = command[1];
                    SendTcp(new byte[] { 0x02 }.Concat(Encrypt(name)).ToArray());
                    break;
                case "exit":
                    SendTcp(new byte[] { 254 });
                    break;
                case "exit-udp":
                    SendUdp(new byte[] { 0xFF, 254 });
                    break;
                case "command":
                    SendTcp(command[1].Split(' ').Select(hex => Convert.ToByte(hex, 16)).ToArray());
                    break;
                case "disconnect":
                    // ends the phone's side of the connection, as closing it does
                    lock (sync)
                        current.Client.Shutdown(SocketShutdown.Send);
                    break;
                case "pause":
                    pausedUntil = DateTime.Now.AddSeconds(double.Parse(command[1]));
                    Thread.Sleep(pausedUntil - DateTime.Now);
                    break;
                default:
                    throw new ArgumentException("unknown command " + command[0]);
            }
        }
    }
}
