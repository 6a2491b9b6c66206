using System;

namespace ExamCommon.Common
{
    /// <summary>
    /// On DownLoad, PaperByte is passed to SendMesage as is; a null value sends nothing.
    /// </summary>
    public class PaperInfo
    {
        /// <summary>
        /// 试卷ID
        /// </summary>
        public String PaperID { get; set; }

        /// <summary>
        /// 试卷名称
        /// </summary>
        public string PaperName { get; set; }

        /// <summary>
        /// 试卷文件内容
        /// </summary>
        public byte[] PaperByte { get; set; }
    }
}
