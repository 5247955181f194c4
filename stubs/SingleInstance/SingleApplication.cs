// Stand-in for the SingleInstance library, which no package registry serves. The first process
// of a program holds a listening socket on a loopback port derived from the program's name; a
// second process of the same program cannot bind that port and is told it is not the first.
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;

namespace SingleInstance
{
    public static class SingleApplication
    {
        private static TcpListener instanceLock;

        public static bool Run()
        {
            if (instanceLock != null)
                return true;
            int hash = 0;
            foreach (char c in Assembly.GetEntryAssembly().GetName().Name)
                hash = hash * 31 + c;
            try
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, 30000 + (hash & 0x7FF));
                listener.Start();
                instanceLock = listener;
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
