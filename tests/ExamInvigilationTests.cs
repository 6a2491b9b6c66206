/*
 * Runs the invigilation program end to end in xunit tests. Each test builds an InvigilationProgram
 * with an exam start and end time and optional settings, connects Student machines to its Port
 * over loopback TCP, and then checks label texts, seat controls and counters. Two tests also start
 * outside processes: a service executable run under mono and a Python pyftpdlib FTP server. Both
 * listen on ports from Student.FreePort and are killed in finally blocks. Parallel test runs are
 * turned off for the assembly, so tests that bind ports and start processes run one at a time.
 */
using ExamCommon.Common;
using ExamInvigilation.CustomControls;
using ExamInvigilation.Invigilation.Handles;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ExamSystem.Tests
{
    /// <summary>
    /// The invigilation program's jobs, through MDIMainForm and FrmInvigilation as Program joins them.
    /// </summary>
    public class ExamInvigilationTests
    {
        /// <summary>
        /// Read once when the type is initialized, and used by the tests whose exam times need no
        /// precision; the countdown test takes a fresh DateTime.Now instead.
        /// </summary>
        static readonly DateTime Now = DateTime.Now;

        /// <summary>
        /// Each row gives a Direction and the expected cells of seats 03 and 04. With "1", seat 03
        /// is at column 1, row 0; with "2", it moves to column 0, row 1. Seat 04 stays at column 1,
        /// row 1 in both.
        /// </summary>
        [Theory]
        [InlineData("1", 1, 0, 1, 1)]
        [InlineData("2", 2, 0, 0, 1)]
        public void Start_MonitorViewListens_SeatGridFollowsSettings(string direction, int column03, int row03, int column04, int row04)
        {
            Dictionary<string, string> settings = new Dictionary<string, string> { ["ColumnCount"] = "3", ["Direction"] = direction, ["PCCount"] = "5" };
            using (InvigilationProgram program = new InvigilationProgram(Now.AddHours(1), Now.AddHours(2), settings))
            {
                // The monitor view is expected to sit inside the main form as an MDI child.
                Assert.Same(program.Main, program.Ui(() => program.View.MdiParent));
                Assert.Equal("考场：第二考场", program.Text("HallInfo"));
                // The start is shown with date and minutes, but the end only as hour and minute.
                Assert.Equal($"竞赛时间：{Now.AddHours(1):yyyy-MM-dd HH:mm}~{Now.AddHours(2):HH:mm}", program.Text("ExamTime"));
                TableLayoutPanel grid = program.Ui(() => (TableLayoutPanel)program.View.Controls.Find("tlpHallPc", true)[0]);
                Assert.Equal(3, program.Ui(() => grid.ColumnCount));
                // ColumnCount 3 with PCCount 5 gives 2 rows, because 5 seats need more than one
                // row of 3.
                Assert.Equal(2, program.Ui(() => grid.RowCount));
                Assert.Equal(6, program.Ui(() => grid.Controls.Count));
                Assert.Equal(new TableLayoutPanelCellPosition(column03, row03), program.Ui(() => grid.GetCellPosition(program.Seat("03"))));
                Assert.Equal(new TableLayoutPanelCellPosition(column04, row04), program.Ui(() => grid.GetCellPosition(program.Seat("04"))));
                using (TcpClient client = new TcpClient())
                {
                    // A bare TCP connection that sends nothing is already counted as one
                    // connection.
                    client.Connect(IPAddress.Loopback, program.Port);
                    program.WaitText("ConnectNum", "当前连接数：1");
                }
                // Disposing the client at the end of the using block is what must bring the count
                // back to zero.
                program.WaitText("ConnectNum", "当前连接数：0");
            }
        }

        [Fact]
        public void Seats_ShowStudentStates_CountersAndDisconnect()
        {
            using (InvigilationProgram program = new InvigilationProgram(Now.AddHours(1), Now.AddHours(2)))
            {
                Student student = new Student(program.Port).Connect();
                program.WaitText("ConnectNum", "当前连接数：1");
                Assert.Contains("已连接！", program.Text("textMsg"));
                StuPC seat = program.Seat("02");

                // The login content is the student ID and the seat number; seat "02" is the
                // control then checked for S1.
                student.Send(SignalType.Login, "S1,02");
                student.Expect(SignalType.LoginSuccess);
                student.Send(SignalType.Confirm, "S1");
                student.Expect(SignalType.Confirm);
                // The confirmed counter rises only after Confirm, not after Login.
                program.WaitText("loginState", "信息确认：1");
                Assert.Equal("S1", program.Ui(() => seat.lblStudentID.Text));
                Assert.Equal("127.0.0.1", program.Ui(() => seat.lblIP.Text));
                Assert.Equal("信息确认", program.Ui(() => seat.lblStatus.Text));
                Assert.Equal(Color.SkyBlue.ToArgb(), program.Ui(() => seat.palStatus.BackColor).ToArgb());

                // Each state change moves the student from one counter to the next, so Waiting
                // puts the confirmed count back to 0.
                student.Send(SignalType.Waiting);
                program.WaitText("WaitingState", "准备就绪：1");
                Assert.Equal("信息确认：0", program.Text("loginState"));
                Assert.Equal("准备就绪", program.Ui(() => seat.lblStatus.Text));
                student.Send(SignalType.Examing);
                program.WaitText("ExamingState", "竞赛中：1");
                Assert.Equal("准备就绪：0", program.Text("WaitingState"));
                Assert.Equal(Color.LimeGreen.ToArgb(), program.Ui(() => seat.palStatus.BackColor).ToArgb());

                // Closing the socket with no message in between must be enough for the program to
                // mark seat 02 offline and grey.
                student.Leave();
                program.WaitText("ConnectNum", "当前连接数：0");
                Assert.Contains("断开连接！", program.Text("textMsg"));
                Assert.Equal("离线", program.Ui(() => seat.lblStatus.Text));
                Assert.Equal(Color.LightGray.ToArgb(), program.Ui(() => seat.palStatus.BackColor).ToArgb());
            }
        }

        [Fact]
        public void Countdowns_ToStartThenToEnd_ThenUploadPanel()
        {
            // The exam starts 3 seconds ahead and lasts 2, so both countdown phases and the ended
            // state come within about 5 seconds.
            DateTime start = DateTime.Now.AddSeconds(3);
            using (InvigilationProgram program = new InvigilationProgram(start, start.AddSeconds(2)))
            {
                Assert.Equal("距竞赛开始还有", program.Text("lbl_Time"));
                // The timer accepts 00:02 or 00:03 because a tick may already have passed before
                // it is read.
                Assert.Matches("^00:0[23]$", program.Text("lbl_ExamTimer"));
                Assert.False(program.Ui(() => program.View.Controls.Find("UploadPanel", true)[0].Visible));
                program.WaitText("lbl_Time", "距竞赛结束还有");
                program.WaitText("lbl_Time", "竞赛已结束");
                Assert.True(program.Ui(() => program.View.Controls.Find("UploadPanel", true)[0].Visible));
            }
        }

        [Fact]
        public void ExamBegin_TimeSyncReachesStudentsAsTiming()
        {
            // The exam is already running, so a student who connects should be sent Timing without
            // logging in.
            using (InvigilationProgram program = new InvigilationProgram(Now.AddMinutes(-1), Now.AddMinutes(10)))
            {
                Assert.Equal("距竞赛结束还有", program.Text("lbl_Time"));
                Student student = new Student(program.Port).Connect();
                student.Expect(SignalType.Timing);
                // The accepted window, 640 to 660, ends at the 660-second span from start to end
                // and leaves 20 seconds of slack.
                Assert.InRange(student.Client.ClientUserInfo.ExamDurationSeconds, 640, 660);
                student.Leave();
                program.WaitText("ConnectNum", "当前连接数：0");
            }
        }

        [Fact]
        public void AnswerRecord_CompleteOnce_ErrorWhenRecordedAgain()
        {
            // The exam service stand-in, started as the README starts it, at an address of the test's.
            string address = $"http://127.0.0.1:{Student.FreePort()}/SpeechExam";
            // Collects the service's standard output lines, which the test uses as its record of
            // what the service did.
            BlockingCollection<string> printed = new BlockingCollection<string>();
            // UseShellExecute must be false so that standard output can be redirected.
            Process service = Process.Start(new ProcessStartInfo("mono", $"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SpeechExamService.exe")} {address}") { UseShellExecute = false, RedirectStandardOutput = true });
            // A null Data marks the end of the stream and is not queued.
            service.OutputDataReceived += (sender, line) => { if (line.Data != null) printed.Add(line.Data); };
            service.BeginOutputReadLine();
            try
            {
                // The first line, awaited for up to 30 seconds, shows that the service is up and
                // is using the given address.
                Assert.True(printed.TryTake(out string listening, 30000));
                Assert.Contains(address, listening);
                // Points the invigilation program at this address before it is constructed.
                InvigilationProgram.Configure(new Dictionary<string, string>(), address);
                using (InvigilationProgram program = new InvigilationProgram(Now.AddMinutes(-1), Now.AddMinutes(10)))
                {
                    string answer = Path.Combine(program.Folder, "answer.zip");
                    File.WriteAllText(answer, "answer");
                    Student student = new Student(program.Port).Connect();
                    student.Send(SignalType.Login, "S7,04");
                    student.Expect(SignalType.LoginSuccess);
                    student.Send(SignalType.Confirm, "S7");
                    student.Expect(SignalType.Confirm);

                    // After Confirm, the answer file is both recorded by the service and saved
                    // under Answer with the student ID as its name.
                    student.SendFile(answer);
                    student.Expect(SignalType.Complete);
                    Assert.True(printed.TryTake(out string recorded, 5000));
                    Assert.StartsWith("recorded: exam E2026001, hall H02, student S7, paper P001, seat 04,", recorded);
                    Assert.Contains("基本信息录入成功", program.Text("textMsg"));
                    program.WaitText("CompleteState", "已交卷：1");
                    Assert.Equal("answer", File.ReadAllText(Path.Combine(program.Folder, "Answer", "S7.zip")));

                    // Sending the same answer again must be refused by the service and reach the
                    // student as Error.
                    student.SendFile(answer);
                    student.Expect(SignalType.Error);
                    Assert.True(printed.TryTake(out string refused, 5000));
                    Assert.StartsWith("refused, already recorded: exam E2026001, hall H02, student S7,", refused);
                    student.Leave();
                    program.WaitText("ConnectNum", "当前连接数：0");
                }
            }
            finally
            {
                // The service is killed even when an assertion fails, so it cannot hold its port
                // into later tests.
                service.Kill();
            }
        }

        [Fact]
        public void AnswerRecord_FalseWhenServiceUnreachable()
        {
            // Nothing listens on a freshly freed port, so the call must fail and return false
            // rather than throw.
            InvigilationProgram.Configure(new Dictionary<string, string>(), $"http://127.0.0.1:{Student.FreePort()}/SpeechExam");
            Assert.False(InvigilatorHandle.InsertExamAnswer("E1", "H1", "S1", "P1", "01", DateTime.Now, DateTime.Now));
        }

        [Fact]
        public void Upload_PutsEachAnswerOnFtpServer()
        {
            int ftpPort = Student.FreePort();
            string ftpRoot = Path.Combine(Path.GetTempPath(), "ftp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ftpRoot);
            // Starts a writable FTP server with user exam, rooted in a new temporary folder that
            // the test later reads.
            Process ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"-m pyftpdlib -i 127.0.0.1 -p {ftpPort} -w -d {ftpRoot} -u exam -P exam123") { UseShellExecute = false });
            try
            {
                // Polls until the FTP port accepts a TCP connection, so the upload never starts
                // before the server is up.
                Student.WaitUntil(() => { try { new TcpClient("127.0.0.1", ftpPort).Close(); return true; } catch (SocketException) { return false; } }, "FTP server up");
                Dictionary<string, string> settings = new Dictionary<string, string> { ["FtpAddress"] = "127.0.0.1:" + ftpPort };
                DateTime start = Now.AddMinutes(-1);
                // The exam window has already passed, so the upload button can be used as soon as
                // the ended state shows.
                using (InvigilationProgram program = new InvigilationProgram(start, start.AddSeconds(1), settings))
                {
                    File.WriteAllText(Path.Combine(program.Folder, "Answer", "S1.zip"), "first answer");
                    // A 10000-character file checks that a file larger than a few bytes arrives
                    // whole.
                    File.WriteAllText(Path.Combine(program.Folder, "Answer", "S2.zip"), new string('x', 10000));
                    program.WaitText("lbl_Time", "竞赛已结束");

                    // Posted to the message loop, as a real click arrives.
                    Button upload = program.Ui(() => (Button)program.View.Controls.Find("btn_UpLoad", true)[0]);
                    // BeginInvoke returns at once, so this thread is free to poll the button text
                    // while the upload runs.
                    program.Main.BeginInvoke(new Action(upload.PerformClick));
                    program.WaitText("btn_UpLoad", "答案上传完成");
                    Assert.Equal("已上传文件数：2", program.Text("UploadNum"));
                    // Uploads are expected under SpeechExam/exam, then the exam code, then answer.
                    string uploaded = Path.Combine(ftpRoot, "SpeechExam", "exam", "E2026001", "answer");
                    Assert.Equal("first answer", File.ReadAllText(Path.Combine(uploaded, "S1.zip")));
                    Assert.Equal(new string('x', 10000), File.ReadAllText(Path.Combine(uploaded, "S2.zip")));
                }
            }
            finally
            {
                // Killed in finally, as with the service, so the FTP port is released.
                ftp.Kill();
            }
        }
    }
}
