/*
 * Console sample that acts as one student machine against the invigilator server. ExamClient
 * callbacks run off the main thread and feed three shared objects: an event set on connection, an
 * event set for each finished send, and a queue of received signals. Main follows a fixed order:
 * login, confirm, paper download, then Waiting and Examing; it then sleeps for the exam time,
 * uploads the answer and waits for Complete. It exits with 2 on wrong arguments, 1 when an awaited
 * step is answered with Error, and 0 on Complete.
 */
using ExamCommon.Client;
using ExamCommon.Common;
using ExamCommon.Communication;
using ExamCommon.Handle;
using ExamCommon.Message;
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace StudentClient
{
    /// <summary>
    /// 示例：一台学生机。登录、确认、下载试卷、报告状态，到时上传答卷。
    /// </summary>
    class Program
    {
        static ExamClient client;
        /// <summary>
        /// Auto-reset, so each SendComplete releases exactly one WaitSent.
        /// </summary>
        static readonly AutoResetEvent sendDone = new AutoResetEvent(false);
        /// <summary>
        /// Manual-reset and never reset, so a later drop does not block the main thread again.
        /// </summary>
        static readonly ManualResetEvent connected = new ManualResetEvent(false);
        static readonly BlockingCollection<SignalType> signals = new BlockingCollection<SignalType>();

        static int Main(string[] args)
        {
            if (args.Length != 7)
            {
                Console.WriteLine("用法：StudentClient.exe 服务器IP 端口 学号 工位号(01,02...) 试卷目录 答卷文件 考试秒数");
                return 2;
            }
            client = new ExamClient(args[0], int.Parse(args[1]), 4096);
            client.ReceiveFilePath = args[4];
            FileHandle.CreateDirectory(args[4]);
            client.ConnectStateChange += () =>
            {
                Console.WriteLine(client.IsConnected ? "已连接监考机" : "未连接监考机，重试中…");
                if (client.IsConnected) connected.Set();
            };
            client.ErrorEvent += msg => Console.WriteLine(msg);
            client.SendComplete += package => sendDone.Set();
            client.ReceiveComplete += package =>
            {
                bool close = SignalHandle.messageProcess(client, package, signal =>
                {
                    if (package.DataType == DataType.File)
                        Console.WriteLine($"试卷已保存：{package.ReceiveFileName}");
                    else if (signal == SignalType.Timing)
                        Console.WriteLine($"收到 Timing：剩余 {client.ClientUserInfo.ExamDurationSeconds} 秒");
                    else
                        Console.WriteLine($"收到 {signal}");
                    // A received file is queued as DownLoad, so Expect(DownLoad) returns once the
                    // paper is saved.
                    signals.Add(package.DataType == DataType.File ? SignalType.DownLoad : signal);
                });
                // A true result from messageProcess ends the whole process at once, even in the
                // middle of the exam.
                if (close)
                {
                    Console.WriteLine("收到 Close");
                    Environment.Exit(0);
                }
            };

            client.Connect();
            // Blocks with no timeout until the first connection.
            connected.WaitOne();

            // The login content is the student ID and the seat number joined by a comma, e.g.
            // "S1,01".
            Send(SignalType.Login, $"{args[2]},{args[3]}");
            if (!Expect(SignalType.LoginSuccess)) return 1;
            Console.WriteLine($"考试：{client.ClientUserInfo.ExamName} 考场：{client.ClientUserInfo.HallName} {client.ClientUserInfo.ExamStartTime}~{client.ClientUserInfo.ExamEndTime}");
            Send(SignalType.Confirm, args[2]);
            if (!Expect(SignalType.Confirm)) return 1;
            Console.WriteLine($"试卷：{client.ClientUserInfo.PaperID} 距开始 {client.ClientUserInfo.Seconds} 秒");
            Send(SignalType.DownLoad, "");
            if (!Expect(SignalType.DownLoad)) return 1;
            // Waiting and Examing are reported without waiting for a reply.
            Send(SignalType.Waiting, "");
            Send(SignalType.Examing, "");
            Console.WriteLine($"考试中，{args[6]} 秒后交卷");
            // The exam time argument is in seconds; e.g. 900 sleeps for 900000 ms.
            Thread.Sleep(int.Parse(args[6]) * 1000);

            client.SendFile(args[5]);
            WaitSent();
            Console.WriteLine($"答卷已上传：{args[5]}");
            return Expect(SignalType.Complete) ? 0 : 1;
        }

        /// <summary>
        /// 发送信号，等发送完成再返回
        /// </summary>
        static void Send(SignalType signal, string content)
        {
            client.SendString(XmlHandle.Serialize(new CommunMessage(signal, content)));
            WaitSent();
        }

        /// <summary>
        /// ExamClient raises SendComplete before it frees its send buffer, and drops a send that
        /// comes before that, so the next send waits a moment longer.
        /// </summary>
        static void WaitSent()
        {
            sendDone.WaitOne();
            Thread.Sleep(100);
        }

        /// <summary>
        /// 等待监考机的应答，Error 时返回false
        /// </summary>
        static bool Expect(SignalType expected)
        {
            while (true)
            {
                // Take blocks with no timeout. Signals other than the expected one or Error are
                // dropped, e.g. a Timing that arrives while waiting for Confirm.
                SignalType signal = signals.Take();
                if (signal == expected) return true;
                if (signal == SignalType.Error) return false;
            }
        }
    }
}
