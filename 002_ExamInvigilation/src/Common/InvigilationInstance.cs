/*
 * Plain data holders describe one invigilation session: a hall, an exam with its papers, and
 * invigilators and students who each carry a list of client IP and login-time records.
 * InvigilationInstance ties them together, and its constructor fills every collection and nested
 * object so callers can add entries without null checks. Classes built on their own get only what
 * their own constructors set.
 */
using System;
using System.Collections.Generic;


namespace ExamInvigilation.Common
{
    public class ClsKeyValue
    {
        public string KeyString { get; set; }
        public string ValueString { get; set; }

        public ClsKeyValue()
        {
        }
    }

    public class InvigilatorInfo
    {
        public InvigilatorInfo()
        {
            // Starting empty lets login records be appended right after construction; StudentInfo
            // does the same.
            LoginInfo = new List<UserLoginInfo>();
        }
        public string TeacherID { get; set; }
        public string TeacherName { get; set; }
        public List<UserLoginInfo> LoginInfo { get; set; }
    }
    public class StudentInfo
    {
        public StudentInfo()
        {
            LoginInfo = new List<UserLoginInfo>();
        }
        public string StudentID { get; set; }
        public string StudentName { get; set; }
        public List<UserLoginInfo> LoginInfo { get; set; }
    }
    public class HallInfo
    {
        public string HallId { get; set; }
        public string HallName { get; set; }
        public int PCCount { get; set; }
        public HallInfo()
        {
        }
    }
    public class ExamInfo
    {
        public string ExamID { get; set; }
        public string ExamName { get; set; }
        public DateTime ExamStartTime { get; set; }
        public DateTime ExamEndTime { get; set; }
        /// <summary>
        /// Null after ExamInfo's own constructor; in the shown code only InvigilationInstance's
        /// constructor creates this list.
        /// </summary>
        public List<PaperInfo> ExamPaper { get; set; }
        public ExamInfo()
        {
        }
    }
    public class PaperInfo
    {
        public string PaperID { get; set; }
        public string PaperName { get; set; }
        public PaperInfo()
        {
        }
    }
    public class UserLoginInfo
    {
        public string ClientIP { get; set; }
        public DateTime LoginTime { get; set; }
        public UserLoginInfo()
        {
        }
    }
    public class InvigilationInstance
    {
        public InvigilationInstance()
        {
            Invigilators = new List<InvigilatorInfo>();
            Students = new List<StudentInfo>();
            Exam = new ExamInfo();
            Hall = new HallInfo();
            // Runs after Exam is assigned, since setting ExamPaper on a null Exam would throw
            // NullReferenceException.
            Exam.ExamPaper = new List<PaperInfo>();
        }

        public List<InvigilatorInfo> Invigilators { get; set; }
        public HallInfo Hall { get; set; }
        public ExamInfo Exam { get; set; }
        public List<StudentInfo> Students { get; set; }

    }
}
