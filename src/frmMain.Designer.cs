namespace The_Restart_Manager
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.chkAutoRestart = new System.Windows.Forms.CheckBox();
            this.radioRestartDaily = new System.Windows.Forms.RadioButton();
            this.radioRestartEvery = new System.Windows.Forms.RadioButton();
            this.cboRestartDay = new System.Windows.Forms.ComboBox();
            this.timeRestart = new DevExpress.XtraEditors.TimeEdit();
            this.lblRestartTime = new System.Windows.Forms.Label();
            this.groupRestart = new System.Windows.Forms.GroupBox();
            this.notifyMain = new System.Windows.Forms.NotifyIcon(this.components);
            this.mnuMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.timerMain = new System.Timers.Timer();
            this.timerUpdates = new System.Timers.Timer();
            this.toolMain = new System.Windows.Forms.ToolStrip();
            this.toolAbout = new System.Windows.Forms.ToolStripButton();
            this.toolSave = new System.Windows.Forms.ToolStripButton();
            this.toolClose = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.timeRestart.Properties)).BeginInit();
            this.groupRestart.SuspendLayout();
            this.mnuMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timerMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerUpdates)).BeginInit();
            this.toolMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkAutoRestart
            // 
            this.chkAutoRestart.AutoSize = true;
            this.chkAutoRestart.Location = new System.Drawing.Point(12, 49);
            this.chkAutoRestart.Name = "chkAutoRestart";
            this.chkAutoRestart.Size = new System.Drawing.Size(162, 17);
            this.chkAutoRestart.TabIndex = 0;
            this.chkAutoRestart.TabStop = false;
            this.chkAutoRestart.Text = "Do Not Restart Automatically";
            this.chkAutoRestart.UseVisualStyleBackColor = true;
            this.chkAutoRestart.CheckedChanged += new System.EventHandler(this.chkAutoRestart_CheckedChanged);
            // 
            // radioRestartDaily
            // 
            this.radioRestartDaily.AutoSize = true;
            this.radioRestartDaily.Checked = true;
            this.radioRestartDaily.Location = new System.Drawing.Point(20, 19);
            this.radioRestartDaily.Name = "radioRestartDaily";
            this.radioRestartDaily.Size = new System.Drawing.Size(48, 17);
            this.radioRestartDaily.TabIndex = 1;
            this.radioRestartDaily.TabStop = true;
            this.radioRestartDaily.Text = "Daily";
            this.radioRestartDaily.UseVisualStyleBackColor = true;
            this.radioRestartDaily.CheckedChanged += new System.EventHandler(this.radioRestartDaily_CheckedChanged);
            // 
            // radioRestartEvery
            // 
            this.radioRestartEvery.AutoSize = true;
            this.radioRestartEvery.Location = new System.Drawing.Point(124, 19);
            this.radioRestartEvery.Name = "radioRestartEvery";
            this.radioRestartEvery.Size = new System.Drawing.Size(58, 17);
            this.radioRestartEvery.TabIndex = 2;
            this.radioRestartEvery.Text = "Every :";
            this.radioRestartEvery.UseVisualStyleBackColor = true;
            this.radioRestartEvery.CheckedChanged += new System.EventHandler(this.radioRestartEvery_CheckedChanged);
            // 
            // cboRestartDay
            // 
            this.cboRestartDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRestartDay.Enabled = false;
            this.cboRestartDay.FormattingEnabled = true;
            this.cboRestartDay.Items.AddRange(new object[] {
            "Saturday",
            "Sunday",
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday"});
            this.cboRestartDay.Location = new System.Drawing.Point(188, 19);
            this.cboRestartDay.Name = "cboRestartDay";
            this.cboRestartDay.Size = new System.Drawing.Size(121, 21);
            this.cboRestartDay.TabIndex = 3;
            // 
            // timeRestart
            // 
            this.timeRestart.EditValue = new System.DateTime(2009, 10, 27, 0, 0, 0, 0);
            this.timeRestart.Location = new System.Drawing.Point(20, 73);
            this.timeRestart.Name = "timeRestart";
            this.timeRestart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeRestart.Properties.Mask.EditMask = "t";
            this.timeRestart.Size = new System.Drawing.Size(100, 20);
            this.timeRestart.TabIndex = 0;
            // 
            // lblRestartTime
            // 
            this.lblRestartTime.AutoSize = true;
            this.lblRestartTime.Location = new System.Drawing.Point(17, 57);
            this.lblRestartTime.Name = "lblRestartTime";
            this.lblRestartTime.Size = new System.Drawing.Size(73, 13);
            this.lblRestartTime.TabIndex = 5;
            this.lblRestartTime.Text = "Restart Time :";
            // 
            // groupRestart
            // 
            this.groupRestart.Controls.Add(this.cboRestartDay);
            this.groupRestart.Controls.Add(this.lblRestartTime);
            this.groupRestart.Controls.Add(this.radioRestartDaily);
            this.groupRestart.Controls.Add(this.timeRestart);
            this.groupRestart.Controls.Add(this.radioRestartEvery);
            this.groupRestart.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupRestart.Location = new System.Drawing.Point(0, 100);
            this.groupRestart.Name = "groupRestart";
            this.groupRestart.Size = new System.Drawing.Size(374, 113);
            this.groupRestart.TabIndex = 6;
            this.groupRestart.TabStop = false;
            // 
            // notifyMain
            // 
            this.notifyMain.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyMain.ContextMenuStrip = this.mnuMain;
            this.notifyMain.Text = "The Restart Manager";
            this.notifyMain.Visible = true;
            this.notifyMain.DoubleClick += new System.EventHandler(this.notifyMain_DoubleClick);
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpen,
            this.mnuAbout,
            this.toolStripMenuItem1,
            this.mnuExit});
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(114, 76);
            // 
            // mnuOpen
            // 
            this.mnuOpen.Image = global::The_Restart_Manager.Properties.Resources.check;
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.Size = new System.Drawing.Size(113, 22);
            this.mnuOpen.Text = "Open";
            this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Image = global::The_Restart_Manager.Properties.Resources.insurance;
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(113, 22);
            this.mnuAbout.Text = "About..";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(110, 6);
            // 
            // mnuExit
            // 
            this.mnuExit.Image = global::The_Restart_Manager.Properties.Resources.close;
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(113, 22);
            this.mnuExit.Text = "Exit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // timerMain
            // 
            this.timerMain.Enabled = true;
            this.timerMain.Interval = 1000;
            this.timerMain.SynchronizingObject = this;
            this.timerMain.Elapsed += new System.Timers.ElapsedEventHandler(this.timerMain_Elapsed);
            // 
            // timerUpdates
            // 
            this.timerUpdates.Enabled = true;
            this.timerUpdates.Interval = 3600000;
            this.timerUpdates.SynchronizingObject = this;
            this.timerUpdates.Elapsed += new System.Timers.ElapsedEventHandler(this.timerUpdates_Elapsed);
            // 
            // toolMain
            // 
            this.toolMain.BackColor = System.Drawing.Color.Black;
            this.toolMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAbout,
            this.toolSave,
            this.toolClose});
            this.toolMain.Location = new System.Drawing.Point(0, 0);
            this.toolMain.Name = "toolMain";
            this.toolMain.Size = new System.Drawing.Size(374, 33);
            this.toolMain.TabIndex = 9;
            this.toolMain.Text = "toolStrip1";
            // 
            // toolAbout
            // 
            this.toolAbout.ForeColor = System.Drawing.Color.White;
            this.toolAbout.Image = global::The_Restart_Manager.Properties.Resources.about;
            this.toolAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAbout.Name = "toolAbout";
            this.toolAbout.Padding = new System.Windows.Forms.Padding(5);
            this.toolAbout.Size = new System.Drawing.Size(70, 30);
            this.toolAbout.Text = "About";
            this.toolAbout.MouseHover += new System.EventHandler(this.toolAbout_MouseHover);
            this.toolAbout.MouseLeave += new System.EventHandler(this.toolAbout_MouseLeave);
            this.toolAbout.Click += new System.EventHandler(this.toolAbout_Click);
            // 
            // toolSave
            // 
            this.toolSave.ForeColor = System.Drawing.Color.White;
            this.toolSave.Image = global::The_Restart_Manager.Properties.Resources.Save;
            this.toolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSave.Name = "toolSave";
            this.toolSave.Padding = new System.Windows.Forms.Padding(5);
            this.toolSave.Size = new System.Drawing.Size(61, 30);
            this.toolSave.Text = "Save";
            this.toolSave.MouseHover += new System.EventHandler(this.toolSave_MouseHover);
            this.toolSave.MouseLeave += new System.EventHandler(this.toolSave_MouseLeave);
            this.toolSave.Click += new System.EventHandler(this.toolSave_Click);
            // 
            // toolClose
            // 
            this.toolClose.ForeColor = System.Drawing.Color.White;
            this.toolClose.Image = global::The_Restart_Manager.Properties.Resources.close;
            this.toolClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolClose.Name = "toolClose";
            this.toolClose.Padding = new System.Windows.Forms.Padding(5);
            this.toolClose.Size = new System.Drawing.Size(66, 30);
            this.toolClose.Text = "Close";
            this.toolClose.MouseHover += new System.EventHandler(this.toolClose_MouseHover);
            this.toolClose.MouseLeave += new System.EventHandler(this.toolClose_MouseLeave);
            this.toolClose.Click += new System.EventHandler(this.toolClose_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(374, 213);
            this.ControlBox = false;
            this.Controls.Add(this.toolMain);
            this.Controls.Add(this.groupRestart);
            this.Controls.Add(this.chkAutoRestart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "The Restart Manager";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.SizeChanged += new System.EventHandler(this.frmMain_SizeChanged);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.timeRestart.Properties)).EndInit();
            this.groupRestart.ResumeLayout(false);
            this.groupRestart.PerformLayout();
            this.mnuMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timerMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerUpdates)).EndInit();
            this.toolMain.ResumeLayout(false);
            this.toolMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkAutoRestart;
        private System.Windows.Forms.RadioButton radioRestartDaily;
        private System.Windows.Forms.RadioButton radioRestartEvery;
        private System.Windows.Forms.ComboBox cboRestartDay;
        private DevExpress.XtraEditors.TimeEdit timeRestart;
        private System.Windows.Forms.Label lblRestartTime;
        private System.Windows.Forms.GroupBox groupRestart;
        private System.Windows.Forms.NotifyIcon notifyMain;
        private System.Windows.Forms.ContextMenuStrip mnuMain;
        private System.Timers.Timer timerMain;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Timers.Timer timerUpdates;
        private System.Windows.Forms.ToolStrip toolMain;
        private System.Windows.Forms.ToolStripButton toolAbout;
        private System.Windows.Forms.ToolStripButton toolSave;
        private System.Windows.Forms.ToolStripButton toolClose;

    }
}
