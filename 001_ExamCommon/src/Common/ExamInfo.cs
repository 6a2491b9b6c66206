using System;
using System.Collections.Generic;

namespace ExamCommon.Common
{
    public class ExamInfo
    {
        public ExamInfo()
        {
            // HallInfo is never null here, because the LoginSuccess reply reads HallInfo.HallName.
            HallInfo = new HallInfo();
            // Starts empty, but the Confirm handler reads ExamPaper[0], so at least one paper must
            // be added before students confirm.
            ExamPaper = new List<PaperInfo>();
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
        /// 已经开始的秒数
        /// </summary>
        public int BeginSeconds { get; set; }

        /// <summary>
        /// 考试考场信息
        /// </summary>
        public HallInfo HallInfo { get; set; }

        public List<PaperInfo> ExamPaper { get; set; }
    }
}
