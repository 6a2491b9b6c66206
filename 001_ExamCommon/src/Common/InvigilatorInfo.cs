using System;

namespace ExamCommon.Common
{
    /// <summary>
    /// Plain data holder for the invigilator login and the server IP and port.
    /// </summary>
    public class InvigilatorInfo
    {
        /// <summary>
        /// 监考人ID
        /// </summary>
        public string TeacherID { get; set; }

        /// <summary>
        /// 监考人姓名
        /// </summary>
        public string TeacherName { get; set; }

        /// <summary>
        /// 服务器IP
        /// </summary>
        public String SeverIP { get; set; }

        /// <summary>
        /// 服务器端口
        /// </summary>
        public int SeverPort { get; set; }

        /// <summary>
        /// 监考机登录时间
        /// </summary>
        public DateTime LoginTime { get; set; }
    }
}
