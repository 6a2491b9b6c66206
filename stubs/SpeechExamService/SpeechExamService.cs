// Stand-in for the wider exam system's web service (SpeechExam), which is not part of this project.
// It serves only the operation the invigilation program calls, InsertExamAnswer, and keeps the
// handed-in answers' records in memory, one per student and exam.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ServiceModel;
using System.Threading;

namespace SpeechExamService
{
    [ServiceContract(Name = "SpeechExam", Namespace = "http://tempuri.org/")]
    public interface ISpeechExam
    {
        [OperationContract(Action = "http://tempuri.org/SpeechExam/InsertExamAnswer", ReplyAction = "http://tempuri.org/SpeechExam/InsertExamAnswerResponse")]
        bool InsertExamAnswer(string ExamId, string HallID, string StudentID, string paperID, string PcId, DateTime LoginTime, DateTime LogoutTime);
    }

    /// <summary>
    /// 交卷记录
    /// </summary>
    public class ExamAnswer
    {
        public string ExamId { get; set; }
        public string HallID { get; set; }
        public string StudentID { get; set; }
        public string PaperID { get; set; }
        public string PcId { get; set; }
        public DateTime LoginTime { get; set; }
        public DateTime LogoutTime { get; set; }

        public override string ToString()
        {
            return $"exam {ExamId}, hall {HallID}, student {StudentID}, paper {PaperID}, seat {PcId}, {LoginTime} - {LogoutTime}";
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class SpeechExamService : ISpeechExam
    {
        /// <summary>
        /// 交卷记录，键为考试ID和学号
        /// </summary>
        public Dictionary<Tuple<string, string>, ExamAnswer> Answers { get; } = new Dictionary<Tuple<string, string>, ExamAnswer>();

        public bool InsertExamAnswer(string ExamId, string HallID, string StudentID, string paperID, string PcId, DateTime LoginTime, DateTime LogoutTime)
        {
            ExamAnswer answer = new ExamAnswer { ExamId = ExamId, HallID = HallID, StudentID = StudentID, PaperID = paperID, PcId = PcId, LoginTime = LoginTime, LogoutTime = LogoutTime };
            lock (Answers)
            {
                Tuple<string, string> key = Tuple.Create(ExamId, StudentID);
                if (Answers.ContainsKey(key))
                {
                    Console.WriteLine($"refused, already recorded: {answer}");
                    return false;
                }
                Answers.Add(key, answer);
            }
            Console.WriteLine($"recorded: {answer}");
            return true;
        }

        static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["ServiceAddress"];
            ServiceHost host = new ServiceHost(new SpeechExamService(), new Uri(address));
            host.AddServiceEndpoint(typeof(ISpeechExam), new BasicHttpBinding(), "");
            host.Open();
            Console.WriteLine($"SpeechExam stand-in listening at {address}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
