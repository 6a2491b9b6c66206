/*
 * Interprets complete frames on both sides of the exam protocol. The server overload decodes a
 * UTF-16 XML CommunMessage from the token's buffer, updates the token's student info and state,
 * and replies through that connection's write args; a file frame only marks the student
 * Accomplish. The client overload parses replies into ExamClient's ClientUserInfo, reports the
 * signal through FormAction, and returns true only for Close. Data travels as comma-separated
 * Content fields, so the field order in the server's LoginSuccess and Confirm replies must match
 * what the client overload splits.
 */
using ExamCommon.Message;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Timers;
using System.Xml.Serialization;

namespace ExamCommon.Handle
{
    public class SignalHandle
    {
        #region 监听信号
        public static void messageProcess(Sever.InvigilatorServer Invigilator, Sever.AsyncUserToken token, Action<String, Sever.AsyncUserToken> FormAction = null)
        {
            CommunMessage message = null;
            switch (token.packageData.DataType)
            {
                case Communication.DataType.XML:
                    // The buffer holds the whole payload, because readData reports a frame only
                    // once every byte is in. It is decoded as UTF-16 to match
                    // ByteHandle.GetSendBytesByString.
                    string MessageStr = Encoding.Unicode.GetString(token.packageData.buffer);
                    message = XmlHandle.Deserialize<CommunMessage>(MessageStr);
                    break;
                case Communication.DataType.File:
                    // By this point PackageData has already written the file frame to
                    // ReceiveFileName while it arrived.
                    token.clientState = Common.ClientState.Accomplish;
                    break;
            }
            if (message == null)
            {
                // File frames and XML that fails to deserialize both end here, and the callback
                // gets null text.
                FormAction?.Invoke(null, token);
                return;
            }
            switch (message.signalType)
            {
                //登录
                case (int)Common.SignalType.Login:
                    {
                        // Content is expected as two comma-separated fields: an ID that must not
                        // be empty, and the seat number stored below.
                        if (String.IsNullOrEmpty(message.Content.Split(',')[0])) //学号为空
                        {
                            string _login = XmlHandle.Serialize<CommunMessage>(new CommunMessage(Common.SignalType.Error, "登录信息错误！"));
                            Invigilator.SendString(_login, token.writeEventArgs);
                            return;
                        }
                        token.StudentInfo.SeatNum = message.Content.Split(',')[1];
                        // The reply carries exam ID, name, start time, end time and hall name, in
                        // the order the client overload reads s[0] to s[4]. The times are
                        // formatted with default DateTime formatting, and the client reads them
                        // back with DateTime.Parse.
                        string _success = XmlHandle.Serialize<CommunMessage>(new CommunMessage(Common.SignalType.LoginSuccess, $"{Invigilator.ExamInfo.ExamID},{Invigilator.ExamInfo.ExamName},{Invigilator.ExamInfo.ExamStartTime},{Invigilator.ExamInfo.ExamEndTime},{Invigilator.ExamInfo.HallInfo.HallName}"));
                        Invigilator.SendString(_success, token.writeEventArgs);
                        break;
                    }
                //确认
                case (Int32)Common.SignalType.Confirm:
                    {
                        string StudentID = message.Content;
                        // The student ID becomes part of the upload file name, so IDs holding
                        // characters invalid in file names are refused.
                        if (!IsFileName(StudentID))
                        {
                            string _invalid = XmlHandle.Serialize<CommunMessage>(new CommunMessage(Common.SignalType.Error, "登录信息错误！"));
                            Invigilator.SendString(_invalid, token.writeEventArgs);
                            return;
                        }
                        lock (Invigilator.m_clients)//只能允许一个线程进入已解决考号序列AC首发问题
                        {
                            // The search and the assignment share one lock, so two connections
                            // cannot both claim the same ID. A token that already confirmed this
                            // ID, including the requesting token itself, makes the request fail.
                            if (Invigilator.m_clients.Find(x => x.StudentInfo.StudentID == StudentID) != null)
                            {
                                string RepeatNo = XmlHandle.Serialize<CommunMessage>(new CommunMessage(Common.SignalType.Error, "请正确填写工位号！"));
                                Invigilator.SendString(RepeatNo, token.writeEventArgs);
                                return;
                            }
                            token.StudentInfo.StudentID = StudentID;
                        }

                        // The student's uploaded file will be written under ReceiveFilePath, named
                        // after the student ID with a .zip extension.
                        token.packageData.ReceiveFileName = Invigilator.ReceiveFilePath + "\\" + token.StudentInfo.StudentID + ".zip";
                        token.LoginTime = DateTime.Now;
                        token.clientState = Common.ClientState.OnLine;
                        // Every student is given the first paper of the exam; ExamPaper must hold
                        // at least one entry, or the indexer throws.
                        token.StudentInfo.PaperID = Invigilator.ExamInfo.ExamPaper[0].PaperID;
                        // Reply fields are the elapsed seconds and then the paper ID, read by the
                        // client as info[0] and info[1].
                        string Seconds = XmlHandle.Serialize<CommunMessage>(new CommunMessage(Common.SignalType.Confirm, $"{Invigilator.ExamInfo.BeginSeconds},{token.StudentInfo.PaperID}"));
                        Invigilator.SendString(Seconds, token.writeEventArgs);
                        break;
                    }
                //请求下载试卷
                case (Int32)Common.SignalType.DownLoad:
                    {
                        Common.PaperInfo paper = Invigilator.ExamInfo.ExamPaper.Where(x => x.PaperID == token.StudentInfo.PaperID).FirstOrDefault();
                        // An unknown paper ID or a paper without bytes sends nothing, and no error
                        // reply goes back.
                        if (paper != null && paper.PaperByte != null)
                        {
                            Invigilator.SendMesage(token.writeEventArgs, paper.PaperByte);
                        }
                        break;
                    }
                //等待
                case (Int32)Common.SignalType.Waiting:
                    {
                        token.clientState = Common.ClientState.Waiting;
                        break;
                    }
                //进入考试
                case (Int32)Common.SignalType.Examing:
                    {
                        token.clientState = Common.ClientState.Examing;
                        break;
                    }
                //异常
                case (int)Common.SignalType.Error:
                    {
                        token.clientState = Common.ClientState.Abnormal;
                        break;
                    }
            }
            // Reached only when no early return happened, so refused logins and confirms update
            // neither the timestamp nor the callback.
            token.LastComTime = DateTime.Now;
            FormAction?.Invoke(message.ToString(), token);
        }
        #endregion

        #region 客户端消息
        public static bool messageProcess(Client.ExamClient examClient, Communication.PackageData package, Action<Common.SignalType> FormAction = null)
        {
            CommunMessage message = null;
            switch (package.DataType)
            {
                case Communication.DataType.XML:
                    string MessageStr = Encoding.Unicode.GetString(package.buffer);
                    message = XmlHandle.Deserialize<CommunMessage>(MessageStr);
                    break;
                case Communication.DataType.File:
                    break;
            }
            if (message == null)
            {
                // Non-XML frames and undecodable messages report Waiting and return false.
                FormAction?.Invoke(Common.SignalType.Waiting);
                return false;
            }
            switch (message.signalType)
            {
                case (int)Common.SignalType.LoginSuccess:
                    {
                        string[] s = message.Content.Split(',');
                        examClient.ClientUserInfo.ExamID = s[0];
                        examClient.ClientUserInfo.ExamName = s[1];
                        examClient.ClientUserInfo.ExamStartTime = DateTime.Parse(s[2]);
                        examClient.ClientUserInfo.ExamEndTime = DateTime.Parse(s[3]);
                        examClient.ClientUserInfo.HallName = s[4];
                        // Example: an end two hours after the start gives ExamDurationMins 120,
                        // which is stored as 7200 seconds.
                        examClient.ClientUserInfo.ExamDurationSeconds = Convert.ToInt32(examClient.ClientUserInfo.ExamDurationMins * 60);
                        break;
                    }
                case (Int32)Common.SignalType.Confirm:
                    {
                        string[] info = message.Content.Split(',');
                        examClient.ClientUserInfo.Seconds = int.Parse(info[0]);
                        examClient.ClientUserInfo.PaperID = info[1];
                        // Only a paper ID valid as a file name sets the download target; otherwise
                        // ReceiveFileName keeps its earlier value.
                        if (IsFileName(examClient.ClientUserInfo.PaperID))
                        {
                            package.ReceiveFileName = examClient.ReceiveFilePath + "\\" + examClient.ClientUserInfo.PaperID + ".zip";
                        }
                        break;
                    }
                case (int)Common.SignalType.Complete:
                    {
                        break;
                    }
                case (int)Common.SignalType.Error:
                    {
                        break;
                    }
                case (int)Common.SignalType.Close:
                    {
                        // Returns before FormAction, so the callback never sees Close; the caller
                        // learns of it only from the true result.
                        return true;
                    }
                case (int)Common.SignalType.Timing:
                    {
                        string[] info = message.Content.Split(',');
                        // Timing replaces the duration with the first Content field.
                        examClient.ClientUserInfo.ExamDurationSeconds = Convert.ToInt32(info[0]);
                        break;
                    }
            }
            FormAction?.Invoke((Common.SignalType)message.signalType);
            return false;
        }
        #endregion

        private static bool IsFileName(string name)
        {
            // Path.GetInvalidFileNameChars depends on the platform, so the accepted set differs
            // between operating systems.
            return name != null && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }
    }
}
