namespace ExamInvigilation.ServiceReferenceExam {
    using System.Data;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SpeechExamClient : System.ServiceModel.ClientBase<ExamInvigilation.ServiceReferenceExam.SpeechExam>, ExamInvigilation.ServiceReferenceExam.SpeechExam {
        
        public SpeechExamClient() {
        }
        
        public SpeechExamClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SpeechExamClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SpeechExamClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SpeechExamClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Data.DataTable GetStudentData() {
            return base.Channel.GetStudentData();
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetStudentDataAsync() {
            return base.Channel.GetStudentDataAsync();
        }
        
        public System.Data.DataTable GetSexSelect() {
            return base.Channel.GetSexSelect();
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetSexSelectAsync() {
            return base.Channel.GetSexSelectAsync();
        }
        
        public System.Data.DataTable GetSchollSelect() {
            return base.Channel.GetSchollSelect();
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetSchollSelectAsync() {
            return base.Channel.GetSchollSelectAsync();
        }
        
        public bool InsertStuInfo(string id, string name, string sexid, string pid, string schoolid) {
            return base.Channel.InsertStuInfo(id, name, sexid, pid, schoolid);
        }
        
        public System.Threading.Tasks.Task<bool> InsertStuInfoAsync(string id, string name, string sexid, string pid, string schoolid) {
            return base.Channel.InsertStuInfoAsync(id, name, sexid, pid, schoolid);
        }
        
        public bool InsertImportStyInfo(System.Data.DataTable dt) {
            return base.Channel.InsertImportStyInfo(dt);
        }
        
        public System.Threading.Tasks.Task<bool> InsertImportStyInfoAsync(System.Data.DataTable dt) {
            return base.Channel.InsertImportStyInfoAsync(dt);
        }
        
        public bool DeleteStuData(string Id) {
            return base.Channel.DeleteStuData(Id);
        }
        
        public System.Threading.Tasks.Task<bool> DeleteStuDataAsync(string Id) {
            return base.Channel.DeleteStuDataAsync(Id);
        }
        
        public System.Data.DataTable SelectStuData(string Id) {
            return base.Channel.SelectStuData(Id);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> SelectStuDataAsync(string Id) {
            return base.Channel.SelectStuDataAsync(Id);
        }
        
        public bool UpdateStuData(string Id, string newid, string name, string sexid, string pid, string schoolid) {
            return base.Channel.UpdateStuData(Id, newid, name, sexid, pid, schoolid);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateStuDataAsync(string Id, string newid, string name, string sexid, string pid, string schoolid) {
            return base.Channel.UpdateStuDataAsync(Id, newid, name, sexid, pid, schoolid);
        }
        
        public bool UpdateTchData(string Id, string newid, string password, string typeid, string desc) {
            return base.Channel.UpdateTchData(Id, newid, password, typeid, desc);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateTchDataAsync(string Id, string newid, string password, string typeid, string desc) {
            return base.Channel.UpdateTchDataAsync(Id, newid, password, typeid, desc);
        }
        
        public System.Data.DataTable GetTTypeSelect() {
            return base.Channel.GetTTypeSelect();
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetTTypeSelectAsync() {
            return base.Channel.GetTTypeSelectAsync();
        }
        
        public bool InsertTchInfo(string id, string password, string ttype, string desc) {
            return base.Channel.InsertTchInfo(id, password, ttype, desc);
        }
        
        public System.Threading.Tasks.Task<bool> InsertTchInfoAsync(string id, string password, string ttype, string desc) {
            return base.Channel.InsertTchInfoAsync(id, password, ttype, desc);
        }
        
        public System.Data.DataTable GetTchInfo() {
            return base.Channel.GetTchInfo();
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetTchInfoAsync() {
            return base.Channel.GetTchInfoAsync();
        }
        
        public System.Data.DataTable SelectTchData(string Id) {
            return base.Channel.SelectTchData(Id);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> SelectTchDataAsync(string Id) {
            return base.Channel.SelectTchDataAsync(Id);
        }
        
        public bool DeleteTchData(string Id) {
            return base.Channel.DeleteTchData(Id);
        }
        
        public System.Threading.Tasks.Task<bool> DeleteTchDataAsync(string Id) {
            return base.Channel.DeleteTchDataAsync(Id);
        }
        
        public System.Data.DataTable getExamHallInfo() {
            return base.Channel.getExamHallInfo();
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> getExamHallInfoAsync() {
            return base.Channel.getExamHallInfoAsync();
        }
        
        public bool DeleteHallData(string examId, string hallId) {
            return base.Channel.DeleteHallData(examId, hallId);
        }
        
        public System.Threading.Tasks.Task<bool> DeleteHallDataAsync(string examId, string hallId) {
            return base.Channel.DeleteHallDataAsync(examId, hallId);
        }
        
        public System.Data.DataTable SelectHallData(string examId, string hallId) {
            return base.Channel.SelectHallData(examId, hallId);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> SelectHallDataAsync(string examId, string hallId) {
            return base.Channel.SelectHallDataAsync(examId, hallId);
        }
        
        public bool UpdateHallData(string examId, string hallId, string[] newinfo) {
            return base.Channel.UpdateHallData(examId, hallId, newinfo);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateHallDataAsync(string examId, string hallId, string[] newinfo) {
            return base.Channel.UpdateHallDataAsync(examId, hallId, newinfo);
        }
        
        public bool InsertHallInfo(string[] newinfo) {
            return base.Channel.InsertHallInfo(newinfo);
        }
        
        public System.Threading.Tasks.Task<bool> InsertHallInfoAsync(string[] newinfo) {
            return base.Channel.InsertHallInfoAsync(newinfo);
        }
        
        public System.Data.DataTable GetExamSelect() {
            return base.Channel.GetExamSelect();
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetExamSelectAsync() {
            return base.Channel.GetExamSelectAsync();
        }
        
        public System.Data.DataTable GetInvigilateInfo() {
            return base.Channel.GetInvigilateInfo();
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetInvigilateInfoAsync() {
            return base.Channel.GetInvigilateInfoAsync();
        }
        
        public bool DeleteInvigilateData(string invigilateid, string examId, string hallId) {
            return base.Channel.DeleteInvigilateData(invigilateid, examId, hallId);
        }
        
        public System.Threading.Tasks.Task<bool> DeleteInvigilateDataAsync(string invigilateid, string examId, string hallId) {
            return base.Channel.DeleteInvigilateDataAsync(invigilateid, examId, hallId);
        }
        
        public bool InsertInvigilateInfo(string[] newinfo) {
            return base.Channel.InsertInvigilateInfo(newinfo);
        }
        
        public System.Threading.Tasks.Task<bool> InsertInvigilateInfoAsync(string[] newinfo) {
            return base.Channel.InsertInvigilateInfoAsync(newinfo);
        }
        
        public bool UpdateInvigilateData(string invigilateid, string examId, string hallId, string[] newinfo) {
            return base.Channel.UpdateInvigilateData(invigilateid, examId, hallId, newinfo);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateInvigilateDataAsync(string invigilateid, string examId, string hallId, string[] newinfo) {
            return base.Channel.UpdateInvigilateDataAsync(invigilateid, examId, hallId, newinfo);
        }
        
        public System.Data.DataTable GetHallSelect(string examid) {
            return base.Channel.GetHallSelect(examid);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetHallSelectAsync(string examid) {
            return base.Channel.GetHallSelectAsync(examid);
        }
        
        public System.Data.DataTable GetInvigilateData(string invigilateid, string examId, string hallId) {
            return base.Channel.GetInvigilateData(invigilateid, examId, hallId);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetInvigilateDataAsync(string invigilateid, string examId, string hallId) {
            return base.Channel.GetInvigilateDataAsync(invigilateid, examId, hallId);
        }
        
        public System.Data.DataTable GetPowerInfo() {
            return base.Channel.GetPowerInfo();
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetPowerInfoAsync() {
            return base.Channel.GetPowerInfoAsync();
        }
        
        public System.Data.DataTable GetTchSelect() {
            return base.Channel.GetTchSelect();
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetTchSelectAsync() {
            return base.Channel.GetTchSelectAsync();
        }
        
        public bool InsertPowerInfo(string tecid, string title, string group) {
            return base.Channel.InsertPowerInfo(tecid, title, group);
        }
        
        public System.Threading.Tasks.Task<bool> InsertPowerInfoAsync(string tecid, string title, string group) {
            return base.Channel.InsertPowerInfoAsync(tecid, title, group);
        }
        
        public bool DeletePowerData(string tecid, string title, string group) {
            return base.Channel.DeletePowerData(tecid, title, group);
        }
        
        public System.Threading.Tasks.Task<bool> DeletePowerDataAsync(string tecid, string title, string group) {
            return base.Channel.DeletePowerDataAsync(tecid, title, group);
        }
        
        public System.Data.DataTable GetPowerData(string tecid, string title, string group) {
            return base.Channel.GetPowerData(tecid, title, group);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetPowerDataAsync(string tecid, string title, string group) {
            return base.Channel.GetPowerDataAsync(tecid, title, group);
        }
        
        public bool UpdatePowerData(string tecid, string title, string group, string newtecid, string newtitle, string newgroup) {
            return base.Channel.UpdatePowerData(tecid, title, group, newtecid, newtitle, newgroup);
        }
        
        public System.Threading.Tasks.Task<bool> UpdatePowerDataAsync(string tecid, string title, string group, string newtecid, string newtitle, string newgroup) {
            return base.Channel.UpdatePowerDataAsync(tecid, title, group, newtecid, newtitle, newgroup);
        }
        
        public System.Data.DataTable GetExamData(string ExamID) {
            return base.Channel.GetExamData(ExamID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetExamDataAsync(string ExamID) {
            return base.Channel.GetExamDataAsync(ExamID);
        }
        
        public System.Data.DataTable GetPaperData(string ExamID) {
            return base.Channel.GetPaperData(ExamID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetPaperDataAsync(string ExamID) {
            return base.Channel.GetPaperDataAsync(ExamID);
        }
        
        public System.Data.DataTable GetProblemData(string PaperID) {
            return base.Channel.GetProblemData(PaperID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetProblemDataAsync(string PaperID) {
            return base.Channel.GetProblemDataAsync(PaperID);
        }
        
        public bool InsertExam(string F_ExamID, string F_ExamName, string F_ExamStartTime, string F_ExamEndTime, string F_Desc) {
            return base.Channel.InsertExam(F_ExamID, F_ExamName, F_ExamStartTime, F_ExamEndTime, F_Desc);
        }
        
        public System.Threading.Tasks.Task<bool> InsertExamAsync(string F_ExamID, string F_ExamName, string F_ExamStartTime, string F_ExamEndTime, string F_Desc) {
            return base.Channel.InsertExamAsync(F_ExamID, F_ExamName, F_ExamStartTime, F_ExamEndTime, F_Desc);
        }
        
        public bool InsertPaper(string F_ExamID, string F_PaperID, string F_PaperName, string F_ProblemURL, string F_Desc, int F_State) {
            return base.Channel.InsertPaper(F_ExamID, F_PaperID, F_PaperName, F_ProblemURL, F_Desc, F_State);
        }
        
        public System.Threading.Tasks.Task<bool> InsertPaperAsync(string F_ExamID, string F_PaperID, string F_PaperName, string F_ProblemURL, string F_Desc, int F_State) {
            return base.Channel.InsertPaperAsync(F_ExamID, F_PaperID, F_PaperName, F_ProblemURL, F_Desc, F_State);
        }
        
        public bool InsertProblem(string F_PaperID, string F_ProblemID, string F_ProblemDesc, string F_ProblemURL, int F_ProblemTime, double F_ProblemScore, double F_ErrRate, int F_State, string F_Desc) {
            return base.Channel.InsertProblem(F_PaperID, F_ProblemID, F_ProblemDesc, F_ProblemURL, F_ProblemTime, F_ProblemScore, F_ErrRate, F_State, F_Desc);
        }
        
        public System.Threading.Tasks.Task<bool> InsertProblemAsync(string F_PaperID, string F_ProblemID, string F_ProblemDesc, string F_ProblemURL, int F_ProblemTime, double F_ProblemScore, double F_ErrRate, int F_State, string F_Desc) {
            return base.Channel.InsertProblemAsync(F_PaperID, F_ProblemID, F_ProblemDesc, F_ProblemURL, F_ProblemTime, F_ProblemScore, F_ErrRate, F_State, F_Desc);
        }
        
        public System.Data.DataTable GetExamInfo(string ExamId) {
            return base.Channel.GetExamInfo(ExamId);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetExamInfoAsync(string ExamId) {
            return base.Channel.GetExamInfoAsync(ExamId);
        }
        
        public System.Data.DataTable InvigilatorCheckLogin(string ExamID, string HallID, string TeacherID, string TeacherName) {
            return base.Channel.InvigilatorCheckLogin(ExamID, HallID, TeacherID, TeacherName);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> InvigilatorCheckLoginAsync(string ExamID, string HallID, string TeacherID, string TeacherName) {
            return base.Channel.InvigilatorCheckLoginAsync(ExamID, HallID, TeacherID, TeacherName);
        }
        
        public bool InsertExamAnswer(string ExamId, string HallID, string StudentID, string paperID, string PcId, System.DateTime LoginTime, System.DateTime LogoutTime) {
            return base.Channel.InsertExamAnswer(ExamId, HallID, StudentID, paperID, PcId, LoginTime, LogoutTime);
        }
        
        public System.Threading.Tasks.Task<bool> InsertExamAnswerAsync(string ExamId, string HallID, string StudentID, string paperID, string PcId, System.DateTime LoginTime, System.DateTime LogoutTime) {
            return base.Channel.InsertExamAnswerAsync(ExamId, HallID, StudentID, paperID, PcId, LoginTime, LogoutTime);
        }
        
        public bool UpdateExamAnswer(string ExamId, string StudentID, string paperID, string answer1, string answer2) {
            return base.Channel.UpdateExamAnswer(ExamId, StudentID, paperID, answer1, answer2);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateExamAnswerAsync(string ExamId, string StudentID, string paperID, string answer1, string answer2) {
            return base.Channel.UpdateExamAnswerAsync(ExamId, StudentID, paperID, answer1, answer2);
        }
        
        public System.Data.DataTable GradeLogin(string tecid, string password) {
            return base.Channel.GradeLogin(tecid, password);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GradeLoginAsync(string tecid, string password) {
            return base.Channel.GradeLoginAsync(tecid, password);
        }
        
        public bool UpDateTchName(string tecid, string tecname) {
            return base.Channel.UpDateTchName(tecid, tecname);
        }
        
        public System.Threading.Tasks.Task<bool> UpDateTchNameAsync(string tecid, string tecname) {
            return base.Channel.UpDateTchNameAsync(tecid, tecname);
        }
        
        public System.Data.DataTable GetTchGradePower(string tecid) {
            return base.Channel.GetTchGradePower(tecid);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetTchGradePowerAsync(string tecid) {
            return base.Channel.GetTchGradePowerAsync(tecid);
        }
        
        public System.Data.DataTable GetExamAnswer() {
            return base.Channel.GetExamAnswer();
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetExamAnswerAsync() {
            return base.Channel.GetExamAnswerAsync();
        }
        
        public System.Data.DataTable[] GetisHaveGrade(System.Data.DataTable answerdt, System.Data.DataTable powerdt) {
            return base.Channel.GetisHaveGrade(answerdt, powerdt);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable[]> GetisHaveGradeAsync(System.Data.DataTable answerdt, System.Data.DataTable powerdt) {
            return base.Channel.GetisHaveGradeAsync(answerdt, powerdt);
        }
        
        public bool InputScore(string examid, string stuid, string score, System.Data.DataTable powerdt) {
            return base.Channel.InputScore(examid, stuid, score, powerdt);
        }
        
        public System.Threading.Tasks.Task<bool> InputScoreAsync(string examid, string stuid, string score, System.Data.DataTable powerdt) {
            return base.Channel.InputScoreAsync(examid, stuid, score, powerdt);
        }
        
        public double GetScore(string examid, string stuid, System.Data.DataTable powerdt) {
            return base.Channel.GetScore(examid, stuid, powerdt);
        }
        
        public System.Threading.Tasks.Task<double> GetScoreAsync(string examid, string stuid, System.Data.DataTable powerdt) {
            return base.Channel.GetScoreAsync(examid, stuid, powerdt);
        }
        
        public System.Data.DataTable GetScoreCheck(string power) {
            return base.Channel.GetScoreCheck(power);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetScoreCheckAsync(string power) {
            return base.Channel.GetScoreCheckAsync(power);
        }
    }
}
