using System.Collections.Generic;
using System.IO;
using NUnit.Framework;

namespace MiniAlarmClock.Tests
{
    [TestFixture]
    public class LicenseTests
    {
        [Test]
        public void AMadeUpKeyIsRefusedAndNoQuits()
        {
            List<string> seen;

            frmMiniAlarm form = Driver.RunProgram(out seen, "ABCD-1234-EFGH>OK", "No");

            try
            {
                CollectionAssert.AreEqual(new[] { "Mini Alarm Clock", "Confirm" }, seen);
                Assert.IsFalse(File.Exists(Driver.Get<string>(form, "m_sINIFile")), "no [LIC] KEY is written");
                Assert.IsTrue(Driver.Get<bool>(form, "m_bClose"));
            }
            finally
            {
                Driver.Dispose(form);
            }
        }
    }
}
