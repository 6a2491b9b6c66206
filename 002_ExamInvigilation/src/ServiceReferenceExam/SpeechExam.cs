namespace ExamInvigilation.ServiceReferenceExam {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReferenceExam.SpeechExam")]
    public interface SpeechExam {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetStudentData", ReplyAction="http://tempuri.org/SpeechExam/GetStudentDataResponse")]
        System.Data.DataTable GetStudentData();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetStudentData", ReplyAction="http://tempuri.org/SpeechExam/GetStudentDataResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetStudentDataAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetSexSelect", ReplyAction="http://tempuri.org/SpeechExam/GetSexSelectResponse")]
        System.Data.DataTable GetSexSelect();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetSexSelect", ReplyAction="http://tempuri.org/SpeechExam/GetSexSelectResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetSexSelectAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetSchollSelect", ReplyAction="http://tempuri.org/SpeechExam/GetSchollSelectResponse")]
        System.Data.DataTable GetSchollSelect();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetSchollSelect", ReplyAction="http://tempuri.org/SpeechExam/GetSchollSelectResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetSchollSelectAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InsertStuInfo", ReplyAction="http://tempuri.org/SpeechExam/InsertStuInfoResponse")]
        bool InsertStuInfo(string id, string name, string sexid, string pid, string schoolid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InsertStuInfo", ReplyAction="http://tempuri.org/SpeechExam/InsertStuInfoResponse")]
        System.Threading.Tasks.Task<bool> InsertStuInfoAsync(string id, string name, string sexid, string pid, string schoolid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InsertImportStyInfo", ReplyAction="http://tempuri.org/SpeechExam/InsertImportStyInfoResponse")]
        bool InsertImportStyInfo(System.Data.DataTable dt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InsertImportStyInfo", ReplyAction="http://tempuri.org/SpeechExam/InsertImportStyInfoResponse")]
        System.Threading.Tasks.Task<bool> InsertImportStyInfoAsync(System.Data.DataTable dt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/DeleteStuData", ReplyAction="http://tempuri.org/SpeechExam/DeleteStuDataResponse")]
        bool DeleteStuData(string Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/DeleteStuData", ReplyAction="http://tempuri.org/SpeechExam/DeleteStuDataResponse")]
        System.Threading.Tasks.Task<bool> DeleteStuDataAsync(string Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/SelectStuData", ReplyAction="http://tempuri.org/SpeechExam/SelectStuDataResponse")]
        System.Data.DataTable SelectStuData(string Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/SelectStuData", ReplyAction="http://tempuri.org/SpeechExam/SelectStuDataResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> SelectStuDataAsync(string Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/UpdateStuData", ReplyAction="http://tempuri.org/SpeechExam/UpdateStuDataResponse")]
        bool UpdateStuData(string Id, string newid, string name, string sexid, string pid, string schoolid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/UpdateStuData", ReplyAction="http://tempuri.org/SpeechExam/UpdateStuDataResponse")]
        System.Threading.Tasks.Task<bool> UpdateStuDataAsync(string Id, string newid, string name, string sexid, string pid, string schoolid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/UpdateTchData", ReplyAction="http://tempuri.org/SpeechExam/UpdateTchDataResponse")]
        bool UpdateTchData(string Id, string newid, string password, string typeid, string desc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/UpdateTchData", ReplyAction="http://tempuri.org/SpeechExam/UpdateTchDataResponse")]
        System.Threading.Tasks.Task<bool> UpdateTchDataAsync(string Id, string newid, string password, string typeid, string desc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetTTypeSelect", ReplyAction="http://tempuri.org/SpeechExam/GetTTypeSelectResponse")]
        System.Data.DataTable GetTTypeSelect();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetTTypeSelect", ReplyAction="http://tempuri.org/SpeechExam/GetTTypeSelectResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetTTypeSelectAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InsertTchInfo", ReplyAction="http://tempuri.org/SpeechExam/InsertTchInfoResponse")]
        bool InsertTchInfo(string id, string password, string ttype, string desc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InsertTchInfo", ReplyAction="http://tempuri.org/SpeechExam/InsertTchInfoResponse")]
        System.Threading.Tasks.Task<bool> InsertTchInfoAsync(string id, string password, string ttype, string desc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetTchInfo", ReplyAction="http://tempuri.org/SpeechExam/GetTchInfoResponse")]
        System.Data.DataTable GetTchInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetTchInfo", ReplyAction="http://tempuri.org/SpeechExam/GetTchInfoResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetTchInfoAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/SelectTchData", ReplyAction="http://tempuri.org/SpeechExam/SelectTchDataResponse")]
        System.Data.DataTable SelectTchData(string Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/SelectTchData", ReplyAction="http://tempuri.org/SpeechExam/SelectTchDataResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> SelectTchDataAsync(string Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/DeleteTchData", ReplyAction="http://tempuri.org/SpeechExam/DeleteTchDataResponse")]
        bool DeleteTchData(string Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/DeleteTchData", ReplyAction="http://tempuri.org/SpeechExam/DeleteTchDataResponse")]
        System.Threading.Tasks.Task<bool> DeleteTchDataAsync(string Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/getExamHallInfo", ReplyAction="http://tempuri.org/SpeechExam/getExamHallInfoResponse")]
        System.Data.DataTable getExamHallInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/getExamHallInfo", ReplyAction="http://tempuri.org/SpeechExam/getExamHallInfoResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> getExamHallInfoAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/DeleteHallData", ReplyAction="http://tempuri.org/SpeechExam/DeleteHallDataResponse")]
        bool DeleteHallData(string examId, string hallId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/DeleteHallData", ReplyAction="http://tempuri.org/SpeechExam/DeleteHallDataResponse")]
        System.Threading.Tasks.Task<bool> DeleteHallDataAsync(string examId, string hallId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/SelectHallData", ReplyAction="http://tempuri.org/SpeechExam/SelectHallDataResponse")]
        System.Data.DataTable SelectHallData(string examId, string hallId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/SelectHallData", ReplyAction="http://tempuri.org/SpeechExam/SelectHallDataResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> SelectHallDataAsync(string examId, string hallId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/UpdateHallData", ReplyAction="http://tempuri.org/SpeechExam/UpdateHallDataResponse")]
        bool UpdateHallData(string examId, string hallId, string[] newinfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/UpdateHallData", ReplyAction="http://tempuri.org/SpeechExam/UpdateHallDataResponse")]
        System.Threading.Tasks.Task<bool> UpdateHallDataAsync(string examId, string hallId, string[] newinfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InsertHallInfo", ReplyAction="http://tempuri.org/SpeechExam/InsertHallInfoResponse")]
        bool InsertHallInfo(string[] newinfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InsertHallInfo", ReplyAction="http://tempuri.org/SpeechExam/InsertHallInfoResponse")]
        System.Threading.Tasks.Task<bool> InsertHallInfoAsync(string[] newinfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetExamSelect", ReplyAction="http://tempuri.org/SpeechExam/GetExamSelectResponse")]
        System.Data.DataTable GetExamSelect();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetExamSelect", ReplyAction="http://tempuri.org/SpeechExam/GetExamSelectResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetExamSelectAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetInvigilateInfo", ReplyAction="http://tempuri.org/SpeechExam/GetInvigilateInfoResponse")]
        System.Data.DataTable GetInvigilateInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetInvigilateInfo", ReplyAction="http://tempuri.org/SpeechExam/GetInvigilateInfoResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetInvigilateInfoAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/DeleteInvigilateData", ReplyAction="http://tempuri.org/SpeechExam/DeleteInvigilateDataResponse")]
        bool DeleteInvigilateData(string invigilateid, string examId, string hallId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/DeleteInvigilateData", ReplyAction="http://tempuri.org/SpeechExam/DeleteInvigilateDataResponse")]
        System.Threading.Tasks.Task<bool> DeleteInvigilateDataAsync(string invigilateid, string examId, string hallId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InsertInvigilateInfo", ReplyAction="http://tempuri.org/SpeechExam/InsertInvigilateInfoResponse")]
        bool InsertInvigilateInfo(string[] newinfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InsertInvigilateInfo", ReplyAction="http://tempuri.org/SpeechExam/InsertInvigilateInfoResponse")]
        System.Threading.Tasks.Task<bool> InsertInvigilateInfoAsync(string[] newinfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/UpdateInvigilateData", ReplyAction="http://tempuri.org/SpeechExam/UpdateInvigilateDataResponse")]
        bool UpdateInvigilateData(string invigilateid, string examId, string hallId, string[] newinfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/UpdateInvigilateData", ReplyAction="http://tempuri.org/SpeechExam/UpdateInvigilateDataResponse")]
        System.Threading.Tasks.Task<bool> UpdateInvigilateDataAsync(string invigilateid, string examId, string hallId, string[] newinfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetHallSelect", ReplyAction="http://tempuri.org/SpeechExam/GetHallSelectResponse")]
        System.Data.DataTable GetHallSelect(string examid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetHallSelect", ReplyAction="http://tempuri.org/SpeechExam/GetHallSelectResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetHallSelectAsync(string examid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetInvigilateData", ReplyAction="http://tempuri.org/SpeechExam/GetInvigilateDataResponse")]
        System.Data.DataTable GetInvigilateData(string invigilateid, string examId, string hallId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetInvigilateData", ReplyAction="http://tempuri.org/SpeechExam/GetInvigilateDataResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetInvigilateDataAsync(string invigilateid, string examId, string hallId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetPowerInfo", ReplyAction="http://tempuri.org/SpeechExam/GetPowerInfoResponse")]
        System.Data.DataTable GetPowerInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetPowerInfo", ReplyAction="http://tempuri.org/SpeechExam/GetPowerInfoResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetPowerInfoAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetTchSelect", ReplyAction="http://tempuri.org/SpeechExam/GetTchSelectResponse")]
        System.Data.DataTable GetTchSelect();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetTchSelect", ReplyAction="http://tempuri.org/SpeechExam/GetTchSelectResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetTchSelectAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InsertPowerInfo", ReplyAction="http://tempuri.org/SpeechExam/InsertPowerInfoResponse")]
        bool InsertPowerInfo(string tecid, string title, string group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InsertPowerInfo", ReplyAction="http://tempuri.org/SpeechExam/InsertPowerInfoResponse")]
        System.Threading.Tasks.Task<bool> InsertPowerInfoAsync(string tecid, string title, string group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/DeletePowerData", ReplyAction="http://tempuri.org/SpeechExam/DeletePowerDataResponse")]
        bool DeletePowerData(string tecid, string title, string group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/DeletePowerData", ReplyAction="http://tempuri.org/SpeechExam/DeletePowerDataResponse")]
        System.Threading.Tasks.Task<bool> DeletePowerDataAsync(string tecid, string title, string group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetPowerData", ReplyAction="http://tempuri.org/SpeechExam/GetPowerDataResponse")]
        System.Data.DataTable GetPowerData(string tecid, string title, string group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetPowerData", ReplyAction="http://tempuri.org/SpeechExam/GetPowerDataResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetPowerDataAsync(string tecid, string title, string group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/UpdatePowerData", ReplyAction="http://tempuri.org/SpeechExam/UpdatePowerDataResponse")]
        bool UpdatePowerData(string tecid, string title, string group, string newtecid, string newtitle, string newgroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/UpdatePowerData", ReplyAction="http://tempuri.org/SpeechExam/UpdatePowerDataResponse")]
        System.Threading.Tasks.Task<bool> UpdatePowerDataAsync(string tecid, string title, string group, string newtecid, string newtitle, string newgroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetExamData", ReplyAction="http://tempuri.org/SpeechExam/GetExamDataResponse")]
        System.Data.DataTable GetExamData(string ExamID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetExamData", ReplyAction="http://tempuri.org/SpeechExam/GetExamDataResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetExamDataAsync(string ExamID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetPaperData", ReplyAction="http://tempuri.org/SpeechExam/GetPaperDataResponse")]
        System.Data.DataTable GetPaperData(string ExamID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetPaperData", ReplyAction="http://tempuri.org/SpeechExam/GetPaperDataResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetPaperDataAsync(string ExamID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetProblemData", ReplyAction="http://tempuri.org/SpeechExam/GetProblemDataResponse")]
        System.Data.DataTable GetProblemData(string PaperID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetProblemData", ReplyAction="http://tempuri.org/SpeechExam/GetProblemDataResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetProblemDataAsync(string PaperID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InsertExam", ReplyAction="http://tempuri.org/SpeechExam/InsertExamResponse")]
        bool InsertExam(string F_ExamID, string F_ExamName, string F_ExamStartTime, string F_ExamEndTime, string F_Desc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InsertExam", ReplyAction="http://tempuri.org/SpeechExam/InsertExamResponse")]
        System.Threading.Tasks.Task<bool> InsertExamAsync(string F_ExamID, string F_ExamName, string F_ExamStartTime, string F_ExamEndTime, string F_Desc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InsertPaper", ReplyAction="http://tempuri.org/SpeechExam/InsertPaperResponse")]
        bool InsertPaper(string F_ExamID, string F_PaperID, string F_PaperName, string F_ProblemURL, string F_Desc, int F_State);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InsertPaper", ReplyAction="http://tempuri.org/SpeechExam/InsertPaperResponse")]
        System.Threading.Tasks.Task<bool> InsertPaperAsync(string F_ExamID, string F_PaperID, string F_PaperName, string F_ProblemURL, string F_Desc, int F_State);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InsertProblem", ReplyAction="http://tempuri.org/SpeechExam/InsertProblemResponse")]
        bool InsertProblem(string F_PaperID, string F_ProblemID, string F_ProblemDesc, string F_ProblemURL, int F_ProblemTime, double F_ProblemScore, double F_ErrRate, int F_State, string F_Desc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InsertProblem", ReplyAction="http://tempuri.org/SpeechExam/InsertProblemResponse")]
        System.Threading.Tasks.Task<bool> InsertProblemAsync(string F_PaperID, string F_ProblemID, string F_ProblemDesc, string F_ProblemURL, int F_ProblemTime, double F_ProblemScore, double F_ErrRate, int F_State, string F_Desc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetExamInfo", ReplyAction="http://tempuri.org/SpeechExam/GetExamInfoResponse")]
        System.Data.DataTable GetExamInfo(string ExamId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetExamInfo", ReplyAction="http://tempuri.org/SpeechExam/GetExamInfoResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetExamInfoAsync(string ExamId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InvigilatorCheckLogin", ReplyAction="http://tempuri.org/SpeechExam/InvigilatorCheckLoginResponse")]
        System.Data.DataTable InvigilatorCheckLogin(string ExamID, string HallID, string TeacherID, string TeacherName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InvigilatorCheckLogin", ReplyAction="http://tempuri.org/SpeechExam/InvigilatorCheckLoginResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> InvigilatorCheckLoginAsync(string ExamID, string HallID, string TeacherID, string TeacherName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InsertExamAnswer", ReplyAction="http://tempuri.org/SpeechExam/InsertExamAnswerResponse")]
        bool InsertExamAnswer(string ExamId, string HallID, string StudentID, string paperID, string PcId, System.DateTime LoginTime, System.DateTime LogoutTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InsertExamAnswer", ReplyAction="http://tempuri.org/SpeechExam/InsertExamAnswerResponse")]
        System.Threading.Tasks.Task<bool> InsertExamAnswerAsync(string ExamId, string HallID, string StudentID, string paperID, string PcId, System.DateTime LoginTime, System.DateTime LogoutTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/UpdateExamAnswer", ReplyAction="http://tempuri.org/SpeechExam/UpdateExamAnswerResponse")]
        bool UpdateExamAnswer(string ExamId, string StudentID, string paperID, string answer1, string answer2);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/UpdateExamAnswer", ReplyAction="http://tempuri.org/SpeechExam/UpdateExamAnswerResponse")]
        System.Threading.Tasks.Task<bool> UpdateExamAnswerAsync(string ExamId, string StudentID, string paperID, string answer1, string answer2);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GradeLogin", ReplyAction="http://tempuri.org/SpeechExam/GradeLoginResponse")]
        System.Data.DataTable GradeLogin(string tecid, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GradeLogin", ReplyAction="http://tempuri.org/SpeechExam/GradeLoginResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GradeLoginAsync(string tecid, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/UpDateTchName", ReplyAction="http://tempuri.org/SpeechExam/UpDateTchNameResponse")]
        bool UpDateTchName(string tecid, string tecname);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/UpDateTchName", ReplyAction="http://tempuri.org/SpeechExam/UpDateTchNameResponse")]
        System.Threading.Tasks.Task<bool> UpDateTchNameAsync(string tecid, string tecname);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetTchGradePower", ReplyAction="http://tempuri.org/SpeechExam/GetTchGradePowerResponse")]
        System.Data.DataTable GetTchGradePower(string tecid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetTchGradePower", ReplyAction="http://tempuri.org/SpeechExam/GetTchGradePowerResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetTchGradePowerAsync(string tecid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetExamAnswer", ReplyAction="http://tempuri.org/SpeechExam/GetExamAnswerResponse")]
        System.Data.DataTable GetExamAnswer();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetExamAnswer", ReplyAction="http://tempuri.org/SpeechExam/GetExamAnswerResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetExamAnswerAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetisHaveGrade", ReplyAction="http://tempuri.org/SpeechExam/GetisHaveGradeResponse")]
        System.Data.DataTable[] GetisHaveGrade(System.Data.DataTable answerdt, System.Data.DataTable powerdt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetisHaveGrade", ReplyAction="http://tempuri.org/SpeechExam/GetisHaveGradeResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable[]> GetisHaveGradeAsync(System.Data.DataTable answerdt, System.Data.DataTable powerdt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InputScore", ReplyAction="http://tempuri.org/SpeechExam/InputScoreResponse")]
        bool InputScore(string examid, string stuid, string score, System.Data.DataTable powerdt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/InputScore", ReplyAction="http://tempuri.org/SpeechExam/InputScoreResponse")]
        System.Threading.Tasks.Task<bool> InputScoreAsync(string examid, string stuid, string score, System.Data.DataTable powerdt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetScore", ReplyAction="http://tempuri.org/SpeechExam/GetScoreResponse")]
        double GetScore(string examid, string stuid, System.Data.DataTable powerdt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetScore", ReplyAction="http://tempuri.org/SpeechExam/GetScoreResponse")]
        System.Threading.Tasks.Task<double> GetScoreAsync(string examid, string stuid, System.Data.DataTable powerdt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetScoreCheck", ReplyAction="http://tempuri.org/SpeechExam/GetScoreCheckResponse")]
        System.Data.DataTable GetScoreCheck(string power);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SpeechExam/GetScoreCheck", ReplyAction="http://tempuri.org/SpeechExam/GetScoreCheckResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetScoreCheckAsync(string power);
    }
}
