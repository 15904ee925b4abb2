/*
 * Wraps registry reads and writes under HKEY_LOCAL_MACHINE, running commands through cmd.exe,
 * killing processes by name, message boxes, and a borderless "please wait" form. The instance
 * methods keep no state of their own. messageShow stores its answer in messageResult.result as
 * well as returning it. loadingShow keeps one shared form in a static field that loadingClose
 * closes, so the two are called as a pair, show first.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace GarteVel
{
    public class Function
    {
        public enum FormIcon { error, warning, success }

        static Form loading;

        public object getRegKey(string path, string name)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(path))
            {
                // GetValue returns null when the name is absent under the key.
                return key.GetValue(name);
            }
        }

        public void setRegKey(string path, string name, object value)
        {
            // CreateSubKey opens the key or creates it along with any missing parents, so writing
            // needs no prior setup.
            using (var key = Registry.LocalMachine.CreateSubKey(path))
            {
                key.SetValue(name, value);
            }
        }

        public void ExecCmd(string cmd, bool wait)
        {
            // Mono splits Arguments as a shell does; doubled backslashes reach cmd.exe as single ones (and Windows reads \\ in a path as \).
            var p = Process.Start(new ProcessStartInfo("cmd.exe", "/c " + cmd.Replace(@"\", @"\\")) { UseShellExecute = false, CreateNoWindow = true });
            // With wait false the caller goes on at once and never learns when or how the command
            // ended.
            if (wait)
            {
                p.WaitForExit();
            }
        }

        public void Kill(string name)
        {
            foreach (var p in Process.GetProcessesByName(name))
            {
                p.Kill();
                // Waiting after each Kill means every matching process has exited by the time the
                // method returns.
                p.WaitForExit();
            }
        }

        public static int messageShow(string text, string title, int buttons, FormIcon icon)
        {
            var answer = MessageBox.Show(text, title, buttons == messageButtons.YesNo ? MessageBoxButtons.YesNo : MessageBoxButtons.OK,
                icon == FormIcon.error ? MessageBoxIcon.Error : icon == FormIcon.warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
            // Only No maps to -1; OK and Yes both give 1.
            messageResult.result = answer == DialogResult.No ? -1 : 1;
            return messageResult.result;
        }

        public static void loadingShow()
        {
            // Each call replaces the static reference, so loadingClose closes only the form opened
            // most recently.
            loading = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.CenterScreen, Size = new Size(160, 40), BackColor = MyGlobal.FormColor };
            loading.Controls.Add(new Label { Text = "正在处理,请稍候...", ForeColor = MyGlobal.BtnTextColor, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            loading.Show();
        }

        public static void loadingClose()
        {
            loading.Close();
        }
    }
}
