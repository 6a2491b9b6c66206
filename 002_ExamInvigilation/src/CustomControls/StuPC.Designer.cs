namespace ExamInvigilation.CustomControls
{
    partial class StuPC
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.palStatus = new System.Windows.Forms.Panel();
            this.lbl_ComputerID = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblStudentID = new System.Windows.Forms.Label();
            this.lblIP = new System.Windows.Forms.Label();
            this.palStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // palStatus
            // 
            this.palStatus.BackColor = System.Drawing.Color.LightGray;
            this.palStatus.Controls.Add(this.lbl_ComputerID);
            this.palStatus.Controls.Add(this.lblStatus);
            this.palStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.palStatus.Location = new System.Drawing.Point(0, 0);
            this.palStatus.Name = "palStatus";
            this.palStatus.Size = new System.Drawing.Size(204, 50);
            this.palStatus.TabIndex = 0;
            // 
            // lbl_ComputerID
            // 
            this.lbl_ComputerID.AutoSize = true;
            this.lbl_ComputerID.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_ComputerID.Location = new System.Drawing.Point(8, 8);
            this.lbl_ComputerID.Name = "lbl_ComputerID";
            this.lbl_ComputerID.Size = new System.Drawing.Size(44, 31);
            this.lbl_ComputerID.TabIndex = 0;
            this.lbl_ComputerID.Text = "00";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStatus.Location = new System.Drawing.Point(80, 14);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 21);
            this.lblStatus.TabIndex = 1;
            // 
            // lblStudentID
            // 
            this.lblStudentID.AutoSize = true;
            this.lblStudentID.Location = new System.Drawing.Point(8, 60);
            this.lblStudentID.Name = "lblStudentID";
            this.lblStudentID.Size = new System.Drawing.Size(0, 12);
            this.lblStudentID.TabIndex = 1;
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(8, 85);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(0, 12);
            this.lblIP.TabIndex = 2;
            // 
            // StuPC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblIP);
            this.Controls.Add(this.lblStudentID);
            this.Controls.Add(this.palStatus);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "StuPC";
            this.Size = new System.Drawing.Size(204, 114);
            this.palStatus.ResumeLayout(false);
            this.palStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Panel palStatus;
        public System.Windows.Forms.Label lbl_ComputerID;
        public System.Windows.Forms.Label lblStatus;
        public System.Windows.Forms.Label lblStudentID;
        public System.Windows.Forms.Label lblIP;
    }
}
