/*
 * Main invigilation window. On load it builds the invigilator server from app settings, fills in
 * its exam, hall and paper data, opens the invigilation view inside itself and starts a one-second
 * timer. The timer raises ExamBegin once the configured start time is reached. A missing or
 * malformed numeric or date setting throws during Load.
 */
using ExamCommon.Common;
using ExamCommon.Handle;
using ExamCommon.Sever;
using ExamInvigilation.Invigilation.Views;
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace ExamInvigilation
{
    /// <summary>
    /// 监考机主窗口
    /// </summary>
    public partial class MDIMainForm : Form
    {
        /// <summary>
        /// 监考服务
        /// </summary>
        public InvigilatorServer Invigilator { get; set; }
        /// <summary>
        /// 监考机信息
        /// </summary>
        public InvigilatorInfo InvigilatorInfo { get; set; }

        public delegate void OnExamBegin();
        /// <summary>
        /// 竞赛开始，在界面线程上触发一次
        /// </summary>
        public event OnExamBegin ExamBegin;

        public MDIMainForm()
        {
            InitializeComponent();
        }

        private void MDIMainForm_Load(object sender, EventArgs e)
        {
            NameValueCollection settings = ConfigurationManager.AppSettings;
            // ExamInfo is read from the server only after Init and is then filled in place.
            Invigilator = new InvigilatorServer(Int32.Parse(settings["MaxConnectNum"]), Int32.Parse(settings["BufferSize"]));
            Invigilator.Init();

            ExamInfo examInfo = Invigilator.ExamInfo;
            examInfo.ExamID = settings["ExamID"];
            examInfo.ExamName = settings["ExamName"];
            examInfo.ExamStartTime = DateTime.Parse(settings["ExamStartTime"]);
            examInfo.ExamEndTime = DateTime.Parse(settings["ExamEndTime"]);
            examInfo.HallInfo.HallId = settings["HallId"];
            examInfo.HallInfo.HallName = settings["HallName"];
            examInfo.HallInfo.PCCount = Int32.Parse(settings["PCCount"]);

            //相对路径从程序目录算起
            Invigilator.ReceiveFilePath = Path.Combine(Application.StartupPath, settings["ReceiveFilePath"]);
            // Only the receive folder is created; the send folder and its paper file must already
            // exist.
            FileHandle.CreateDirectory(Invigilator.ReceiveFilePath);
            // An absolute SendFilePath setting replaces the startup folder, because Path.Combine
            // keeps a rooted second path as it is.
            Invigilator.SendFilePath = Path.Combine(Application.StartupPath, settings["SendFilePath"]);
            //试卷按已封包的数据下发
            examInfo.ExamPaper.Add(new PaperInfo
            {
                PaperID = settings["PaperID"],
                PaperName = settings["PaperName"],
                PaperByte = ByteHandle.GetSendBytesByFile(Invigilator.SendFilePath + "\\" + settings["PaperID"] + ".zip")
            });

            InvigilatorInfo = new InvigilatorInfo
            {
                SeverIP = settings["SeverIP"],
                SeverPort = Int32.Parse(settings["SeverPort"])
            };

            // The invigilation view opens maximized as an MDI child, after the server and its
            // settings are in place.
            FrmInvigilation frmInvigilation = new FrmInvigilation();
            frmInvigilation.MdiParent = this;
            frmInvigilation.WindowState = FormWindowState.Maximized;
            frmInvigilation.Show();

            examTimer.Start();
            // Calling the handler directly raises ExamBegin now if the start time has already
            // passed, instead of after the first second; only handlers attached by then receive
            // it.
            examTimer_Tick(examTimer, EventArgs.Empty);
        }

        /// <summary>
        /// 到开始时间时触发竞赛开始
        /// </summary>
        private void examTimer_Tick(object sender, EventArgs e)
        {
            if (DateTime.Now < Invigilator.ExamInfo.ExamStartTime) return;
            // Stopping the timer before the invoke means later ticks cannot raise ExamBegin again.
            examTimer.Stop();
            ExamBegin?.Invoke();
        }
    }
}
