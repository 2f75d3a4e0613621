using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace MiniAlarmClock.Tests
{
    /// <summary>
    /// Drives frmMiniAlarm as the program wires it: private members by reflection, modal dialogs
    /// answered by a WinForms Timer that runs inside their modal loop.
    /// </summary>
    static class Driver
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>A new form; building it must open no dialog (the licence prompt comes at Load).</summary>
        public static frmMiniAlarm NewForm()
        {
            frmMiniAlarm form = null;
            Assert.IsEmpty(Answer(() => form = new frmMiniAlarm()), "a dialog opened while the form was built");
            return form;
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Private).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, Private).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>Sets the alarm's window and interval as the user would.</summary>
        public static void Fill(frmMiniAlarm form, DateTime start, DateTime end, string every, string unit)
        {
            Get<DateTimePicker>(form, "dateTimePicker1").Value = start;
            Get<DateTimePicker>(form, "dateTimePicker2").Value = end;
            Get<TextBox>(form, "txtFrequency").Text = every;
            Get<ComboBox>(form, "cmbTimeINterval").Text = unit;
        }

        public static Ini.clsINI Ini(frmMiniAlarm form)
        {
            return new Ini.clsINI(Get<string>(form, "m_sINIFile"));
        }

        /// <summary>The log as it stands, read beside the form's open writer.</summary>
        public static string ReadLog(frmMiniAlarm form)
        {
            using (FileStream fs = new FileStream(Get<string>(form, "m_sLogFile"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(fs))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>The reminder windows that are open.</summary>
        public static List<frmReminder> Reminders()
        {
            List<frmReminder> reminders = new List<frmReminder>();
            foreach (Form f in Application.OpenForms)
            {
                if (f is frmReminder) reminders.Add((frmReminder)f);
            }
            return reminders;
        }

        /// <summary>Calls an event handler of the form with empty event arguments.</summary>
        public static void Click(frmMiniAlarm form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>
        /// Runs the action and answers each modal dialog it opens with the next answer: the text
        /// of the button to click, with "text>" in front to type text into the dialog's text box
        /// (the file name box of a file dialog) first.
        /// Returns the caption of each dialog seen; one that finds no answer left is closed.
        /// </summary>
        public static List<string> Answer(Action action, params string[] answers)
        {
            List<string> seen = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form dialog = null;
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal && f.Visible) dialog = f;
                }
                if (dialog == null) return;
                seen.Add(dialog.Text);
                if (seen.Count > answers.Length)
                {
                    dialog.Close();
                    return;
                }
                string[] answer = answers[seen.Count - 1].Split('>');
                if (answer.Length > 1) Find<Control>(dialog, c => c is TextBox || c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).Text = answer[0];
                string button = answer[answer.Length - 1];
                Find<Button>(dialog, b => b.Text.Replace("&", "") == button).PerformClick();
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }

        public static T Find<T>(Control parent, Predicate<T> match = null) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T;
                if (found != null && (match == null || match(found))) return found;
                found = Find<T>(c, match);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// Starts the program as its Main does, Application.Run(new frmMiniAlarm()), on a UI thread
        /// of its own that ends when the program quits, and answers its dialogs. The quit that
        /// Application.Exit posts goes to that thread, so other tests' dialogs still work.
        /// </summary>
        public static frmMiniAlarm RunProgram(out List<string> seen, params string[] answers)
        {
            frmMiniAlarm form = null;
            List<string> dialogs = null;
            Thread thread = new Thread(() =>
            {
                dialogs = Answer(() => Application.Run(form = new frmMiniAlarm()), answers);
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.IsTrue(thread.Join(30000), "the program did not quit");
            seen = dialogs;
            return form;
        }

        /// <summary>
        /// Closes the form's log and every reminder it opened, deletes its INI file so that the
        /// next test starts without one, then disposes the form.
        /// </summary>
        public static void Dispose(frmMiniAlarm form)
        {
            Reminders().ForEach(f => f.Dispose());
            StreamWriter log = Get<StreamWriter>(form, "m_swLog");
            if (log != null) log.Dispose();
            File.Delete(Get<string>(form, "m_sINIFile"));
            form.Dispose();
        }
    }
}
