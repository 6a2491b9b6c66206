/*
 * Integration tests that run InvigilatorServer and ExamClient against each other on loopback. They
 * check packet framing, the signal exchange from login to answer upload, error replies, the
 * connection limit, closing on reset or stop, and client reconnection. Tests start their own
 * server, through StartServer or by hand, and stop it before ending. Returns bounds a call that
 * might hang, so a broken Start or Connect fails the test instead of stalling it.
 */
using ExamCommon.Common;
using ExamCommon.Communication;
using ExamCommon.Handle;
using ExamCommon.Sever;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace ExamSystem.Tests
{
    /// <summary>
    /// The library's jobs, through InvigilatorServer and ExamClient on loopback.
    /// </summary>
    public class ExamCommonTests
    {
        /// <summary>
        /// A fresh folder and port for each test instance keep tests from sharing files or
        /// listeners.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "examcommon-" + Guid.NewGuid().ToString("N"));
        readonly int port = Student.FreePort();
        /// <summary>
        /// 5000 bytes, more than the 1024-byte buffer, in a varying pattern, so a missing or
        /// misplaced chunk changes the comparison.
        /// </summary>
        readonly byte[] paper = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();

        /// <summary>
        /// An invigilator's server with one exam and a paper larger than the buffer, joined to
        /// SignalHandle as the invigilation program joins it.
        /// </summary>
        InvigilatorServer StartServer(int maxConnectNum = 4)
        {
            InvigilatorServer server = new InvigilatorServer(maxConnectNum, 1024);
            server.Init();
            server.ExamInfo.ExamID = "E1";
            server.ExamInfo.ExamName = "Speech";
            // A start of 13:00 and an end of 13:15 give the 900-second duration that the login
            // test expects; BeginSeconds 120 comes back as the seconds-to-start after Confirm.
            server.ExamInfo.ExamStartTime = new DateTime(2026, 12, 14, 13, 0, 0);
            server.ExamInfo.ExamEndTime = new DateTime(2026, 12, 14, 13, 15, 0);
            server.ExamInfo.BeginSeconds = 120;
            server.ExamInfo.HallInfo.HallName = "Hall 2";
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "P1.zip"), paper);
            server.ExamInfo.ExamPaper.Add(new PaperInfo { PaperID = "P1", PaperByte = ByteHandle.GetSendBytesByFile(Path.Combine(folder, "P1.zip")) });
            server.ReceiveFilePath = Path.Combine(folder, "answers");
            Directory.CreateDirectory(server.ReceiveFilePath);
            server.ReceiveComplete += token => SignalHandle.messageProcess(server, token);
            server.Start(new IPEndPoint(IPAddress.Loopback, port));
            return server;
        }

        static AsyncUserToken TokenOf(InvigilatorServer server, string studentId)
        {
            // Searches under the list's lock and returns null when no token has that student ID
            // yet.
            lock (server.m_clients) return server.m_clients.FirstOrDefault(t => t.StudentInfo.StudentID == studentId);
        }

        /// <summary>
        /// Whether the action returns within 5 s; one that hangs is left on its background thread.
        /// </summary>
        static bool Returns(Action action)
        {
            // A background thread lets the test process exit even if the action never returns.
            Thread thread = new Thread(() => action()) { IsBackground = true };
            thread.Start();
            return thread.Join(5000);
        }

        [Fact]
        public void Framing_HeaderSplitAcrossReads_TwoPacketsInOneRead()
        {
            InvigilatorServer server = new InvigilatorServer(2, 1024);
            server.Init();
            BlockingCollection<string> received = new BlockingCollection<string>();
            server.ReceiveComplete += token => received.Add(Encoding.Unicode.GetString(token.packageData.buffer));
            server.Start(new IPEndPoint(IPAddress.Loopback, port));
            byte[] first = ByteHandle.GetSendBytesByString("first");
            byte[] second = ByteHandle.GetSendBytesByString("second");
            // NoDelay stops the sender from merging the 3-byte send with the rest.
            using (TcpClient tcp = new TcpClient { NoDelay = true })
            {
                tcp.Connect(IPAddress.Loopback, port);
                // The first read can hold only the start of the first packet; after the pause, the
                // tail of the first packet and all of the second come in one write.
                tcp.Client.Send(first, 0, 3, SocketFlags.None);
                Thread.Sleep(300);
                tcp.Client.Send(first.Skip(3).Concat(second).ToArray());
                Assert.True(received.TryTake(out string a, 5000));
                Assert.True(received.TryTake(out string b, 5000));
                Assert.Equal(new[] { "first", "second" }, new[] { a, b });
                server.Stop();
            }
        }

        [Fact]
        public void ServerSignals_LoginConfirmPaperStatesAnswer()
        {
            InvigilatorServer server = StartServer();
            // The student's receive folder is the paper folder under the test folder, and it is
            // created before the paper is requested.
            Student student = new Student(port, Path.Combine(folder, "paper")).Connect();
            Directory.CreateDirectory(student.Client.ReceiveFilePath);

            // Content "S1,01" is the student ID and then the seat number, checked below as SeatNum
            // "01".
            student.Send(SignalType.Login, "S1,01");
            student.Expect(SignalType.LoginSuccess);
            Assert.Equal("E1", student.Client.ClientUserInfo.ExamID);
            Assert.Equal("Speech", student.Client.ClientUserInfo.ExamName);
            Assert.Equal("Hall 2", student.Client.ClientUserInfo.HallName);
            Assert.Equal(server.ExamInfo.ExamStartTime, student.Client.ClientUserInfo.ExamStartTime);
            Assert.Equal(900, student.Client.ClientUserInfo.ExamDurationSeconds);

            student.Send(SignalType.Confirm, "S1");
            student.Expect(SignalType.Confirm);
            Assert.Equal(120, student.Client.ClientUserInfo.Seconds);
            Assert.Equal("P1", student.Client.ClientUserInfo.PaperID);
            AsyncUserToken token = TokenOf(server, "S1");
            Assert.Equal("01", token.StudentInfo.SeatNum);
            Assert.Equal(ClientState.OnLine, token.clientState);

            // The paper is larger than the buffer: it comes in chunks, with progress, and whole.
            student.Send(SignalType.DownLoad);
            student.Expect(SignalType.DownLoad);
            // Byte equality shows that the chunks arrived whole and in order.
            Assert.Equal(paper, File.ReadAllBytes(Path.Combine(folder, "paper", "P1.zip")));
            Assert.True(student.Progress > 0);

            student.Send(SignalType.Waiting);
            Student.WaitUntil(() => token.clientState == ClientState.Waiting, "Waiting");
            student.Send(SignalType.Examing);
            Student.WaitUntil(() => token.clientState == ClientState.Examing, "Examing");

            byte[] answer = Enumerable.Range(0, 3000).Select(i => (byte)(i * 3)).ToArray();
            File.WriteAllBytes(Path.Combine(folder, "answer.zip"), answer);
            // The answer is 3000 bytes; once the state reaches Accomplish, it is in the server's
            // receive folder as S1.zip, named after the student ID.
            student.SendFile(Path.Combine(folder, "answer.zip"));
            Student.WaitUntil(() => token.clientState == ClientState.Accomplish, "Accomplish");
            Assert.Equal(answer, File.ReadAllBytes(Path.Combine(server.ReceiveFilePath, "S1.zip")));
            server.Stop();
        }

        [Fact]
        public void ServerSignals_ErrorPaths_AnswerError()
        {
            InvigilatorServer server = StartServer();
            Student first = new Student(port).Connect();
            Student second = new Student(port).Connect();

            // An empty student ID before the comma is answered with Error.
            first.Send(SignalType.Login, ",01");
            first.Expect(SignalType.Error);

            // Confirm is accepted from a connection whose login failed.
            first.Send(SignalType.Confirm, "S1");
            first.Expect(SignalType.Confirm);
            // A second connection that confirms an ID already taken gets Error, and so does an ID
            // that contains '/'.
            second.Send(SignalType.Confirm, "S1");
            second.Expect(SignalType.Error);
            second.Send(SignalType.Confirm, "S/2");
            second.Expect(SignalType.Error);
            // The rejected connection's token still has no student ID, so failed confirms leave it
            // unset.
            Assert.Null(server.m_clients.Single(t => t != TokenOf(server, "S1")).StudentInfo.StudentID);
            server.Stop();
        }

        [Fact]
        public void ClientSignals_TimingAndClose()
        {
            InvigilatorServer server = StartServer();
            Student student = new Student(port).Connect();
            Student.WaitUntil(() => server.m_clients.Count == 1, "accepted");
            // Sending through this connection's own write arguments addresses only that student.
            SocketAsyncEventArgs writer = server.m_clients[0].writeEventArgs;

            // The Timing content 600 becomes the client's ExamDurationSeconds.
            server.SendString(XmlHandle.Serialize(new ExamCommon.Message.CommunMessage(SignalType.Timing, "600")), writer);
            student.Expect(SignalType.Timing);
            Assert.Equal(600, student.Client.ClientUserInfo.ExamDurationSeconds);
            server.SendString(XmlHandle.Serialize(new ExamCommon.Message.CommunMessage(SignalType.Close)), writer);
            student.Expect(SignalType.Close);
            server.Stop();
        }

        [Fact]
        public void Server_AcceptsUpToItsMaximum()
        {
            InvigilatorServer server = StartServer(maxConnectNum: 1);
            BlockingCollection<int> counts = new BlockingCollection<int>();
            server.ClientNumberChange += (number, token) => counts.Add(number);
            Student first = new Student(port).Connect();
            Assert.True(counts.TryTake(out int one, 5000));
            Assert.Equal(1, one);

            using (TcpClient second = new TcpClient())
            {
                second.Connect(IPAddress.Loopback, port);
                // The second connect succeeds at the socket level, but no count change within 1 s
                // shows that the server has not taken it.
                Assert.False(counts.TryTake(out _, 1000));
                // Leaving frees the place: the count drops to 0, then the waiting connection is
                // taken and the count rises to 1.
                first.Leave();
                Assert.True(counts.TryTake(out int zero, 5000));
                Assert.Equal(0, zero);
                Assert.True(counts.TryTake(out int again, 5000));
                Assert.Equal(1, again);
                server.Stop();
                // Stop closes the held connection, which gives 0.
                Assert.True(counts.TryTake(out int stopped, 5000));
                Assert.Equal(0, stopped);
            }
            // Stopped full, then stopped idle: each time it starts again with its place free.
            Thread.Sleep(500);
            // Start must not block waiting for a free place after a stop while full; the pause
            // lets the stop settle.
            Assert.True(Returns(() => server.Start(new IPEndPoint(IPAddress.Loopback, port))), "Start waits for a place");
            server.Stop();
            Thread.Sleep(500);
            // The same holds after a stop with nothing connected, and the restarted server then
            // counts a new student as 1.
            Assert.True(Returns(() => server.Start(new IPEndPoint(IPAddress.Loopback, port))), "Start waits for a place");
            new Student(port).Connect();
            Assert.True(counts.TryTake(out int restarted, 5000));
            Assert.Equal(1, restarted);
            server.Stop();
        }

        [Fact]
        public void Server_StudentResetsDuringSend_ClosedOnce()
        {
            InvigilatorServer server = StartServer();
            BlockingCollection<int> counts = new BlockingCollection<int>();
            server.ClientNumberChange += (number, token) => counts.Add(number);
            using (TcpClient student = new TcpClient())
            {
                student.Connect(IPAddress.Loopback, port);
                Assert.True(counts.TryTake(out int one, 5000));
                // More than the socket buffers hold, so the send is still going when the student resets.
                server.SendMesage(server.m_clients[0].writeEventArgs, new byte[8 << 20]);
                Thread.Sleep(300);
                // A zero linger makes the client send a reset instead of a normal close when it is
                // disposed at the end of the using block.
                student.Client.LingerState = new LingerOption(true, 0);
            }
            Assert.True(counts.TryTake(out int zero, 5000));
            Assert.Equal(0, zero);
            // Another count change within 1 s would mean the connection was closed twice.
            Assert.False(counts.TryTake(out int again, 1000), "closed again, count " + again);
            server.Stop();
        }

        [Fact]
        public void Server_Stop_ClosesStudentsAndListener()
        {
            InvigilatorServer server = StartServer();
            Student first = new Student(port).Connect();
            Student second = new Student(port).Connect();
            Student.WaitUntil(() => server.m_clients.Count == 2, "accepted");
            BlockingCollection<int> counts = new BlockingCollection<int>();
            // Subscribing only after both students are accepted means only the closes are counted:
            // 2 to 1, then 1 to 0.
            server.ClientNumberChange += (number, token) => counts.Add(number);

            server.Stop();
            Student.WaitUntil(() => counts.Count == 2, "both closed");
            Thread.Sleep(500);
            Assert.Equal(new[] { 1, 0 }, counts.ToArray());
            Assert.Empty(server.m_clients);
            // Stop also closes the listener, so a new connect is refused.
            Assert.Throws<SocketException>(() => new TcpClient().Connect(IPAddress.Loopback, port));
        }

        [Fact]
        public void Client_RetriesUntilServerIsUp_ReconnectsAfterDrop()
        {
            // A connect that fails before ConnectAsync returns raises no event, and Connect still returns.
            SocketError failed = SocketError.Success;
            Assert.True(Returns(() => failed = new ExamCommon.Client.ExamClient("0.0.0.0", 0, 1024).Connect()), "Connect did not return");
            Assert.Equal(SocketError.AddressNotAvailable, failed);

            Student student = new Student(port);
            // Connecting on a background thread keeps the test free while the client keeps trying.
            new Thread(() => student.Client.Connect()) { IsBackground = true }.Start();
            Thread.Sleep(1000);
            // After 1 s with no server the client is still unconnected; once the server starts, it
            // must connect within 8 s with no further Connect call.
            Assert.False(student.Connected.IsSet);
            InvigilatorServer server = StartServer();
            Assert.True(student.Connected.Wait(8000), "not connected after the server came up");
            Student.WaitUntil(() => server.m_clients.Count == 1, "accepted");

            server.Stop();
            // Stopping the server drops the client; a new server on the same port is reached again
            // and answers a login.
            Student.WaitUntil(() => !student.Connected.IsSet, "dropped");
            server = StartServer();
            Assert.True(student.Connected.Wait(8000), "not reconnected");
            student.Send(SignalType.Login, "S1,01");
            student.Expect(SignalType.LoginSuccess);
            server.Stop();
        }
    }
}
