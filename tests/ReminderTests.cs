using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace MiniAlarmClock.Tests
{
    /// <summary>
    /// The reminder window, as the form's ShowReminder opens it when an alarm fires.
    /// </summary>
    [TestFixture]
    public class ReminderTests
    {
        frmMiniAlarm form;

        [SetUp]
        public void SetUp()
        {
            form = Driver.NewForm();
        }

        [TearDown]
        public void TearDown()
        {
            Driver.Dispose(form);
        }

        /// <summary>Chooses the alert file as Browse does, and fires a reminder.</summary>
        List<string> Remind(string file)
        {
            Driver.Get<Label>(form, "lblMedia2").Text = Path.GetFileName(file);
            Driver.Ini(form).IniWriteValue("APPDATA", "ALERTFILEFULLPATH", file);
            return Driver.Answer(() => Driver.Call(form, "ShowReminder", "ignored"), "OK");
        }

        PictureBox Picture()
        {
            return Driver.Get<PictureBox>(Driver.Reminders()[0], "picMedia");
        }

        [Test]
        public void TheFirstReminderCarriesTheMessage()
        {
            Driver.Get<TextBox>(form, "txtMsg").Text = "Stand up and stretch";

            Driver.Call(form, "StartNow");

            Assert.AreEqual(1, Driver.Reminders().Count);
            Assert.AreEqual("Stand up and stretch", Driver.Get<Label>(Driver.Reminders()[0], "lblMsg").Text);
        }

        [Test]
        public void AnImageAlertShowsTheImage()
        {
            string file = Path.Combine(Path.GetTempPath(), "alert.png");
            using (Bitmap bitmap = new Bitmap(3, 2))
            {
                bitmap.Save(file, ImageFormat.Png);
            }

            Assert.IsEmpty(Remind(file));

            Assert.AreEqual(new Size(3, 2), Picture().Image.Size);
        }

        [Test]
        public void AnAudioAlertIsHandedToTheSystem()
        {
            string file = Path.Combine(Path.GetTempPath(), "alert.mp3");
            File.WriteAllText(file, "");

            // Debian's Mono refuses Process.Start for a document; Windows opens its player.
            CollectionAssert.AreEqual(new[] { "Reminder Error 201:" }, Remind(file));
            Assert.IsNull(Picture().Image);
        }

        [Test]
        public void MutedShowsNoImageAndPlaysNothing()
        {
            string file = Path.Combine(Path.GetTempPath(), "alert.mp3");
            File.WriteAllText(file, "");
            Driver.Get<CheckBox>(form, "chkMute").Checked = true;

            Assert.IsEmpty(Remind(file), "nothing is handed to a player");
            Assert.IsNull(Picture().Image);
        }
    }
}
