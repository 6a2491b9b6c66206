using System;

namespace ExamCommon.Common
{
    /// <summary>
    /// Exam room data; of these fields only HallName goes out, in the LoginSuccess reply.
    /// </summary>
    public class HallInfo
    {
        /// <summary>
        /// 考场ID
        /// </summary>
        public String HallId { get; set; }

        /// <summary>
        /// 考场名称
        /// </summary>
        public String HallName { get; set; }

        /// <summary>
        /// 考场电脑数量
        /// </summary>
        public int PCCount { get; set; }
    }
}
