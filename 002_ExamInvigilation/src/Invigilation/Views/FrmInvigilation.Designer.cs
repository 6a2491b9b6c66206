namespace ExamInvigilation.Invigilation.Views
{
    partial class FrmInvigilation
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInvigilation));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tlpHallPc = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.CompleteState = new System.Windows.Forms.Label();
            this.ExamingState = new System.Windows.Forms.Label();
            this.WaitingState = new System.Windows.Forms.Label();
            this.loginState = new System.Windows.Forms.Label();
            this.HallInfo = new System.Windows.Forms.Label();
            this.ExamTime = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.UploadPanel = new System.Windows.Forms.Panel();
            this.btn_UpLoad = new System.Windows.Forms.Button();
            this.UploadNum = new System.Windows.Forms.Label();
            this.prgUpLoad = new System.Windows.Forms.ProgressBar();
            this.lbl_ExamTimer = new System.Windows.Forms.Label();
            this.lbl_Time = new System.Windows.Forms.Label();
            this.ConnectNum = new System.Windows.Forms.Label();
            this.textMsg = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.UploadPanel.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1210, 761);
            this.panel1.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tlpHallPc);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 47);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(958, 714);
            this.panel4.TabIndex = 2;
            // 
            // tlpHallPc
            // 
            this.tlpHallPc.AutoScroll = true;
            this.tlpHallPc.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpHallPc.ColumnCount = 2;
            this.tlpHallPc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpHallPc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpHallPc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHallPc.Location = new System.Drawing.Point(0, 0);
            this.tlpHallPc.Name = "tlpHallPc";
            this.tlpHallPc.RowCount = 2;
            this.tlpHallPc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpHallPc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpHallPc.Size = new System.Drawing.Size(958, 714);
            this.tlpHallPc.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(174)))), ((int)(((byte)(246)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.CompleteState);
            this.panel3.Controls.Add(this.ExamingState);
            this.panel3.Controls.Add(this.WaitingState);
            this.panel3.Controls.Add(this.loginState);
            this.panel3.Controls.Add(this.HallInfo);
            this.panel3.Controls.Add(this.ExamTime);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(958, 47);
            this.panel3.TabIndex = 1;
            // 
            // CompleteState
            // 
            this.CompleteState.AutoSize = true;
            this.CompleteState.ForeColor = System.Drawing.Color.White;
            this.CompleteState.Location = new System.Drawing.Point(793, 31);
            this.CompleteState.Name = "CompleteState";
            this.CompleteState.Size = new System.Drawing.Size(53, 12);
            this.CompleteState.TabIndex = 8;
            this.CompleteState.Text = "已交卷：";
            // 
            // ExamingState
            // 
            this.ExamingState.AutoSize = true;
            this.ExamingState.ForeColor = System.Drawing.Color.White;
            this.ExamingState.Location = new System.Drawing.Point(700, 30);
            this.ExamingState.Name = "ExamingState";
            this.ExamingState.Size = new System.Drawing.Size(53, 12);
            this.ExamingState.TabIndex = 7;
            this.ExamingState.Text = "竞赛中：";
            // 
            // WaitingState
            // 
            this.WaitingState.AutoSize = true;
            this.WaitingState.ForeColor = System.Drawing.Color.White;
            this.WaitingState.Location = new System.Drawing.Point(793, 10);
            this.WaitingState.Name = "WaitingState";
            this.WaitingState.Size = new System.Drawing.Size(65, 12);
            this.WaitingState.TabIndex = 6;
            this.WaitingState.Text = "准备就绪：";
            // 
            // loginState
            // 
            this.loginState.AutoSize = true;
            this.loginState.ForeColor = System.Drawing.Color.White;
            this.loginState.Location = new System.Drawing.Point(700, 10);
            this.loginState.Name = "loginState";
            this.loginState.Size = new System.Drawing.Size(53, 12);
            this.loginState.TabIndex = 5;
            this.loginState.Text = "已登录：";
            // 
            // HallInfo
            // 
            this.HallInfo.AutoSize = true;
            this.HallInfo.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HallInfo.ForeColor = System.Drawing.Color.White;
            this.HallInfo.Location = new System.Drawing.Point(11, 8);
            this.HallInfo.Name = "HallInfo";
            this.HallInfo.Size = new System.Drawing.Size(182, 31);
            this.HallInfo.TabIndex = 4;
            this.HallInfo.Text = "考场：第二考场";
            // 
            // ExamTime
            // 
            this.ExamTime.AutoSize = true;
            this.ExamTime.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ExamTime.ForeColor = System.Drawing.Color.White;
            this.ExamTime.Location = new System.Drawing.Point(269, 8);
            this.ExamTime.Name = "ExamTime";
            this.ExamTime.Size = new System.Drawing.Size(415, 31);
            this.ExamTime.TabIndex = 3;
            this.ExamTime.Text = "竞赛时间：2019-01-06 13:00~13:15";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.UploadPanel);
            this.panel2.Controls.Add(this.lbl_ExamTimer);
            this.panel2.Controls.Add(this.lbl_Time);
            this.panel2.Controls.Add(this.ConnectNum);
            this.panel2.Controls.Add(this.textMsg);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(958, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(252, 761);
            this.panel2.TabIndex = 0;
            // 
            // UploadPanel
            // 
            this.UploadPanel.Controls.Add(this.btn_UpLoad);
            this.UploadPanel.Controls.Add(this.UploadNum);
            this.UploadPanel.Controls.Add(this.prgUpLoad);
            this.UploadPanel.Location = new System.Drawing.Point(7, 621);
            this.UploadPanel.Name = "UploadPanel";
            this.UploadPanel.Size = new System.Drawing.Size(240, 135);
            this.UploadPanel.TabIndex = 23;
            this.UploadPanel.Visible = false;
            // 
            // btn_UpLoad
            // 
            this.btn_UpLoad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(214)))), ((int)(((byte)(155)))));
            this.btn_UpLoad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_UpLoad.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_UpLoad.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_UpLoad.ForeColor = System.Drawing.Color.Black;
            this.btn_UpLoad.Location = new System.Drawing.Point(56, 12);
            this.btn_UpLoad.Name = "btn_UpLoad";
            this.btn_UpLoad.Size = new System.Drawing.Size(116, 32);
            this.btn_UpLoad.TabIndex = 19;
            this.btn_UpLoad.Text = "上传答案";
            this.btn_UpLoad.UseVisualStyleBackColor = false;
            this.btn_UpLoad.Click += new System.EventHandler(this.btn_UpLoad_Click);
            // 
            // UploadNum
            // 
            this.UploadNum.AutoSize = true;
            this.UploadNum.Location = new System.Drawing.Point(21, 78);
            this.UploadNum.Name = "UploadNum";
            this.UploadNum.Size = new System.Drawing.Size(95, 12);
            this.UploadNum.TabIndex = 22;
            this.UploadNum.Text = "已上传文件数：0";
            this.UploadNum.Visible = false;
            // 
            // prgUpLoad
            // 
            this.prgUpLoad.Location = new System.Drawing.Point(23, 104);
            this.prgUpLoad.Name = "prgUpLoad";
            this.prgUpLoad.Size = new System.Drawing.Size(194, 23);
            this.prgUpLoad.TabIndex = 13;
            this.prgUpLoad.Visible = false;
            // 
            // lbl_ExamTimer
            // 
            this.lbl_ExamTimer.AutoSize = true;
            this.lbl_ExamTimer.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_ExamTimer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl_ExamTimer.Location = new System.Drawing.Point(72, 576);
            this.lbl_ExamTimer.Name = "lbl_ExamTimer";
            this.lbl_ExamTimer.Size = new System.Drawing.Size(107, 42);
            this.lbl_ExamTimer.TabIndex = 21;
            this.lbl_ExamTimer.Text = "00:00";
            // 
            // lbl_Time
            // 
            this.lbl_Time.AutoSize = true;
            this.lbl_Time.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(129)))), ((int)(((byte)(189)))));
            this.lbl_Time.Location = new System.Drawing.Point(58, 533);
            this.lbl_Time.Name = "lbl_Time";
            this.lbl_Time.Size = new System.Drawing.Size(145, 25);
            this.lbl_Time.TabIndex = 20;
            this.lbl_Time.Text = "距竞赛开始还有";
            // 
            // ConnectNum
            // 
            this.ConnectNum.AutoSize = true;
            this.ConnectNum.Location = new System.Drawing.Point(5, 49);
            this.ConnectNum.Name = "ConnectNum";
            this.ConnectNum.Size = new System.Drawing.Size(83, 12);
            this.ConnectNum.TabIndex = 11;
            this.ConnectNum.Text = "在线学生数：0";
            // 
            // textMsg
            // 
            this.textMsg.Location = new System.Drawing.Point(5, 64);
            this.textMsg.Multiline = true;
            this.textMsg.Name = "textMsg";
            this.textMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textMsg.Size = new System.Drawing.Size(242, 457);
            this.textMsg.TabIndex = 10;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(129)))), ((int)(((byte)(189)))));
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.pictureBox1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(250, 46);
            this.panel5.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(73, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 26);
            this.label2.TabIndex = 1;
            this.label2.Text = "监考面板";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(29, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(33, 34);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // FrmInvigilation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1210, 761);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmInvigilation";
            this.Text = "监考";
            this.Load += new System.EventHandler(this.FrmInvigilation_Load);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.UploadPanel.ResumeLayout(false);
            this.UploadPanel.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TableLayoutPanel tlpHallPc;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox textMsg;
        private System.Windows.Forms.Label ConnectNum;
        private System.Windows.Forms.ProgressBar prgUpLoad;
        private System.Windows.Forms.Button btn_UpLoad;
        private System.Windows.Forms.Label ExamTime;
        private System.Windows.Forms.Label HallInfo;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label lbl_ExamTimer;
        private System.Windows.Forms.Label lbl_Time;
        private System.Windows.Forms.Label UploadNum;
        private System.Windows.Forms.Panel UploadPanel;
        private System.Windows.Forms.Label loginState;
        private System.Windows.Forms.Label WaitingState;
        private System.Windows.Forms.Label ExamingState;
        private System.Windows.Forms.Label CompleteState;
    }
}
