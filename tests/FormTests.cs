using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace MiniAlarmClock.Tests
{
    /// <summary>
    /// The main form's jobs, begun behind the licence check by calling its own handlers.
    /// </summary>
    [TestFixture]
    public class FormTests
    {
        frmMiniAlarm form;
        DateTime now;

        [SetUp]
        public void SetUp()
        {
            form = Driver.NewForm();
            now = DateTime.Now;
            // The licence check can't be passed: a test that shows the form begins behind it.
            MethodInfo load = typeof(frmMiniAlarm).GetMethod("frmMiniAlarm_Load", BindingFlags.NonPublic | BindingFlags.Instance);
            form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, load);
        }

        [TearDown]
        public void TearDown()
        {
            Driver.Dispose(form);
        }

        T Get<T>(string field)
        {
            return Driver.Get<T>(form, field);
        }

        [Test]
        public void LoadFillsTheControlsFromTheSavedSettings()
        {
            DateTime start = now.AddHours(3), end = now.AddHours(9);
            Ini.clsINI ini = Driver.Ini(form);
            Driver.Dispose(form);   // the program's own form opens the log next
            ini.IniWriteValue("APPDATA", "ST", start.ToString());
            ini.IniWriteValue("APPDATA", "ET", end.ToString());
            ini.IniWriteValue("APPDATA", "T", "2");
            ini.IniWriteValue("APPDATA", "F", "hours");
            ini.IniWriteValue("APPDATA", "MSG", "Water the plants");
            ini.IniWriteValue("APPDATA", "ALERTFILE", "bell.wma");
            ini.IniWriteValue("APPDATA", "MUTE", "True");
            List<string> seen;

            // Load begins with the licence check, and Cancel quits; the controls are filled after.
            frmMiniAlarm loaded = Driver.RunProgram(out seen, "Cancel");

            try
            {
                CollectionAssert.AreEqual(new[] { "Mini Alarm Clock" }, seen);
                Assert.AreEqual(start.ToString(), Driver.Get<DateTimePicker>(loaded, "dateTimePicker1").Value.ToString());
                Assert.AreEqual(end.ToString(), Driver.Get<DateTimePicker>(loaded, "dateTimePicker2").Value.ToString());
                Assert.AreEqual("2", Driver.Get<TextBox>(loaded, "txtFrequency").Text);
                Assert.AreEqual("hours", Driver.Get<ComboBox>(loaded, "cmbTimeINterval").Text);
                Assert.AreEqual("Water the plants", Driver.Get<TextBox>(loaded, "txtMsg").Text);
                Assert.AreEqual("bell.wma", Driver.Get<Label>(loaded, "lblMedia2").Text);
                Assert.IsTrue(Driver.Get<CheckBox>(loaded, "chkMute").Checked);
            }
            finally
            {
                Driver.Dispose(loaded);
            }
        }

        [Test]
        public void SaveRefusesBadInput()
        {
            object[][] cases =
            {
                new object[] { now.AddDays(-1), now.AddHours(1), "5", "minutes", "Input Error" },   // start before now
                new object[] { now.AddHours(1), now.AddHours(1), "5", "minutes", "Input Error" },   // end equals start
                new object[] { now, now.AddHours(1), "", "minutes", "Input Error" },
                new object[] { now, now.AddHours(1), "five", "minutes", "Input Error" },
                new object[] { now, now.AddHours(1), "0", "minutes", "Input Error" },
                new object[] { now, now.AddDays(30), "597", "hours", "ERROR" },                       // past Int32.MaxValue ms
            };
            foreach (object[] c in cases)
            {
                Driver.Fill(form, (DateTime)c[0], (DateTime)c[1], (string)c[2], (string)c[3]);

                var seen = Driver.Answer(() => Driver.Click(form, "btnSave_Click"), "OK");

                CollectionAssert.AreEqual(new[] { c[4] }, seen, "interval '{0}'", c[2]);
                Assert.IsFalse(File.Exists(Get<string>("m_sINIFile")));
                Assert.AreEqual("S&tart", Get<Button>("btnStartStop").Text);
            }
        }

        [Test]
        public void SaveWarnsOfAWindowShorterThanOneIntervalAndStillSaves()
        {
            Driver.Fill(form, now, now.AddMinutes(10), "30", "minutes");

            var seen = Driver.Answer(() => Driver.Click(form, "btnSave_Click"), "OK");

            CollectionAssert.AreEqual(new[] { "INFORMATION" }, seen);
            Assert.AreEqual("30", Driver.Ini(form).IniReadValue("APPDATA", "T"));
            Assert.AreEqual("&STOP", Get<Button>("btnStartStop").Text);
        }

        [Test]
        public void StartRunsTheAlarmAndStopEndsIt()
        {
            Timer alarm = Get<Timer>("m_tMiniAlarm");
            Button startStop = Get<Button>("btnStartStop");
            Driver.Fill(form, now, now.AddHours(1), "5", "minutes");

            Driver.Click(form, "btnStartStop_Click");

            Assert.AreEqual(1, Driver.Reminders().Count, "the first reminder opens at once");
            Assert.IsTrue(alarm.Enabled);
            Assert.AreEqual(5 * 60 * 1000, alarm.Interval);
            Assert.AreEqual("&STOP", startStop.Text);
            Assert.IsFalse(Get<Button>("btnSave").Enabled);

            Driver.Click(form, "btnStartStop_Click");

            Assert.IsFalse(alarm.Enabled);
            Assert.IsFalse(Get<Timer>("StartTimer").Enabled);
            Assert.AreEqual("&Start", startStop.Text);
            Assert.IsTrue(Get<Button>("btnSave").Enabled);
            StringAssert.Contains("Alarm clock stopped", Driver.ReadLog(form));

            // "&Start" still reads as Start; an interval in hours runs in hours.
            Driver.Fill(form, now, now.AddHours(3), "2", "hours");
            Driver.Click(form, "btnStartStop_Click");
            Assert.AreEqual(2 * 60 * 60 * 1000, alarm.Interval);
        }

        [Test]
        public void ALaterStartWaitsForItsMinute()
        {
            Driver.Fill(form, now.AddHours(2), now.AddHours(5), "5", "minutes");

            Driver.Click(form, "btnStartStop_Click");

            Assert.IsTrue(Get<Timer>("StartTimer").Enabled);
            Assert.IsFalse(Get<Timer>("m_tMiniAlarm").Enabled);
            Assert.AreEqual(0, Driver.Reminders().Count);

            Driver.Click(form, "StartTimer_Tick");
            Assert.AreEqual(0, Driver.Reminders().Count, "a tick before the start minute waits");

            // A poll that drifted late has skipped the start minute.
            Get<DateTimePicker>("dateTimePicker1").Value = DateTime.Now.AddMinutes(-1);
            Driver.Click(form, "StartTimer_Tick");

            Assert.AreEqual(1, Driver.Reminders().Count);
            Assert.IsTrue(Get<Timer>("m_tMiniAlarm").Enabled);
            Assert.IsFalse(Get<Timer>("StartTimer").Enabled);
        }

        [Test]
        public void ADayFirstCultureReadsTheWindowAlike()
        {
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            try
            {
                // Read day first, the 13th of January would be month 13.
                Driver.Fill(form, now, new DateTime(now.Year + 1, 1, 13, 20, 0, 0), "5", "minutes");

                var seen = Driver.Answer(() =>
                {
                    Driver.Click(form, "btnStartStop_Click");
                    Driver.Click(form, "m_tMiniAlarm_Tick");
                }, "OK");

                CollectionAssert.IsEmpty(seen);
                Assert.AreEqual(2, Driver.Reminders().Count);
                Assert.IsTrue(Get<Timer>("m_tMiniAlarm").Enabled);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Test]
        public void EachTickRemindsAndTheEndStopsTheAlarm()
        {
            Driver.Fill(form, now, now.AddHours(1), "5", "minutes");
            Driver.Click(form, "btnStartStop_Click");

            Driver.Click(form, "m_tMiniAlarm_Tick");
            Assert.AreEqual(2, Driver.Reminders().Count);
            Assert.IsTrue(Get<Timer>("m_tMiniAlarm").Enabled);

            Get<DateTimePicker>("dateTimePicker2").Value = DateTime.Now;
            Driver.Click(form, "m_tMiniAlarm_Tick");

            Assert.AreEqual(3, Driver.Reminders().Count, "the tick that reaches the end still reminds");
            Assert.IsFalse(Get<Timer>("m_tMiniAlarm").Enabled);
            Assert.AreEqual("&Start", Get<Button>("btnStartStop").Text);
        }

        [Test]
        public void MinimizingHidesTheFormInTheTray()
        {
            // Without a window manager a shown form can't be minimized under Xvfb, so the form is
            // minimized before it is shown and its Resize handler called as the event would be.
            form.WindowState = FormWindowState.Minimized;
            Driver.Click(form, "frmMiniAlarm_Resize");

            Assert.IsFalse(form.Visible);
            Assert.IsFalse(form.ShowInTaskbar);
            Assert.IsTrue(Get<NotifyIcon>("myNotifyIcon").Visible);
        }

        [Test]
        public void AReminderKeepsTheFormInTheTrayAndADoubleClickBringsItBack()
        {
            NotifyIcon icon = Get<NotifyIcon>("myNotifyIcon");
            form.Show();
            Assert.IsTrue(icon.Visible);

            Driver.Call(form, "ShowReminder", "Stretch");

            Assert.AreEqual(1, Driver.Reminders().Count);
            Assert.IsFalse(form.Visible);
            Assert.IsFalse(form.ShowInTaskbar);

            Driver.Call(form, "myNotifyIcon_MouseDoubleClick", form, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));

            Assert.IsTrue(form.Visible);
            Assert.IsTrue(form.ShowInTaskbar);
            Assert.IsFalse(icon.Visible);
        }

        [Test]
        public void BrowseStoresTheChosenFileAndCancelClearsIt()
        {
            string file = Path.Combine(Path.GetTempPath(), "tune.mp3");
            File.WriteAllText(file, "");
            Ini.clsINI ini = Driver.Ini(form);
            Label media = Get<Label>("lblMedia2");

            Driver.Answer(() => Driver.Click(form, "button2_Click"), file + ">Open");

            Assert.AreEqual("tune.mp3", media.Text);
            Assert.AreEqual("tune.mp3", ini.IniReadValue("APPDATA", "ALERTFILE"));
            Assert.AreEqual(file, ini.IniReadValue("APPDATA", "ALERTFILEFULLPATH"));
            Assert.AreEqual("2", ini.IniReadValue("APPDATA", "FILTERINDEX2"));

            Driver.Answer(() => Driver.Click(form, "button2_Click"), "Cancel");

            Assert.AreEqual("", media.Text);
            Assert.AreEqual("", ini.IniReadValue("APPDATA", "ALERTFILEFULLPATH"));
            Assert.AreEqual("", ini.IniReadValue("APPDATA", "FILTERINDEX2"));
        }

        [Test]
        public void ClosingAsksFirst()
        {
            NotifyIcon icon = Get<NotifyIcon>("myNotifyIcon");
            bool disposed = false;
            icon.Disposed += delegate { disposed = true; };
            FormClosingEventArgs no = new FormClosingEventArgs(CloseReason.UserClosing, false);
            FormClosingEventArgs yes = new FormClosingEventArgs(CloseReason.UserClosing, false);

            var seen = Driver.Answer(() => Driver.Call(form, "frmMiniAlarm_FormClosing", form, no), "No");

            CollectionAssert.AreEqual(new[] { "Confirm" }, seen);
            Assert.IsTrue(no.Cancel);
            Assert.IsFalse(disposed);

            Driver.Answer(() => Driver.Call(form, "frmMiniAlarm_FormClosing", form, yes), "Yes");

            Assert.IsFalse(yes.Cancel);
            Assert.IsFalse(icon.Visible);
            Assert.IsTrue(disposed);
            StringAssert.Contains("Mini alarm clock shut down.", File.ReadAllText(Get<string>("m_sLogFile")));
        }
    }
}
