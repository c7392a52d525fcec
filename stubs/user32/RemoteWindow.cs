// Stand-in for Windows cross-process window messages under Mono: a window of another process is
// a listener on the abstract Unix socket "user32stub:<program folder>:<title>" (the folder keeps
// two copies of the program apart). FindWindow hands out a handle
// (from 0x7FFF0000, above any X window id) that stands for that title; SendMessage to it carries
// msg, wParam, dwData and the WM_COPYDATA text there and brings the int answer back. The socket
// goes away with its process, so a killed program is no longer found.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace User32Helper
{
    /// <summary>What a remote window receives: the message, wParam, dwData (or lParam) and the text.</summary>
    public delegate int RemoteMessageHandler(int msg, int wParam, long dwData, string text);

    public static class RemoteWindow
    {
        private const int FirstHandle = 0x7FFF0000;
        private static readonly List<string> titles = new List<string>();

        public static bool IsRemote(int hWnd)
        {
            lock (titles)
            {
                return hWnd >= FirstHandle && hWnd < FirstHandle + titles.Count;
            }
        }

        /// <summary>The handle for the process listening under title, or 0 when none is.</summary>
        public static int Find(string title)
        {
            Socket socket = Connect(title);
            if (socket == null)
            {
                return 0;
            }
            socket.Close();
            lock (titles)
            {
                int index = titles.IndexOf(title);
                if (index < 0)
                {
                    titles.Add(title);
                    index = titles.Count - 1;
                }
                return FirstHandle + index;
            }
        }

        /// <summary>
        /// Sends the message to the process behind hWnd and waits for its answer; 0 when it is
        /// gone, as SendMessage to a closed window answers.
        /// </summary>
        public static int Send(int hWnd, int msg, int wParam, IntPtr lParam)
        {
            string title;
            lock (titles)
            {
                title = titles[hWnd - FirstHandle];
            }
            long dwData = lParam.ToInt64();
            byte[] text = new byte[0];
            if (msg == User32.WM_COPYDATA && lParam != IntPtr.Zero)
            {
                // COPYDATASTRUCT { IntPtr dwData; int cbData; IntPtr lpData; } with lpData a
                // NUL-terminated string.
                dwData = Marshal.ReadIntPtr(lParam).ToInt64();
                IntPtr lpData = Marshal.ReadIntPtr(lParam, 2 * IntPtr.Size);
                text = Encoding.UTF8.GetBytes(Kernel32.Utf8(lpData) ?? "");
            }
            Socket socket = Connect(title);
            if (socket == null)
            {
                return 0;
            }
            using (NetworkStream stream = new NetworkStream(socket, true))
            {
                BinaryWriter writer = new BinaryWriter(stream);
                writer.Write(msg);
                writer.Write(wParam);
                writer.Write(dwData);
                writer.Write(text.Length);
                writer.Write(text);
                writer.Flush();
                try
                {
                    return new BinaryReader(stream).ReadInt32();
                }
                catch (EndOfStreamException)
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Answers the messages sent to the window titled title, one at a time, in the order they
        /// come, with handler; never returns. While another process listens under that title, it
        /// waits for that one to end.
        /// </summary>
        public static void Listen(string title, RemoteMessageHandler handler)
        {
            Socket listener = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.Unspecified);
            while (true)
            {
                try
                {
                    listener.Bind(new UnixEndPoint(title));
                    break;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            listener.Listen(16);
            while (true)
            {
                Socket client = listener.Accept();
                try
                {
                    using (NetworkStream stream = new NetworkStream(client, true))
                    {
                        BinaryReader reader = new BinaryReader(stream);
                        int msg = reader.ReadInt32();
                        int wParam = reader.ReadInt32();
                        long dwData = reader.ReadInt64();
                        string text = Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadInt32()));
                        int result = handler(msg, wParam, dwData, text);
                        BinaryWriter writer = new BinaryWriter(stream);
                        writer.Write(result);
                        writer.Flush();
                    }
                }
                catch (EndOfStreamException)
                {
                    // FindWindow's probe: connected and closed without a message.
                }
                catch (IOException ex)
                {
                    Console.Error.WriteLine("RemoteWindow: " + ex.Message);
                }
            }
        }

        private static Socket Connect(string title)
        {
            Socket socket = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.Unspecified);
            try
            {
                socket.Connect(new UnixEndPoint(title));
                return socket;
            }
            catch (SocketException)
            {
                socket.Close();
                return null;
            }
        }

        /// <summary>The abstract Unix socket address "\0user32stub:folder:title" (Linux).</summary>
        private class UnixEndPoint : EndPoint
        {
            private readonly string name;

            public UnixEndPoint(string title)
            {
                name = title == null ? null : "\0user32stub:" + Path.GetDirectoryName(typeof(UnixEndPoint).Assembly.Location) + ":" + title;
            }

            public override AddressFamily AddressFamily
            {
                get { return AddressFamily.Unix; }
            }

            public override SocketAddress Serialize()
            {
                byte[] bytes = Encoding.UTF8.GetBytes(name ?? "");
                SocketAddress address = new SocketAddress(AddressFamily.Unix, 2 + bytes.Length);
                for (int i = 0; i < bytes.Length; i++)
                {
                    address[2 + i] = bytes[i];
                }
                return address;
            }

            public override EndPoint Create(SocketAddress socketAddress)
            {
                // The peer of an accepted connection is unnamed.
                return new UnixEndPoint(null);
            }
        }
    }
}
