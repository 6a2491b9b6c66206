using ExamInvigilation.ServiceReferenceExam;
using System;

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
                bool result = client.InsertExamAnswer(examId, hallId, studentId, paperId, pcId, loginTime, logoutTime);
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
