using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace MiniAlarmClock
{
    public partial class frmReminder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shows the reminder message. sMedia is "NONE" for mute, "" when no file was chosen (the
        /// default system sound plays), else the chosen file's name, whose full path is read from
        /// ALERTFILEFULLPATH in the INI file.
        /// </summary>
        public frmReminder(string sMsg, string sMedia, string sINIFile)
        {
            try
            {
                InitializeComponent();
                lblMsg.Text = sMsg;

                if (sMedia == "")
                {
                    System.Media.SystemSounds.Exclamation.Play();
                }
                else if (sMedia != "NONE")   //optional media
                {
                    Ini.clsINI oINIFile = new Ini.clsINI(sINIFile);
                    string sFile = oINIFile.IniReadValue("APPDATA", "ALERTFILEFULLPATH");
                    string sExt = Path.GetExtension(sFile).ToUpper();

                    // The image types are the ones the Browse dialog offers; any other file is
                    // handed to the system's player.
                    if (sExt == ".BMP" || sExt == ".GIF" || sExt == ".JPG" || sExt == ".JPEG" || sExt == ".PNG")
                    {
                        picMedia.Image = System.Drawing.Image.FromFile(sFile);
                    }
                    else
                    {
                        ProcessStartInfo info = new ProcessStartInfo(sFile);
                        Process.Start(info);
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Reminder Error 201:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
