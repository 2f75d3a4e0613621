/*
 * Runs a repeating reminder between a start and an end time. Settings are checked, then saved to
 * an INI file in the user's application data folder, and two WinForms timers drive the schedule.
 * Start looks at the current minute. Inside the window it shows a reminder at once and starts
 * m_tMiniAlarm to repeat every interval. Before the window it starts StartTimer, which polls each
 * minute and calls Start again once the start time is reached. Each m_tMiniAlarm tick shows a
 * frmReminder and stops both timers once the end time passes. Load checks the license, restores
 * the saved settings and calls Start when the INI file exists, and m_bClose is shared by every
 * path that quits without asking.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Globalization;

namespace MiniAlarmClock
{
    public partial class frmMiniAlarm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads and writes the INI file at m_sINIFile, which holds the license key under LIC and
        /// the settings under APPDATA.
        /// </summary>
        private Ini.clsINI m_oINIFile;
        private string m_sINIFile;
        private string m_sLogFile;
        /// <summary>
        /// Created by the constructor and closed only in FormClosing after the user confirms.
        /// WriteLog skips writing while this is null, which happens if the constructor failed
        /// before creating it.
        /// </summary>
        private StreamWriter m_swLog;
        /// <summary>
        /// Added to the window title in Load.
        /// </summary>
        private string m_sVersion = "3.77";
        /// <summary>
        /// Set before every Application.Exit call so that FormClosing closes without asking for
        /// confirmation.
        /// </summary>
        private bool m_bClose;

        /// <summary>
        /// Sets the INI and log file paths before Load can run, because Load and CheckLicense read
        /// them. Any failure here tells the user and exits.
        /// </summary>
        public frmMiniAlarm()
        {
            try
            {
                InitializeComponent();
                // Wired after the layout, so that auto-scaling cannot show the form (and run Load)
                // before the fields below are set.
                this.Resize += new System.EventHandler(this.frmMiniAlarm_Resize);
                // Application.UserAppDataPath is a per-user folder, so each Windows user keeps
                // separate settings and a separate log.
                m_sINIFile = Application.UserAppDataPath + @"\minialarmdata.ini";
                m_sLogFile = Application.UserAppDataPath + @"\minilog.txt";
                tsLog.Text = "Click here to open log";              
                tsLog.ToolTipText = m_sLogFile;
                m_oINIFile = new Ini.clsINI(m_sINIFile);

                // Passing false overwrites the log on every launch, so the log only covers the
                // current run.
                m_swLog = new StreamWriter(m_sLogFile, false);
                             
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // Marks the close as intended so that Application.Exit does not trigger the "Are
                // you sure" prompt in FormClosing.
                m_bClose = true;

                MessageBox.Show(ex.Message + "\r\n\r\n Quitting...", "Program Start Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }

        }
        /// <summary>
        /// Accepts the stored key if it appears in the lic resource text. Otherwise it asks for a
        /// key, stores a key that is accepted, and exits when the user cancels or declines to
        /// retry. A retry calls this method again, so each wrong attempt adds one level of
        /// recursion.
        /// </summary>
        private void CheckLicense()
        {
            try
            {
                string sKey = "";
                // With no INI file yet, the key stays blank and the prompt is shown.
                if (System.IO.File.Exists(m_sINIFile))
                {
                    sKey = m_oINIFile.IniReadValue("LIC", "KEY");
                } 

                // string.Contains("") is always true, so a blank key is replaced with "-1" before
                // the lookup in the resource text.
                if (sKey.Trim().Equals(""))
                {
                    sKey = "-1";
                }

                if (Properties.Resources.lic.Contains(sKey.Trim()))    //valid license
                {
                    return;
                }

                sKey = "";
                // InputBox returns the typed text through the ref parameter, whatever button was
                // pressed.
                if (InputBox("Mini Alarm Clock", "Enter a valid license key to proceed.", ref sKey) == DialogResult.OK)
                {
                    if (sKey.Trim().Equals(""))
                    {
                        sKey = "-1";
                    }

                    if (Properties.Resources.lic.Contains(sKey.Trim()) == false)   //invalid license
                    {
                        if (MessageBox.Show("Wrong license key. Do you want to try again?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            CheckLicense();                            
                        }
                        else
                        {
                            m_bClose = true;
                            Application.Exit();
                        }

                    }                  
                    else
                    {
                        // Only an accepted key is written, so the next launch passes the check
                        // without a prompt.
                        m_oINIFile.IniWriteValue("LIC", "KEY", sKey);
                    }
                }
                else  //user clicked cancel
                {
                    m_bClose = true;
                    Application.Exit();
                }


            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                m_bClose = true;

                MessageBox.Show(ex.Message + "\r\n\r\n Quitting...", "Program Start Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }

        }
        /// <summary>
        /// Runs once when the form first shows. It checks the license, sets defaults, overwrites
        /// them with any saved APPDATA values, and starts the schedule. Blank saved values leave
        /// the defaults in place.
        /// </summary>
        private void frmMiniAlarm_Load(object sender, EventArgs e)
        {
            try
            {
                CheckLicense();
                
                this.Text = this.Text + " " + m_sVersion;
                // Index 0 is "hours", so hours is the unit when nothing is saved.
                cmbTimeINterval.SelectedIndex = 0;
                dateTimePicker1.Value = dateTimePicker2.Value = System.DateTime.Now;

                if(System.IO.File.Exists(m_sINIFile))
                {
                    string sVal="";

                    sVal = m_oINIFile.IniReadValue("APPDATA", "ST");
                    // ST and ET were written with DateTime.ToString() in the current culture, and
                    // DateTime.Parse reads them back the same way. A change of Windows regional
                    // format between runs can make this throw, which the catch below reports.
                    if (sVal != "") dateTimePicker1.Value = DateTime.Parse(sVal);

                    sVal = m_oINIFile.IniReadValue("APPDATA", "ET");
                    if (sVal != "") dateTimePicker2.Value = DateTime.Parse(sVal);

                    txtFrequency.Text = m_oINIFile.IniReadValue("APPDATA", "T");

                    sVal = m_oINIFile.IniReadValue("APPDATA", "F");
                    if (sVal != "") cmbTimeINterval.Text = sVal;

                    txtMsg.Text = m_oINIFile.IniReadValue("APPDATA", "MSG");

                    lblMedia2.Text = m_oINIFile.IniReadValue("APPDATA", "ALERTFILE");
                    
                    sVal = m_oINIFile.IniReadValue("APPDATA", "MUTE");
                    if (sVal != "") chkMute.Checked = Boolean.Parse(sVal);

                    // Start is called only when saved settings exist. On a first run the user must
                    // press Save or Start.
                    Start();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Error 162", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the settings and starts the schedule only if they pass validation.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveData())
            {
                Start();
            }
        }

        /// <summary>
        /// Validates the window and interval, warns when the window is shorter than one interval,
        /// then writes all settings to the INI file. Returns false on any rejection or exception,
        /// and callers then do not start.
        /// </summary>
        private bool SaveData()
        {
            try
            {
                

                // Each value is formatted without seconds and parsed back, so all checks compare
                // whole minutes. For example, 10:15:42 becomes 10:15.
                string sNow = dtNow.Value.ToString("MM dd yyyy hh:mm tt", CultureInfo.InvariantCulture);
                string sStart = dateTimePicker1.Value.ToString("MM dd yyyy hh:mm tt", CultureInfo.InvariantCulture);
                string sEnd = dateTimePicker2.Value.ToString("MM dd yyyy hh:mm tt", CultureInfo.InvariantCulture);

                System.DateTime dtCurrent = System.DateTime.Parse(sNow, CultureInfo.InvariantCulture);
                System.DateTime dtStart = System.DateTime.Parse(sStart, CultureInfo.InvariantCulture);
                System.DateTime dtEnd = System.DateTime.Parse(sEnd, CultureInfo.InvariantCulture);

                // Rejects a start before now, an end at or before now, a start after the end, and
                // equal start and end. The current time comes from dtNow, which Start and the tick
                // handler refresh.
                if ((dtStart < dtCurrent) || dtStart > dtEnd 
                    || (dtEnd <= dtCurrent) ||
                    dtEnd == dtStart)
                {
                    MessageBox.Show("The start and end dates cannot be in the past and and have to be within a valid range.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                TimeSpan timeSpan1 = dateTimePicker1.Value.TimeOfDay;
                TimeSpan timeSpan2 = dateTimePicker2.Value.TimeOfDay;

                // On the same day, compares time of day so that a start later than the end is
                // refused.
                if (dateTimePicker1.Value.Date == dateTimePicker2.Value.Date)  //same day
                {
                    if (timeSpan1.TotalHours > timeSpan2.TotalHours)
                    {
                        MessageBox.Show("The start time should be earlier than the end time.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    if (Math.Abs(timeSpan1.TotalHours) <= Math.Abs(timeSpan2.TotalHours) &&
                        timeSpan1.TotalMinutes > timeSpan2.TotalMinutes)
                    {
                        MessageBox.Show("The start time should be earlier than the end time.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                //interval validation

                if (txtFrequency.Text.Trim().Equals(""))
                {
                    MessageBox.Show("Time field must have a numeric value.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // IsNumeric shows its own message, so no message is needed here.
                if (!IsNumeric(txtFrequency.Text.Trim())) 
                {
                    return false;
                }

                int iInterval = Int32.Parse(txtFrequency.Text.Trim());

                if (iInterval <= 0)
                {
                    MessageBox.Show("Time field must have a value higher than zero.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                System.TimeSpan timeDifference;
                timeDifference = dtEnd.Subtract(dtStart);
                long iTimeInMilliSeconds = 0;

                if (cmbTimeINterval.Text.Contains("h"))
                {
                    // The long cast prevents int overflow while multiplying. Timer.Interval is an
                    // int, so values above Int32.MaxValue are refused: 596 hours gives
                    // 2,145,600,000 ms and passes, while 597 hours gives 2,149,200,000 and is
                    // refused.
                    iTimeInMilliSeconds = (long)iInterval * 60 * 60 * 1000;
                    if (iTimeInMilliSeconds > Int32.MaxValue)//24 days max.
                    {
                        MessageBox.Show("The interval between each alarm can be upto 24 days max.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    // Counts whole hours in the window and drops leftover minutes. For a 9:00 to
                    // 11:30 window with a 3-hour interval, 2 < 3 gives the warning, but saving
                    // still goes ahead.
                    int iTotalHour = 0;
                    if (timeDifference.Days > 0)
                    {
                        iTotalHour = iTotalHour + (timeDifference.Days * 24);
                    }
                    iTotalHour = iTotalHour + timeDifference.Hours;
                    if (iTotalHour < Int32.Parse(txtFrequency.Text))
                    {
                        MessageBox.Show("The reminder may never be triggered. The time interval between the start and end time is not enough to fire once.",
                           "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (cmbTimeINterval.Text.Contains("m"))
                {
                    // Same limit in minutes: 35,791 minutes is 2,147,460,000 ms and passes, while
                    // 35,792 minutes is 2,147,520,000 and is refused.
                    iTimeInMilliSeconds = (long)iInterval * 60 * 1000;
                    if (iTimeInMilliSeconds > Int32.MaxValue)//24 days max.
                    {
                        MessageBox.Show("The interval between each alarm can be upto 24 days max.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    // Counts total minutes in the window. For example, 1 day 2 hours 5 minutes
                    // gives 1440 + 120 + 5 = 1565.
                    int iTotalMinutes = 0;
                    if (timeDifference.Days > 0)
                    {
                        iTotalMinutes = iTotalMinutes + (timeDifference.Days * 24 * 60);
                    }
                    if (timeDifference.Hours > 0)
                    {
                        iTotalMinutes = iTotalMinutes + (timeDifference.Hours * 60);
                    }
                    iTotalMinutes = iTotalMinutes + timeDifference.Minutes;
                    if (iTotalMinutes < Int32.Parse(txtFrequency.Text))
                    {
                        MessageBox.Show("The reminder may never be triggered. The time interval between the start and end time is not enough to fire once.",
                           "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }                   
                }
                //interval validation ends here
                this.Cursor = Cursors.WaitCursor;

                //save
                m_oINIFile.IniWriteValue("APPDATA", "ST", dateTimePicker1.Value.ToString());
                // ST and ET are stored with the default culture format, which Load parses back
                // with DateTime.Parse.
                m_oINIFile.IniWriteValue("APPDATA", "ET", dateTimePicker2.Value.ToString());
                m_oINIFile.IniWriteValue("APPDATA", "T", txtFrequency.Text.Trim());
                m_oINIFile.IniWriteValue("APPDATA", "F", cmbTimeINterval.Text);
                m_oINIFile.IniWriteValue("APPDATA", "MSG", txtMsg.Text.Trim());
                m_oINIFile.IniWriteValue("APPDATA", "MUTE", chkMute.Checked.ToString());
                // Stores only the file name shown in the label. The full path is written
                // separately by the Browse handler.
                m_oINIFile.IniWriteValue("APPDATA", "ALERTFILE", lblMedia2.Text);

                this.Cursor = Cursors.Default;
                return true;

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Save Error 132", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }
        /// <summary>
        /// Returns whether Convert.ToInt32 accepts the text, and shows a message on failure. Text
        /// outside the int range also fails here, so the later Int32.Parse calls cannot overflow.
        /// </summary>
        private bool IsNumeric(string val)
        {
            try
            {
                System.Convert.ToInt32(val);
                return true;
            }
            catch(Exception ex)
            {
                MessageBox.Show("Time field must have a numeric value. Detail: " + ex.Message, "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }

        /// <summary>
        /// Sets the repeat interval and chooses the mode from the current minute. If the window is
        /// under way, it fires now and repeats. If the window has not started, it polls with
        /// StartTimer. If the window has ended, it does nothing. The UI switches to STOP in the
        /// first two cases.
        /// </summary>
        private void Start()
        {
            try
            {
                if (txtFrequency.Text.Trim().Equals(""))
                {
                    // Returns quietly on a first run or when no interval is saved, so Load does
                    // not start anything.
                    return;
                }

                if (!IsNumeric(txtFrequency.Text.Trim()))
                {
                    return;
                }

                int iInterval = Int32.Parse(txtFrequency.Text.Trim());

                if (cmbTimeINterval.Text.Contains("h"))
                {
                    m_tMiniAlarm.Interval = iInterval * 60 * 60 * 1000;
                }
                else
                {
                    // Anything other than a unit containing "h" is treated as minutes.
                    m_tMiniAlarm.Interval = iInterval * 60 * 1000; //it would be always minutes if its not an hour
                }

                // Refreshes dtNow so that this method and SaveData compare against the current
                // time.
                dtNow.Value = System.DateTime.Now;
                string sNow = dtNow.Value.ToString("MM dd yyyy hh:mm tt", CultureInfo.InvariantCulture);

                string sStart = dateTimePicker1.Value.ToString("MM dd yyyy hh:mm tt", CultureInfo.InvariantCulture);
                string sEnd = dateTimePicker2.Value.ToString("MM dd yyyy hh:mm tt", CultureInfo.InvariantCulture);

                System.DateTime dtCurrent = System.DateTime.Parse(sNow, CultureInfo.InvariantCulture);
                System.DateTime dtStart = System.DateTime.Parse(sStart, CultureInfo.InvariantCulture);
                System.DateTime dtEnd = System.DateTime.Parse(sEnd, CultureInfo.InvariantCulture);
                
                // Both bounds are inclusive. A start equal to now fires at once, and this is how a
                // StartTimer tick that reaches the start minute ends up here.
                if (dtCurrent >= dtStart && dtCurrent <= dtEnd)
                {
                    // StartNow runs before SetStartAlarmUI, and SetStartAlarmUI then stops
                    // StartTimer. When Start is called from a StartTimer tick, this ends the
                    // polling.
                    StartNow();
                    SetStartAlarmUI();
                    
                }
                else if(dtCurrent <= dtEnd)
                {
                    SetStartAlarmUI();                    
                    WriteLog("The alarm clock would be started at the specified time.");
                    // StartTimer ticks every 60000 ms and calls Start again once the start minute
                    // arrives.
                    StartTimer.Start();
                }

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Error 172", MessageBoxButtons.OK, MessageBoxIcon.Error);
                
            }
        }

        /// <summary>
        /// Marks the alarm as running: the button reads STOP and Save is disabled. It also stops
        /// StartTimer, so polling and the repeating timer never run together.
        /// </summary>
        private void SetStartAlarmUI()
        {
            // btnStartStop_Click looks for a lowercase "a". "&STOP" has none, while "S&tart" and
            // "&Start" do, so the next click stops the alarm.
            btnStartStop.Text = "&STOP";
            if(StartTimer.Enabled)  //ensure no duplicate timer
            {
                StartTimer.Stop();
            }

            btnStartStop.ForeColor = System.Drawing.Color.Blue;
            btnSave.Enabled = false;
        }
        /// <summary>
        /// Logs the start, shows the first reminder at once, then starts m_tMiniAlarm. The next
        /// reminder comes one Interval later.
        /// </summary>
        private void StartNow()
        {
            try
            {
                WriteLog("");
                WriteLog("*******************************************************");
                WriteLog("Alarm clock started. First alert triggerred.");
                
                ShowReminder(txtMsg.Text);

                m_tMiniAlarm.Start();

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                btnSave.Enabled = true;
                MessageBox.Show(ex.Message, "Error 193: ", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Stops both timers and puts the button and Save back in their idle state. This runs from
        /// the Stop button and when a tick reaches the end time.
        /// </summary>
        private void StopThread()
        {
            try
            {
                if (m_tMiniAlarm.Enabled)
                {
                    m_tMiniAlarm.Stop();
                    m_tMiniAlarm.Enabled = false;
                }
                if (StartTimer.Enabled)
                {
                    StartTimer.Stop();
                    StartTimer.Enabled = false;
                }
                WriteLog("Alarm clock stopped");
                WriteLog("*********************************************");
                btnStartStop.ForeColor = System.Drawing.Color.Black;
                btnStartStop.Text = "&Start";               
                btnSave.Enabled = true;  
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Error 194: ", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        /// <summary>
        /// Hides the main form to the tray if the tray icon is showing, then opens a non-modal
        /// frmReminder outside the taskbar. The media argument is "NONE" when muted, otherwise the
        /// chosen file name or an empty string. The reminder text is always read from txtMsg.
        /// </summary>
        private void ShowReminder(string msg)
        {
            try
            {
                this.Cursor = Cursors.Default;

                // The tray icon is visible while the form is minimized to the tray, so ShowForm2
                // keeps it hidden there and shows no balloon.
                if (myNotifyIcon.Visible)
                {
                    ShowForm2();
                }

                string sMedia = "";
                if (chkMute.Checked)
                {
                    sMedia = "NONE"; //mute reminder
                }
                else
                {
                    if(lblMedia2.Text.Trim() != "")   //optional media
                    {                           
                        sMedia = lblMedia2.Text;
                    }
                }

                frmReminder f = new frmReminder(txtMsg.Text, sMedia, m_sINIFile);
                f.ShowInTaskbar = false;
                f.Show();
                f.BringToFront();

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Error 192: ", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        /// <summary>
        /// Shows a reminder on every tick, then stops once the current minute reaches the end. With
        /// a 2:00 PM start, a 1-hour interval and a 5:00 PM end, reminders come at 2:00, 3:00, 4:00
        /// and 5:00, and the 5:00 tick also stops the alarm.
        /// </summary>
        private void m_tMiniAlarm_Tick(object sender, EventArgs e)
        {
            try
            {

                ShowReminder(txtMsg.Text);                

                dtNow.Value = System.DateTime.Now;
                string sNow = dtNow.Value.ToString("MM dd yyyy hh:mm tt", CultureInfo.InvariantCulture);
                string sEnd = dateTimePicker2.Value.ToString("MM dd yyyy hh:mm tt", CultureInfo.InvariantCulture);

                System.DateTime dtCurrent = System.DateTime.Parse(sNow, CultureInfo.InvariantCulture);
                System.DateTime dtEnd = System.DateTime.Parse(sEnd, CultureInfo.InvariantCulture);

                if (dtCurrent >= dtEnd)
                {
                    WriteLog("Reached the end of set time. Alarm clock to be stopped.");
                    StopThread();
                }

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Alarm Clock Error 181:", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }


        /// <summary>
        /// Minimizing sends the form to the tray, and returning to Normal brings it back and
        /// removes the tray icon.
        /// </summary>
        private void frmMiniAlarm_Resize(object sender, EventArgs e)
        {
            try
            {
                if (FormWindowState.Minimized == this.WindowState)
                {
                    ShowForm(false);
                }
                else if (this.WindowState == FormWindowState.Normal)
                {
                    ShowForm(true);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Alarm Clock Error 191:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// With false, shows the tray icon and a 3000 ms balloon, then hides the form and removes
        /// it from the taskbar. With true, does the reverse and brings the form to the front.
        /// </summary>
        private void ShowForm(bool bShow)
        {
            try
            {
                if (bShow == false)
                {
                    myNotifyIcon.Visible = true;
                    myNotifyIcon.ShowBalloonTip(3000);
                    this.Hide();
                    this.ShowInTaskbar = false;
                }
                else
                {
                    myNotifyIcon.Visible = false;
                    this.Show();
                    this.ShowInTaskbar = true;
                    this.BringToFront();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("Displaying the window failed! " + ex.Message, "ERROR 792", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Hides the form to the tray like ShowForm(false), but shows no balloon tip.
        /// </summary>
        private void ShowForm2()
        {
            try
            {
                myNotifyIcon.Visible = true;              
                this.Hide();
                this.ShowInTaskbar = false;
            
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("Displaying the window failed! " + ex.Message, "ERROR 792", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Restores the form from the tray. Setting WindowState to Normal raises Resize, which runs
        /// ShowForm(true) as well.
        /// </summary>
        private void myNotifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Show();
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.ShowInTaskbar = true;
            myNotifyIcon.Visible = false;
        }

        /// <summary>
        /// Polls once a minute while waiting for the start time.
        /// </summary>
        private void StartTimer_Tick(object sender, EventArgs e)
        {
            dtNow.Value = System.DateTime.Now;
            // This fixed-width, 24-hour format sorts the same way as the times it represents, so
            // an ordinal string comparison gives the time order. For example, "… 09:05" sorts
            // before "… 13:00".
            string sNow = dtNow.Value.ToString("yyyy MM dd HH:mm");

            string sStart = dateTimePicker1.Value.ToString("yyyy MM dd HH:mm");

            // StartTimer ticks every 60000 ms but may drift past the start minute, so any tick at
            // or after it starts. Start then finds now >= start and calls StartNow, and
            // SetStartAlarmUI stops this poll.
            if (String.CompareOrdinal(sNow, sStart) >= 0)
            {
                Start();
            }

        }

        /// <summary>
        /// Asks for confirmation unless m_bClose is set. On Yes it removes the tray icon and closes
        /// the log. On No it cancels the close. Exceptions are ignored so that closing is never
        /// blocked.
        /// </summary>
        private void frmMiniAlarm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!m_bClose)
                {
                    if (MessageBox.Show("Are you sure you want to close? To minimize it to the system tray, click the Minimize button.", "Confirm", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        myNotifyIcon.Visible = false;
                        // Disposing the tray icon removes it from the notification area once the
                        // process ends.
                        myNotifyIcon.Dispose();
                        if (m_swLog != null)
                        {
                            WriteLog("Mini alarm clock shut down.");
                            m_swLog.Close();
                            m_swLog.Dispose();
                        }

                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnViewLog_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.IO.File.Exists(m_sLogFile))
                {
                    ProcessStartInfo info = new ProcessStartInfo(m_sLogFile);
                    Process.Start(info);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Log Error 127:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Writes a timestamped line followed by an extra line break, so entries are separated by a
        /// blank line. An empty message writes blank lines only. The flush after each write keeps
        /// the file complete while the writer stays open.
        /// </summary>
        private void WriteLog(string msg)
        {
            try
            {
                if (m_swLog != null)
                {
                    if (msg != "")
                    {
                        m_swLog.WriteLine(System.DateTime.Now.ToString("MMM dd yyyy hh:mm tt") + "     " + msg + "\r\n");
                    }
                    else
                    {
                        m_swLog.WriteLine("\r\n");
                    }
                    m_swLog.Flush();

                }


            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Log Error 125:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the log file with the program Windows has set for its file type. Lines already
        /// written are on disk because WriteLog flushes after each one.
        /// </summary>
        private void tsLog_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.IO.File.Exists(m_sLogFile))
                {
                    ProcessStartInfo info = new ProcessStartInfo(m_sLogFile);
                    Process.Start(info);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Log Error 127:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lets the user pick an alert file. OK stores the file name, full path and filter index.
        /// Cancel clears the label and the stored full path.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                this.openFileDialog1.Filter = "Image Files|*.BMP;*.GIF;*.JPG;*.JPEG;*.PNG|" +
              "Audio and Video Files|*.wma;*.wmv;*.mp3;*.mp4;*.flv|" +
             "All files |*.*";
                // FilterIndex counts from 1, so 2 selects "Audio and Video Files" when the dialog
                // opens.
                this.openFileDialog1.FilterIndex = 2;
                DialogResult result = this.openFileDialog1.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    //save file name
                    lblMedia2.Text = this.openFileDialog1.SafeFileName;
                    m_oINIFile.IniWriteValue("APPDATA", "ALERTFILE", lblMedia2.Text);                  
                    m_oINIFile.IniWriteValue("APPDATA", "ALERTFILEFULLPATH", openFileDialog1.FileName);
                    m_oINIFile.IniWriteValue("APPDATA", "FILTERINDEX2", openFileDialog1.FilterIndex.ToString());                                  
                }
                else if (result == DialogResult.Cancel)
                {
                    // ALERTFILE is not cleared here. It is overwritten with this empty label the
                    // next time SaveData runs.
                    lblMedia2.Text = "";
                    m_oINIFile.IniWriteValue("APPDATA", "ALERTFILEFULLPATH", "");
                    m_oINIFile.IniWriteValue("APPDATA", "FILTERINDEX2", "");
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Error 145:", MessageBoxButtons.OK, MessageBoxIcon.Error);               

            }
        }

        /// <summary>
        /// Start saves first and does nothing if validation fails. The button text decides between
        /// start and stop, as explained at SetStartAlarmUI.
        /// </summary>
        private void btnStartStop_Click(object sender, EventArgs e)
        {
            if (btnStartStop.Text.Contains("a"))   //Start
            {
                if (!SaveData())
                {
                    return;
                }
                Start();
            }
            else   //Stop
            {
                StopThread();
            }
        }
        /// <summary>
        /// Builds a modal prompt in code and returns the button result. The typed text is copied
        /// back to value whether the user pressed OK or Cancel.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, ref string value)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new System.Drawing.Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // Widens the dialog to fit the auto-sized label, to at least 300 pixels. This must
            // come after the controls are added so that label.Right reflects the label's width.
            form.ClientSize = new System.Drawing.Size(System.Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // These let Enter choose OK and Escape choose Cancel.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            return dialogResult;
        }
    }
}
