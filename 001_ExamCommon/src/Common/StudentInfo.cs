using System;

namespace ExamCommon.Common
{
    /// <summary>
    /// The server sets SeatNum at Login and sets StudentID and PaperID at Confirm. clientName shows
    /// SeatNum.
    /// </summary>
    public class StudentInfo
    {
        /// <summary>
        /// 学生ID
        /// </summary>
        public String StudentID { get; set; }

        /// <summary>
        /// 学生姓名
        /// </summary>
        public String StudentName { get; set; }

        /// <summary>
        /// 学生考场编号
        /// </summary>
        public String SeatNum { get; set; }

        /// <summary>
        /// 试卷ID
        /// </summary>
        public String PaperID { get; set; }
    }
}
