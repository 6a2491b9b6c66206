using ExamInvigilation.ServiceReferenceExam;
using System;
using System.Threading.Tasks;

namespace ExamInvigilation.Invigilation.Handles
{
    /// <summary>
    /// 考试服务调用
    /// </summary>
    public class InvigilatorHandle
    {
        /// <summary>
        /// 录入交卷信息，服务无法连接时返回false
        /// </summary>
        public static bool InsertExamAnswer(string examId, string hallId, string studentId, string paperId, string pcId, DateTime loginTime, DateTime logoutTime)
        {
            SpeechExamClient client = new SpeechExamClient();
            try
            {
                // Run on a pool thread: under Mono the call completes through continuations posted to
                // the caller's synchronization context, which the waiting UI thread would never run.
                bool result = Task.Run(() => client.InsertExamAnswer(examId, hallId, studentId, paperId, pcId, loginTime, logoutTime)).Result;
                client.Close();
                return result;
            }
            catch
            {
                client.Abort();
                return false;
            }
        }
    }
}
