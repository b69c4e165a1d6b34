// Game server stand-in: the listener. Listens on 127.0.0.1 (port 8080, or the first argument, or GAMESERVER_PORT),
// one thread per client link (Session).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAMESERVER_PORT");
            Start(string.IsNullOrEmpty(port) ? 8080 : int.Parse(port));
            Thread.Sleep(Timeout.Infinite);
        }

        // 开始监听; 停止时 Stop() 返回的 listener
        public static TcpListener Start(int port)
        {
            Settings.Load(Path.Combine(AppContext.BaseDirectory, "settings.txt"));
            State state = new State((uint)Settings.Int("firstUin", 10001));
            Handlers.RegisterAll();

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Log("game server stand-in listening on 127.0.0.1:" + port);

            Thread acceptThread = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        Session session = new Session(listener.AcceptTcpClient(), state);
                        Thread thread = new Thread(session.Run);
                        thread.IsBackground = true;
                        thread.Start();
                    }
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }
            });
            acceptThread.IsBackground = true;
            acceptThread.Start();
            return listener;
        }

        public static void Log(string text)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
        }
    }
}
