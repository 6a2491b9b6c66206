using ExamCommon.Client;
using ExamCommon.Common;
using ExamCommon.Communication;
using ExamCommon.Handle;
using ExamCommon.Message;
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Xunit;

namespace ExamSystem.Tests
{
    /// <summary>
    /// A student machine, joined as the student program joins ExamClient and SignalHandle.
    /// </summary>
    sealed class Student
    {
        public readonly ExamClient Client;
        public readonly BlockingCollection<SignalType> Signals = new BlockingCollection<SignalType>();
        public readonly ManualResetEventSlim Connected = new ManualResetEventSlim();
        public int Progress;
        readonly AutoResetEvent sent = new AutoResetEvent(false);

        public Student(int port, string paperFolder = null, int bufferSize = 1024)
        {
            Client = new ExamClient("127.0.0.1", port, bufferSize) { ReceiveFilePath = paperFolder };
            Client.ConnectStateChange += () => { if (Client.IsConnected) Connected.Set(); else Connected.Reset(); };
            Client.SendComplete += package => sent.Set();
            Client.ProgressEvent += (current, count) => Interlocked.Increment(ref Progress);
            Client.ReceiveComplete += package =>
            {
                // A File packet is the paper; it is queued as the DownLoad it answers.
                bool close = SignalHandle.messageProcess(Client, package, signal => Signals.Add(package.DataType == DataType.File ? SignalType.DownLoad : signal));
                if (close) Signals.Add(SignalType.Close);
            };
        }

        public Student Connect()
        {
            Client.Connect();
            Assert.True(Connected.Wait(10000), "not connected");
            return this;
        }

        /// <summary>
        /// The student machine goes away: its socket closes, as when the student program exits.
        /// </summary>
        public void Leave()
        {
            ((Socket)typeof(ExamClient).GetField("clientSocket", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Client)).Close();
        }

        public void Send(SignalType signal, string content = "")
        {
            Client.SendString(XmlHandle.Serialize(new CommunMessage(signal, content)));
            WaitSent();
        }

        public void SendFile(string path)
        {
            Client.SendFile(path);
            WaitSent();
        }

        // SendComplete comes before ExamClient frees its send buffer, and a send before that is dropped.
        void WaitSent()
        {
            Assert.True(sent.WaitOne(10000), "send not completed");
            Thread.Sleep(100);
        }

        /// <summary>
        /// Waits for a signal, passing over others (Timing, say).
        /// </summary>
        public void Expect(SignalType expected)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (Signals.TryTake(out SignalType signal, (int)Math.Max(0, (end - DateTime.Now).TotalMilliseconds)))
            {
                if (signal == expected) return;
            }
            Assert.Fail($"no {expected}");
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static void WaitUntil(Func<bool> condition, string what, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out: " + what);
                Thread.Sleep(50);
            }
        }
    }
}
