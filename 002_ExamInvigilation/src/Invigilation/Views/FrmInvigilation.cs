/*
 * Shows the exam hall as a grid of student machine tiles and drives the invigilator server held by
 * the MDI parent. Load wires the server events, starts the server, fills the hall and time labels,
 * starts the countdown and subscribes to ExamBegin. Server callbacks come in off the UI thread, so
 * each handler switches to it with Invoke before touching controls. The shared TimerSeconds counts
 * down first to the exam start and then, after ExamBegin, to its end. A background loop reads
 * TimerSeconds to send timing messages to clients. When the end countdown runs out, the upload
 * panel appears and its button sends the received answer files over FTP.
 */
using ExamCommon.Common;
using ExamCommon.Communication;
using ExamCommon.Handle;
using ExamCommon.Message;
using ExamCommon.Sever;
using ExamInvigilation.CustomControls;
using ExamInvigilation.Helper;
using ExamInvigilation.Invigilation.Handles;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ExamInvigilation.Invigilation.Views
{
    /// <summary>
    /// 监考
    /// </summary>
    public partial class FrmInvigilation : Form
    {
        /// <summary>
        /// Set in Load from MdiParent. All server access goes through its Invigilator, so no method
        /// that uses it may run before Load.
        /// </summary>
        private MDIMainForm MdiForm;
        private int ColumnCount;
        /// <summary>
        /// Read from config in InitMonitorView. 1 fills the grid column by column and 2 fills it
        /// row by row; any other value leaves the grid without tiles.
        /// </summary>
        private int Direction;
        /// <summary>
        /// Remaining seconds of the current countdown. timer_Tick decrements it on the UI thread,
        /// and the timing loop started in MdiForm_ExamBegin reads it.
        /// </summary>
        private int TimerSeconds;

        /// <summary>
        /// Maps a ClientState name to the status text and tile colour, and is built once in the
        /// constructor.
        /// </summary>
        Dictionary<string, Tuple<string, Color>> StateInfoes;
        /// <summary>
        /// A deferred LINQ query, so each enumeration recounts m_clients by state at that moment.
        /// It yields one entry per state other than OffLine, in enum order, including states whose
        /// count is zero.
        /// </summary>
        IEnumerable<Tuple<string, int>> StateCountInfoes;
        /// <summary>
        /// 监考视图
        /// </summary>
        public FrmInvigilation()
        {
            InitializeComponent();
            StateInfoes = new Dictionary<string, Tuple<string, Color>>();
            foreach (ClientState cs in Enum.GetValues(typeof(ClientState)))
            {
                // Each setting is named after the state and holds "text,colorName", for example
                // "Ready,Green" gives ("Ready", Color.Green). States without a setting get no
                // entry, and a value must contain a comma for index 1 to exist.
                string stateInfo = ConfigurationManager.AppSettings[cs.ToString()];
                if (!string.IsNullOrEmpty(stateInfo))
                {
                    StateInfoes.Add(
                        cs.ToString(),
                        new Tuple<string, Color>(
                            stateInfo.Split(',')[0],
                            Color.FromName(stateInfo.Split(',')[1])));
                }
            }
        }
        /// <summary>
        /// Writes to the text box, so it must run on the UI thread; server callbacks reach it only
        /// through Invoke.
        /// </summary>
        private void ShowMsg(string str)
        {
            this.textMsg.AppendText(DateTime.Now.ToString() + "\r\n");
            this.textMsg.AppendText(str + "\r\n");

        }
        /// <summary>
        /// 窗口加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmInvigilation_Load(object sender, EventArgs e)
        {
            // The cast requires the form to be opened as an MDI child of MDIMainForm.
            this.MdiForm = (MDIMainForm)this.MdiParent;
            this.InitMonitorView();
            // The handlers are attached before Start, so they are in place before the server can
            // raise its first connect, receive or error event.
            this.MdiForm.Invigilator.ClientNumberChange += new InvigilatorServer.OnClientNumberChange(Invigilator_ClientNumberChange);
            this.MdiForm.Invigilator.ReceiveComplete += new InvigilatorServer.OnReceiveComplited(Invigilator_ReceiveComplete);
            this.MdiForm.Invigilator.ErrorEvent += Invigilator_ErrorEvent;
            this.MdiForm.Invigilator.Start(
                new IPEndPoint(IPAddress.Parse(this.MdiForm.InvigilatorInfo.SeverIP),
                this.MdiForm.InvigilatorInfo.SeverPort));
            ShowMsg("监考机服务已启动");

            HallInfo.Text = "考场：" + this.MdiForm.Invigilator.ExamInfo.HallInfo.HallName;
            ExamTime.Text = string.Format("竞赛时间：{0}~{1}",
                this.MdiForm.Invigilator.ExamInfo.ExamStartTime.ToString("yyyy-MM-dd HH:mm"),
                this.MdiForm.Invigilator.ExamInfo.ExamEndTime.ToString("HH:mm"));
            this.InitTimer();


            // StuPCChange reads this query by position 0 to 3, so it depends on ClientState
            // declaring at least four members besides OffLine, in that order.
            StateCountInfoes = Enum.GetNames(typeof(ClientState)).Where(rv => rv != ClientState.OffLine.ToString()).GroupJoin(
                this.MdiForm.Invigilator.m_clients,
                rv => rv,
                rv1 => rv1.clientState.ToString(),
                (rv, gs) => new Tuple<string, int>(rv, gs.Count()));

            this.MdiForm.ExamBegin += MdiForm_ExamBegin;

        }

        /// <summary>
        /// Raised by the server outside the UI thread, so the message is marshalled with Invoke.
        /// </summary>
        private void Invigilator_ErrorEvent(string errormsg)
        {
            this.Invoke(new Action(() =>
            {
                ShowMsg(errormsg);
            }));
        }
        /// <summary>
        /// 客户端连接事件
        /// </summary>
        /// <param name="connectionNum"></param>
        private void Invigilator_ClientNumberChange(int connectionNum, AsyncUserToken token)
        {
            // The endpoint is read here, before Invoke, while the socket is still the one this
            // event reported.
            string clientIp = token.Socket.RemoteEndPoint.ToString();
            string Message = clientIp + "已连接！";
            this.Invoke(new Action(() =>
            {
                // This one handler covers both connect and disconnect. The server adds the token to
                // m_clients before it reports a connect and removes it before it reports a close.
                if (!this.MdiForm.Invigilator.m_clients.Contains(token))
                {
                    // The tile goes back to the OffLine look. If OffLine has no config entry,
                    // ChangeStuState returns false and the tile keeps its old text.
                    this.ChangeStuState(token.StudentInfo.SeatNum,
                            ((IPEndPoint)token.Socket.RemoteEndPoint).Address.ToString(),
                            token.StudentInfo.StudentID,
                            ClientState.OffLine.ToString());
                    Message = clientIp + "断开连接！";
                }
                ShowMsg(Message);
                this.ConnectNum.Text = "当前连接数：" + connectionNum;
            }));

        }
        /// <summary>
        /// 接收完成事件
        /// </summary>
        /// <param name="token"></param>
        private void Invigilator_ReceiveComplete(AsyncUserToken token)
        {
            // Passes StuPCChange as the callback that receives the processed message and its
            // token.
            SignalHandle.messageProcess(this.MdiForm.Invigilator, token, StuPCChange);
        }
        /// <summary>
        /// 消息处理
        /// </summary>
        private void StuPCChange(string message, AsyncUserToken token)
        {
            // Runs on the UI thread. Any exception is logged with the client name rather than
            // escaping into the server.
            this.Invoke(new Action(() =>
            {
                try
                {
                    // A File packet is the answer submission. It is recorded, and the machine gets
                    // Complete on success or Error on failure.
                    if (token.packageData.DataType == DataType.File)
                    {
                        ShowMsg($"{token.clientName}已提交答卷。");
                        // Records the submission using the student and exam data on the token. The
                        // result decides whether the client gets a Complete or an Error signal.
                        bool isTrue = InvigilatorHandle.InsertExamAnswer(
                            this.MdiForm.Invigilator.ExamInfo.ExamID,
                            this.MdiForm.Invigilator.ExamInfo.HallInfo.HallId,
                            token.StudentInfo.StudentID,
                            token.StudentInfo.PaperID,
                            token.StudentInfo.SeatNum,
                            token.LoginTime, token.LastComTime);
                        string sendData = isTrue ? XmlHandle.Serialize(new CommunMessage(SignalType.Complete)) : XmlHandle.Serialize(new CommunMessage(SignalType.Error));
                        this.MdiForm.Invigilator.SendString(sendData, token.writeEventArgs);
                        ShowMsg($"{token.clientName}{(isTrue ? "基本信息录入成功。" : "基本信息录入失败。")}");
                    }
                    // Every message refreshes the tile from the token's current state, so the tile
                    // always follows the latest packet.
                    this.ChangeStuState(token.StudentInfo.SeatNum,
                            ((IPEndPoint)token.Socket.RemoteEndPoint).Address.ToString(),
                            token.StudentInfo.StudentID,
                            token.clientState.ToString());
                    if (message != null)
                    {
                        ShowMsg($"{token.clientName}发送数据包：{message}");
                    }
                    try
                    {
                        // ToList runs the query now, so the counts reflect m_clients at this
                        // moment. If there are fewer than four entries, the empty catch leaves the
                        // labels unchanged.
                        List<Tuple<string, int>> gs = StateCountInfoes.ToList();
                        loginState.Text = $"信息确认：{gs[0].Item2}";
                        WaitingState.Text = $"准备就绪：{gs[1].Item2}";
                        ExamingState.Text = $"竞赛中：{gs[2].Item2}";
                        CompleteState.Text = $"已交卷：{gs[3].Item2}";
                    }
                    catch
                    {

                    }
                }
                catch (Exception ce)
                {
                    ShowMsg($"{token.clientName}传输数据处理错误：{ce.Message}");
                }

            }));
        }



        /// <summary>
        /// 初始化视图
        /// </summary>
        private void InitMonitorView()
        {
            // Int32.Parse throws if either setting is missing or not numeric, which aborts Load.
            ColumnCount = Int32.Parse(ConfigurationManager.AppSettings["ColumnCount"]);
            Direction = Int32.Parse(ConfigurationManager.AppSettings["Direction"]);
            //获取行数
            int rowCount = this.MdiForm.Invigilator.ExamInfo.HallInfo.PCCount / ColumnCount;
            if (this.MdiForm.Invigilator.ExamInfo.HallInfo.PCCount % ColumnCount != 0)
            {
                rowCount++;
            }
            //先清除TableLayoutPanel中所有样式。
            this.tlpHallPc.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tlpHallPc.ColumnStyles.Clear();
            this.tlpHallPc.RowStyles.Clear();
            this.tlpHallPc.ColumnCount = ColumnCount;
            this.tlpHallPc.RowCount = rowCount;
            //设置行样式
            for (int i = 1; i <= rowCount; i++)
            {
                RowStyle rs = new RowStyle();
                rs.SizeType = SizeType.Absolute;
                rs.Height = 120;
                this.tlpHallPc.RowStyles.Add(rs);
            }
            //设置列样式
            for (int i = 1; i <= ColumnCount; i++)
            {
                ColumnStyle cs = new ColumnStyle();
                cs.SizeType = SizeType.Absolute;
                cs.Width = 210;
                this.tlpHallPc.ColumnStyles.Add(cs);
            }
            int k = 1;
            if (Direction == 1)//横向
            {
                // Columns are the outer loop, so numbering runs down each column. With 3 rows,
                // seats 01 to 03 fill column 0 and seat 04 starts column 1.
                for (int i = 0; i < ColumnCount; i++)
                {
                    for (int j = 0; j < rowCount; j++)
                    {
                        // Tile names are at least two digits, such as "07", and FindPcBySeatID
                        // looks tiles up by this name. The seat number a client reports must
                        // therefore use the same format.
                        string value = (k < 10 ? "0" + k.ToString() : k.ToString()); //定义绑定的名称 
                        StuPC view_Pc = new StuPC();
                        view_Pc.Name = value;//控件名称
                        view_Pc.lbl_ComputerID.Text = value;
                        this.tlpHallPc.Controls.Add(view_Pc, i, j);//控件加入到控件面板中的第i列、第j行            
                        k++;
                    }
                }
            }
            if (Direction == 2)//纵向
            {
                // Rows are the outer loop, so numbering runs across each row. With 4 columns,
                // seats 01 to 04 fill row 0.
                for (int i = 0; i < rowCount; i++)
                {
                    for (int j = 0; j < ColumnCount; j++)
                    {
                        string value = (k < 10 ? "0" + k.ToString() : k.ToString()); //定义绑定的名称 
                        StuPC view_Pc = new StuPC();
                        view_Pc.Name = value;//控件名称
                        view_Pc.lbl_ComputerID.Text = value;
                        this.tlpHallPc.Controls.Add(view_Pc, j, i);//控件加入到控件面板中的第j列、第i行            
                        k++;
                    }
                }
            }

            this.tlpHallPc.Refresh();
        }
        /// <summary>
        /// 根据准考证查找学生机工位
        /// </summary>
        /// <param name="StudentID"></param>
        private StuPC FindPcByStuID(string StudentID)
        {
            // With at least one tile, returns the first tile whose trimmed student ID matches, or
            // null when none does.
            try
            {
                StuPC sp = new StuPC();
                //获取表格中的学生机控件
                foreach (StuPC s in this.tlpHallPc.Controls)
                {
                    if (s.lblStudentID.Text.Trim() == StudentID.Trim())
                    {
                        sp = s;
                        break;
                    }
                    else sp = null;
                }
                return sp;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 根据机器号查找学生机对象
        /// </summary>
        /// <param name="PCID"></param>
        /// <returns></returns>
        private StuPC FindPcBySeatID(string PCID)
        {
            try
            {
                // Find searches nested controls by name. When no tile matches, index 0 throws and
                // the catch returns null.
                StuPC stuPC = (StuPC)this.tlpHallPc.Controls.Find(PCID, true)[0];
                return stuPC;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 改变学生机当前状态
        /// </summary>
        /// <param name="SeatNum">学生机号</param>
        /// <param name="sIP">学生机IP</param>
        /// <param name="sStudentID">学生机准考证号</param>
        /// <param name="clientType">学生机状态类型</param>
        /// <returns></returns>
        private bool ChangeStuState(string SeatNum, string sIP, string sStudentID, string clientType)
        {
            try
            {
                StuPC stuPC = FindPcBySeatID(SeatNum);
                // An unknown state name makes the dictionary indexer throw, and the catch then
                // returns false.
                if (stuPC == null || StateInfoes[clientType] == null) return false;

                stuPC.lblIP.Text = sIP;
                stuPC.lblStudentID.Text = sStudentID;
                stuPC.lblStatus.Text = StateInfoes[clientType].Item1;
                stuPC.palStatus.BackColor = StateInfoes[clientType].Item2;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Each upload is awaited before the next starts, so files go up one at a time while the UI
        /// stays responsive.
        /// </summary>
        private async void btn_UpLoad_Click(object sender, EventArgs e)
        {
            btn_UpLoad.Text = "答案上传中...";
            btn_UpLoad.Enabled = false;
            prgUpLoad.Visible = true;
            UploadNum.Visible = true;
            // Uploads every file in the receive folder, and the progress maximum equals that
            // count.
            string[] Files = Directory.GetFiles(this.MdiForm.Invigilator.ReceiveFilePath);
            prgUpLoad.Value = 0;
            prgUpLoad.Maximum = Files.Length;
            FtpHelper ftp = new FtpHelper();
            ftp.GotoDirectory(@"SpeechExam/exam/" + this.MdiForm.Invigilator.ExamInfo.ExamID + "/answer", true);
            foreach (string fileName in Files)
            {
                // The upload runs on the thread pool. Its progress callback Invokes back to the UI
                // and advances the bar only when its two values are equal.
                bool isTrue = await Task.Run(() =>
               {
                   return FtpHelper.FtpUploadFile(fileName, (x, y) =>
                    {
                        this.Invoke(new Action(() =>
                        {
                            if (x == y)
                            {
                                this.prgUpLoad.Value++;
                                this.UploadNum.Text = $"已上传文件数：{prgUpLoad.Value}";
                            }
                        }));
                    });
               });
                // A failed file is logged and the loop goes on, so the bar ends short by the
                // number of failures.
                if (!isTrue)
                {
                    ShowMsg(fileName + "上传失败！");
                }
            }
            btn_UpLoad.Text = "答案上传完成";
            btn_UpLoad.Enabled = true;

        }
        /// <summary>
        /// 计时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Decrements and then formats. For example, 125 becomes 124, shown as "02:04".
            if (this.TimerSeconds > 0)
            {
                this.TimerSeconds--;
                int min = TimerSeconds / 60;
                int sec = TimerSeconds % 60;
                this.lbl_ExamTimer.Text =
                    string.Format("{0}:{1}",
                    min < 10 ? "0" + min.ToString() : min.ToString(),
                    sec < 10 ? "0" + sec.ToString() : sec.ToString()
                    );
            }
            else
            {
                // At zero before the exam, the label still reads the start text, so the timer
                // stops and waits for ExamBegin. At zero after the exam, the first tick shows the
                // end state and the upload panel, and the next tick stops the timer.
                if (this.lbl_Time.Text == "距竞赛结束还有")
                {
                    this.lbl_Time.Text = "竞赛已结束";
                    this.lbl_ExamTimer.Text = "";
                    this.UploadPanel.Visible = true;
                }
                else this.timer.Stop();
            }
        }
        /// <summary>
        /// 初始化计时器
        /// </summary>
        private void InitTimer()
        {
            this.lbl_Time.Text = "距竞赛开始还有";

            // If start time has already passed, the timer is not started and the label shows 00:00
            // until ExamBegin.
            if (DateTime.Now < this.MdiForm.Invigilator.ExamInfo.ExamStartTime)
            {
                // Convert.ToInt32 rounds the fractional seconds to the nearest whole number.
                TimerSeconds = Convert.ToInt32((this.MdiForm.Invigilator.ExamInfo.ExamStartTime - DateTime.Now).TotalSeconds);
                // Copies the start countdown onto the shared ExamInfo.
                this.MdiForm.Invigilator.ExamInfo.BeginSeconds = TimerSeconds;
                int min = TimerSeconds / 60;
                int sec = TimerSeconds % 60;
                this.lbl_ExamTimer.Text =
                    string.Format("{0}:{1}",
                    min < 10 ? "0" + min.ToString() : min.ToString(),
                    sec < 10 ? "0" + sec.ToString() : sec.ToString()
                    );
                timer.Start();
            }
            else
            {
                this.lbl_ExamTimer.Text = "00:00";
            }
        }
        /// <summary>
        /// 比赛开始事件处理
        /// </summary>
        private void MdiForm_ExamBegin()
        {
            this.lbl_Time.Text = "距竞赛结束还有";
            // The duration is in minutes, so 15 gives 900 seconds.
            TimerSeconds = Convert.ToInt32(this.MdiForm.Invigilator.ExamInfo.ExamDurationMins * 60);
            timer.Start();
            // Every 10 seconds this loop sends the remaining seconds to every connected client as
            // a Timing message. The loop ends once TimerSeconds reaches zero.
            Task.Run(async () =>
            {

                while (true)
                {
                    await Task.Delay(10000);
                    // Takes one reading of TimerSeconds so the check and the message use the same
                    // value.
                    int seconds = TimerSeconds;
                    if (seconds <= 0) return;
                    string message = XmlHandle.Serialize(
                        new CommunMessage(SignalType.Timing, seconds.ToString()));
                    for (int i = 0; i < this.MdiForm.Invigilator.m_clients.Count; i++)
                    {
                        try
                        {
                            this.MdiForm.Invigilator.SendString(message, this.MdiForm.Invigilator.m_clients[i].writeEventArgs);
                        }
                        catch (Exception er)
                        {
                            // A failed send to one client is logged on the UI thread, and the loop
                            // goes on with the other clients.
                            this.Invoke(new Action(() =>
                            {
                                ShowMsg(this.MdiForm.Invigilator.m_clients[i].clientName + "对时发生错误。" + er.Message);
                            }));
                        }

                    }
                }
            });
        }
    }
}
