namespace MiniAlarmClock
{
    partial class frmMiniAlarm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkMute;
        private System.Windows.Forms.Label lblSoundFileName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtFrequency;
        private System.Windows.Forms.ComboBox cmbTimeINterval;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Timer m_tMiniAlarm;
        private System.Windows.Forms.TextBox txtMsg;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NotifyIcon myNotifyIcon;
        private System.Windows.Forms.Timer StartTimer;
        private System.Windows.Forms.DateTimePicker dtNow;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsLog;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblMedia;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.DateTimePicker dtWakeup;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rdoWake;
        private System.Windows.Forms.RadioButton rdoAlarm;
        private System.Windows.Forms.Label lblMedia2;
        private System.Windows.Forms.Button btnStartStop;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMiniAlarm));
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.chkMute = new System.Windows.Forms.CheckBox();
            this.lblSoundFileName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFrequency = new System.Windows.Forms.TextBox();
            this.cmbTimeINterval = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.m_tMiniAlarm = new System.Windows.Forms.Timer(this.components);
            this.txtMsg = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.myNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.StartTimer = new System.Windows.Forms.Timer(this.components);
            this.dtNow = new System.Windows.Forms.DateTimePicker();
            this.button1 = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsLog = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button2 = new System.Windows.Forms.Button();
            this.dtWakeup = new System.Windows.Forms.DateTimePicker();
            this.lblMedia = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblMedia2 = new System.Windows.Forms.Label();
            this.rdoAlarm = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.rdoWake = new System.Windows.Forms.RadioButton();
            this.btnStartStop = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Start Time";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "MMM dd yyyy hh:mm tt";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(81, 24);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Size = new System.Drawing.Size(156, 20);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "MMM dd yyyy hh:mm tt";
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new System.Drawing.Point(322, 26);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ShowUpDown = true;
            this.dateTimePicker2.Size = new System.Drawing.Size(156, 20);
            this.dateTimePicker2.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(261, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "End Time";
            // 
            // chkMute
            // 
            this.chkMute.AutoSize = true;
            this.chkMute.Location = new System.Drawing.Point(438, 298);
            this.chkMute.Name = "chkMute";
            this.chkMute.Size = new System.Drawing.Size(50, 17);
            this.chkMute.TabIndex = 7;
            this.chkMute.Text = "Mute";
            this.chkMute.UseVisualStyleBackColor = true;
            // 
            // lblSoundFileName
            // 
            this.lblSoundFileName.AutoSize = true;
            this.lblSoundFileName.Location = new System.Drawing.Point(730, 70);
            this.lblSoundFileName.Name = "lblSoundFileName";
            this.lblSoundFileName.Size = new System.Drawing.Size(0, 13);
            this.lblSoundFileName.TabIndex = 6;
            this.lblSoundFileName.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(41, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Every";
            // 
            // txtFrequency
            // 
            this.txtFrequency.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFrequency.Location = new System.Drawing.Point(81, 64);
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.Size = new System.Drawing.Size(49, 20);
            this.txtFrequency.TabIndex = 3;
            // 
            // cmbTimeINterval
            // 
            this.cmbTimeINterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeINterval.FormattingEnabled = true;
            this.cmbTimeINterval.Items.AddRange(new object[] {
            "hours",
            "minutes"});
            this.cmbTimeINterval.Location = new System.Drawing.Point(139, 64);
            this.cmbTimeINterval.Name = "cmbTimeINterval";
            this.cmbTimeINterval.Size = new System.Drawing.Size(62, 21);
            this.cmbTimeINterval.TabIndex = 4;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(139, 333);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(115, 52);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // m_tMiniAlarm
            // 
            this.m_tMiniAlarm.Tick += new System.EventHandler(this.m_tMiniAlarm_Tick);
            // 
            // txtMsg
            // 
            this.txtMsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMsg.Location = new System.Drawing.Point(118, 224);
            this.txtMsg.Multiline = true;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMsg.Size = new System.Drawing.Size(314, 91);
            this.txtMsg.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(39, 226);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Remind me of:";
            // 
            // myNotifyIcon
            // 
            this.myNotifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.myNotifyIcon.BalloonTipText = "Mini Alarm clock is running in the background.";
            this.myNotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("myNotifyIcon.Icon")));
            this.myNotifyIcon.Text = "Mini Alarm Clock";
            this.myNotifyIcon.Visible = true;
            this.myNotifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.myNotifyIcon_MouseDoubleClick);
            // 
            // StartTimer
            // 
            this.StartTimer.Interval = 60000;
            this.StartTimer.Tick += new System.EventHandler(this.StartTimer_Tick);
            // 
            // dtNow
            // 
            this.dtNow.CustomFormat = "MMM dd yyyy hh:mm tt";
            this.dtNow.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtNow.Location = new System.Drawing.Point(609, 410);
            this.dtNow.Name = "dtNow";
            this.dtNow.ShowUpDown = true;
            this.dtNow.Size = new System.Drawing.Size(156, 20);
            this.dtNow.TabIndex = 10;
            this.dtNow.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(23, 416);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(53, 31);
            this.button1.TabIndex = 12;
            this.button1.Text = "TEST";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLog});
            this.statusStrip1.Location = new System.Drawing.Point(0, 404);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(523, 22);
            this.statusStrip1.TabIndex = 13;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsLog
            // 
            this.tsLog.AutoToolTip = true;
            this.tsLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsLog.ForeColor = System.Drawing.Color.DarkBlue;
            this.tsLog.IsLink = true;
            this.tsLog.Name = "tsLog";
            this.tsLog.Size = new System.Drawing.Size(508, 17);
            this.tsLog.Spring = true;
            this.tsLog.ToolTipText = "Click to view log";
            this.tsLog.Click += new System.EventHandler(this.tsLog_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 7000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Help";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(303, 16);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(66, 25);
            this.button2.TabIndex = 5;
            this.button2.Text = "Browse...";
            this.toolTip1.SetToolTip(this.button2, "Select image or audio\\video to be played on wake up. A default system sound would be played otherwise. Click cancel to select no file. Click cancel on the Browse dialog to select no file.");
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // dtWakeup
            // 
            this.dtWakeup.CustomFormat = "hh:mm tt";
            this.dtWakeup.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtWakeup.Location = new System.Drawing.Point(669, 70);
            this.dtWakeup.Name = "dtWakeup";
            this.dtWakeup.ShowCheckBox = true;
            this.dtWakeup.ShowUpDown = true;
            this.dtWakeup.Size = new System.Drawing.Size(102, 20);
            this.dtWakeup.TabIndex = 17;
            this.toolTip1.SetToolTip(this.dtWakeup, "Check this to set wakeup alarm time. Its activated by default everyday.");
            this.dtWakeup.Value = new System.DateTime(2014, 12, 16, 6, 0, 0, 0);
            this.dtWakeup.Visible = false;
            // 
            // lblMedia
            // 
            this.lblMedia.AutoSize = true;
            this.lblMedia.Location = new System.Drawing.Point(350, 191);
            this.lblMedia.Name = "lblMedia";
            this.lblMedia.Size = new System.Drawing.Size(0, 13);
            this.lblMedia.TabIndex = 15;
            this.lblMedia.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Title = "Select an image, audio or video";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(612, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "Wakeup";
            this.label5.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblMedia2);
            this.groupBox1.Controls.Add(this.rdoAlarm);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Location = new System.Drawing.Point(41, 112);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(419, 92);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Optional";
            // 
            // lblMedia2
            // 
            this.lblMedia2.AutoSize = true;
            this.lblMedia2.Location = new System.Drawing.Point(19, 58);
            this.lblMedia2.Name = "lblMedia2";
            this.lblMedia2.Size = new System.Drawing.Size(0, 13);
            this.lblMedia2.TabIndex = 19;
            // 
            // rdoAlarm
            // 
            this.rdoAlarm.AutoSize = true;
            this.rdoAlarm.Location = new System.Drawing.Point(432, 16);
            this.rdoAlarm.Name = "rdoAlarm";
            this.rdoAlarm.Size = new System.Drawing.Size(51, 17);
            this.rdoAlarm.TabIndex = 17;
            this.rdoAlarm.TabStop = true;
            this.rdoAlarm.Text = "Alerts";
            this.rdoAlarm.UseVisualStyleBackColor = true;
            this.rdoAlarm.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(287, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Select image or an audio\\video file to be played as an alert:";
            // 
            // rdoWake
            // 
            this.rdoWake.AutoSize = true;
            this.rdoWake.Location = new System.Drawing.Point(596, 234);
            this.rdoWake.Name = "rdoWake";
            this.rdoWake.Size = new System.Drawing.Size(85, 17);
            this.rdoWake.TabIndex = 18;
            this.rdoWake.TabStop = true;
            this.rdoWake.Text = "Wakeup call";
            this.rdoWake.UseVisualStyleBackColor = true;
            this.rdoWake.Visible = false;
            // 
            // btnStartStop
            // 
            this.btnStartStop.Location = new System.Drawing.Point(264, 333);
            this.btnStartStop.Name = "btnStartStop";
            this.btnStartStop.Size = new System.Drawing.Size(115, 52);
            this.btnStartStop.TabIndex = 9;
            this.btnStartStop.Text = "S&tart";
            this.btnStartStop.UseVisualStyleBackColor = true;
            this.btnStartStop.Click += new System.EventHandler(this.btnStartStop_Click);
            // 
            // frmMiniAlarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(523, 426);
            this.Controls.Add(this.btnStartStop);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.rdoWake);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dtWakeup);
            this.Controls.Add(this.lblMedia);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dtNow);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMsg);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbTimeINterval);
            this.Controls.Add(this.txtFrequency);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblSoundFileName);
            this.Controls.Add(this.chkMute);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMiniAlarm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mini Alarm Clock";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMiniAlarm_FormClosing);
            this.Load += new System.EventHandler(this.frmMiniAlarm_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
