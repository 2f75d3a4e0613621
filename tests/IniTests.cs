using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace MiniAlarmClock.Tests
{
    [TestFixture]
    public class IniTests
    {
        [Test]
        public void TheFormSavesItsSettingsThroughTheIniFile()
        {
            frmMiniAlarm form = Driver.NewForm();
            try
            {
                DateTimePicker start = Driver.Get<DateTimePicker>(form, "dateTimePicker1");
                DateTimePicker end = Driver.Get<DateTimePicker>(form, "dateTimePicker2");
                Driver.Fill(form, System.DateTime.Now, System.DateTime.Now.AddHours(2), "30", "minutes");
                Driver.Get<TextBox>(form, "txtMsg").Text = "Drink water ";
                Driver.Get<Label>(form, "lblMedia2").Text = "bell.wma";
                Driver.Get<CheckBox>(form, "chkMute").Checked = true;

                var seen = Driver.Answer(() => Driver.Click(form, "btnSave_Click"));

                Assert.IsEmpty(seen);
                Ini.clsINI ini = Driver.Ini(form);
                Assert.AreEqual(start.Value.ToString(), ini.IniReadValue("APPDATA", "ST"));
                Assert.AreEqual(end.Value.ToString(), ini.IniReadValue("APPDATA", "ET"));
                Assert.AreEqual("30", ini.IniReadValue("APPDATA", "T"));
                Assert.AreEqual("minutes", ini.IniReadValue("APPDATA", "F"));
                Assert.AreEqual("Drink water", ini.IniReadValue("APPDATA", "MSG"));
                Assert.AreEqual("bell.wma", ini.IniReadValue("APPDATA", "ALERTFILE"));
                Assert.AreEqual("True", ini.IniReadValue("APPDATA", "MUTE"));
                Assert.AreEqual("&STOP", Driver.Get<Button>(form, "btnStartStop").Text, "saved, it starts");
            }
            finally
            {
                Driver.Dispose(form);
            }
        }

        [Test]
        public void AMissingFileSectionOrKeyReadsEmpty()
        {
            string path = Path.GetTempFileName();
            File.Delete(path);
            Ini.clsINI ini = new Ini.clsINI(path);

            Assert.AreEqual("", ini.IniReadValue("APPDATA", "T"));
            ini.IniWriteValue("APPDATA", "T", "5");
            Assert.AreEqual("", ini.IniReadValue("LIC", "T"));
            Assert.AreEqual("", ini.IniReadValue("APPDATA", "F"));
            File.Delete(path);
        }

        [Test]
        public void WritingReplacesOrAddsOnlyItsOwnLine()
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[] { "[LIC]", "KEY=", "", "[APPDATA]", "T=5", "F=minutes", "" });
            Ini.clsINI ini = new Ini.clsINI(path);

            ini.IniWriteValue("APPDATA", "T", "10");
            ini.IniWriteValue("APPDATA", "KEY", "apart");

            CollectionAssert.AreEqual(new[] { "[LIC]", "KEY=", "", "[APPDATA]", "T=10", "F=minutes", "KEY=apart", "" }, File.ReadAllLines(path));
            Assert.AreEqual("", ini.IniReadValue("LIC", "KEY"));
            Assert.AreEqual("apart", ini.IniReadValue("APPDATA", "KEY"));
            File.Delete(path);
        }
    }
}
