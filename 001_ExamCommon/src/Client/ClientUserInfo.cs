using ExamCommon.Common;
using System;

namespace ExamCommon.Client
{
    /// <summary>
    /// Exam state on the student machine, filled from the LoginSuccess, Confirm and Timing replies
    /// in SignalHandle.
    /// </summary>
    public class ClientUserInfo
    {
        public ClientUserInfo()
        {
            // StudentInfo is created here so callers can set its fields without a null check.
            StudentInfo = new StudentInfo();
        }
        /// <summary>
        /// 考试ID
        /// </summary>
        public String ExamID { get; set; }

        /// <summary>
        /// 考试名称
        /// </summary>
        public String ExamName { get; set; }

        /// <summary>
        /// 考试开始时间
        /// </summary>
        public DateTime ExamStartTime { get; set; }

        /// <summary>
        /// 考试结束时间
        /// </summary>
        public DateTime ExamEndTime { get; set; }

        /// <summary>
        /// 考试持续时间
        /// </summary>
        public double ExamDurationMins { get { return (ExamEndTime - ExamStartTime).TotalMinutes; } }

        /// <summary>
        /// 已经考试经过的秒数
        /// </summary>
        public int Seconds { get; set; }

        /// <summary>
        /// 考试持续时间
        /// </summary>
        public int ExamDurationSeconds { get; set; }

        public String HallName { get; set; }

        public String PaperID { get; set; }
        /// <summary>
        /// 学生信息
        /// </summary>
        public StudentInfo StudentInfo { get; set; }

    }
}
