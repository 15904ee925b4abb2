/*
 * Shows a borderless dialog that changes the administrator password of a local MySQL server, or of
 * SQL Server when the user is "sa". The constructor fills the old-password box by reading an
 * encrypted value from the registry and decrypting it with RC4Crypto. button5_Click validates the
 * input and copies it into static fields. It then runs ReviseSqlServerPassword on the UI thread,
 * or starts ThreadPwd on a worker thread, which calls either RevisePassword (log in with the old
 * password) or ReviseRoot (restart mysqld without grant tables). The shared mysqlcon field must be
 * assigned before ExecSql runs, and ExecSql disposes it after each successful command.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace GarteVel
{
    public class SetMySQLPassword : Form
    {
        #region 窗体构造
        /// <summary>
        /// Written by button5_Click and read by ThreadPwd on the worker thread. Because the field
        /// is static, one value is shared by every instance of the form.
        /// </summary>
        static bool forceReset = false;
        static string oldPassword = "";
        static string newPassword = "";
        /// <summary>
        /// Static, so the show/hide state of textBox1 is shared across dialogs and is not reset
        /// when a new form is built.
        /// </summary>
        static bool fDisplay = false;
        /// <summary>
        /// Set by the constructor. A value of "sa" selects the SQL Server path, and the value is
        /// also the registry value name reread in checkBox1_CheckedChanged.
        /// </summary>
        static string suser = "";
        Function tools = new Function();
        /// <summary>
        /// Key holding the encrypted passwords, one value per user name. MyGlobal.systemBit "x64"
        /// selects the Wow6432Node path.
        /// </summary>
        string regPath = MyGlobal.systemBit == "x64" ? @"SOFTWARE\Wow6432Node\YunClient\Soft" : @"SOFTWARE\YunClient\Soft";
        /// <summary>
        /// Connection used by ExecSql. ThreadPwd builds it with the old password; ReviseRoot builds
        /// it with no password.
        /// </summary>
        MySqlConnection mysqlcon;
        public SetMySQLPassword(string user = "root", bool isCommon = false)
        {
            InitializeComponent();
            suser = user;
            if (suser == "sa")
            {
                label1.Text = "修改SqlServer管理密码";
            }
            try
            {
                textBox1.UseSystemPasswordChar = true;
                textBox1.Enabled = true;
                // Any failure here falls to the catch, which fills a fixed default text: a missing
                // value, a value that is not byte[], or a decrypt error.
                var savepwd = (byte[])tools.getRegKey(regPath, user);
                var pwd = Encoding.Default.GetString(new RC4Crypto().DecryptEx(savepwd, "zunpwd"));
                textBox1.Text = pwd;
            }
            catch
            {
                textBox1.Text = "bt.cn";
            }

            if (isCommon)
            {
                textBox1.UseSystemPasswordChar = false;
                textBox1.Enabled = false;
                checkBox1.Enabled = false;
                checkBox1.Checked = true;
                textBox1.Text = "bt.cn";
                label1.Text = "请设置管理员(" + user + ")密码";
                label2.Text = "默认密码";
                // Moves the label 12 pixels left so that the four-character caption ends where the
                // three-character one did.
                label2.Location = new Point(label2.Location.X - 12, label2.Location.Y);
                button5.Text = "确定";
                textBox1.Enabled = true;
                textBox1.ReadOnly = true;
            }
        }

        /// <summary>
        /// Requires a running process named sqlservr. Only a result of "-1" from ExecSqlServer
        /// counts as success; any other text, including an exception message, is shown as the
        /// failure reason.
        /// </summary>
        public void ReviseSqlServerPassword(string NewPassword)
        {
            if (Process.GetProcessesByName("sqlservr").Length < 1)
            {
                MessageBox.Show("数据库服务没有启动!");
                return;
            }

            // Single quotes are doubled, so abc'd becomes 'abc''d'. NULL is passed in place of the
            // old password.
            var Sql = "EXEC sp_password NULL, '" + (NewPassword ?? "").Replace("'", "''") + "', 'sa'";
            var s = ExecSqlServer(Sql);
            if (s == "-1")
            {
                // Saves the static newPassword, encrypted, under value name "sa".
                tools.setRegKey(regPath, "sa", new RC4Crypto().EncryptEx(Encoding.Default.GetBytes(newPassword), "zunpwd"));
                Close();
            }
            else
            {
                Function.messageShow(s, "失败", messageButtons.OK, Function.FormIcon.error);
            }
        }

        /// <summary>
        /// Returns ExecuteNonQuery's count as text, or the exception message. The server is
        /// MachineName\first entry of InstalledInstances; if reading that fails (missing key, empty
        /// array), it falls back to "localhost". Windows authentication is used, with a 90-second
        /// connect timeout.
        /// </summary>
        public string ExecSqlServer(string Sql)
        {
            var result = "";
            string dataSource;
            var rk = MyGlobal.systemBit == "x64" ? @"SOFTWARE\Wow6432Node\Microsoft\Microsoft SQL Server" : @"SOFTWARE\Microsoft\Microsoft SQL Server";
            try
            {
                var arr = (string[])new Function().getRegKey(rk, "InstalledInstances");
                dataSource = Environment.MachineName + @"\" + arr[0];
            }
            catch
            {
                dataSource = "localhost";
            }

            var conn = new SqlConnection();
            try
            {
                conn.ConnectionString = @"Server=" + dataSource + ";Trusted_Connection=Yes;Connect Timeout=90";
                conn.Open();
                var command = new SqlCommand(Sql, conn);
                command.Connection = conn;
                command.CommandType = CommandType.Text;
                command.CommandText = Sql;

                result = command.ExecuteNonQuery().ToString();

                conn.Close();
                command.Dispose();
            }
            catch (Exception err)
            {
                conn.Close();
                result = err.Message;
            }

            return result;
        }
        #endregion

        #region 窗体拖动
        private const int WM_NCHITTEST = 0x0084;
        private const int HTCLIENT = 0x0001;
        private const int HTCAPTION = 0x0002;
        /// <summary>
        /// When the default hit test reports the client area, this reports the caption instead, so
        /// the borderless form can be dragged from its own surface.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            base.WndProc(ref message);
            if (message.Msg == WM_NCHITTEST)
                if ((int)message.Result == HTCLIENT)
                    message.Result = (IntPtr)HTCAPTION;
        }
        #endregion

        private void button3_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// button1 is the title-bar close button; its image swaps on hover.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Checked means forced reset: textBox1 shows a fixed placeholder and is disabled.
        /// Unchecked rereads the saved password for suser, or blanks the box if that fails.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                textBox1.UseSystemPasswordChar = false;
                textBox1.Enabled = false;
                textBox1.Text = "尝试强行修改";
            }
            else
            {
                try
                {
                    textBox1.UseSystemPasswordChar = true;
                    textBox1.Enabled = true;
                    var savepwd = (byte[])tools.getRegKey(regPath, suser);
                    var pwd = Encoding.Default.GetString(new RC4Crypto().DecryptEx(savepwd, "zunpwd"));
                    textBox1.Text = pwd;
                }
                catch { textBox1.Text = ""; }
            }
        }

        /// <summary>
        /// MySQL5.7 stores the hash in authentication_string, while other versions use the password
        /// column. Only rows for User='root' are changed. FLUSH PRIVILEGES makes the server reload
        /// the edited table, and its own result is ignored.
        /// </summary>
        public string RevisePassword(string NewPassword)
        {
            string Sql;
            if (MyGlobal.mysqlVersion != "MySQL5.7")
            {
                Sql = "UPDATE mysql.user set password=PASSWORD('" + MySqlHelper.EscapeString(NewPassword ?? "") + "') WHERE User='root'";
            }
            else
            {
                Sql = "UPDATE mysql.user set authentication_string=PASSWORD('" + MySqlHelper.EscapeString(NewPassword ?? "") +
                      "') WHERE User='root'"; //5.7
            }

            var errmsg = ExecSql(Sql);
            Sql = "FLUSH PRIVILEGES";
            ExecSql(Sql);
            // Row counts such as "1", "0" or "-1" are shorter than 3 characters, while error
            // messages are longer, so a count of 0 also reports success.
            if (errmsg.Length < 3)
            {
                return "修改成功";
            } 
            return errmsg;
        }

        /// <summary>
        /// Stops both services and kills mysqld, then starts mysqld.exe from mysqlPath\bin with
        /// --skip-grant-tables so root can log in without a password. It rewrites the password,
        /// kills that instance and starts the services again.
        /// </summary>
        private string ReviseRoot(string NewPassword)
        {
            var myDir = MyGlobal.mysqlPath + @"\bin";
            try
            {
                tools.ExecCmd("sc stop MySQL", true);
                tools.ExecCmd("sc stop MySQLa", true);
            }
            catch
            {
            }

            tools.Kill("mysqld");
            Thread.Sleep(500);
            string l_file = myDir + @"\mysqld.exe";
            if (!File.Exists(l_file))
            {
                Function.messageShow("文件不存在:" + l_file, "错误!", messageButtons.OK, Function.FormIcon.error);
                // ThreadPwd passes this text through ErrorReturn unchanged and shows it.
                return "修改失败";
            }

            var t1 = new Thread(mysqldThread);
            t1.Start();
            Thread.Sleep(1000);

            var result = "";

            mysqlcon = new MySqlConnection("server=localhost;user id=root");
            // A SELECT through ExecuteNonQuery yields "-1" once the server accepts connections.
            // The loop stops at the first success or after 30 one-second waits, then continues
            // either way.
            for (var i = 0; i < 30 && ExecSql("SELECT 1") != "-1"; i++)
            {
                Thread.Sleep(1000);
            }

            string Sql;
            if (MyGlobal.mysqlVersion != "MySQL5.7")
            {
                Sql = "UPDATE mysql.user set password=PASSWORD('" + MySqlHelper.EscapeString(NewPassword ?? "") + "') WHERE User='root'";
            }
            else
            {
                Sql = "UPDATE mysql.user set authentication_string=PASSWORD('" + MySqlHelper.EscapeString(NewPassword ?? "") +
                      "') WHERE User='root'"; //5.7
            }

            result = ExecSql(Sql);
            Sql = "FLUSH PRIVILEGES";
            Thread.Sleep(200);
            ExecSql(Sql);

            try
            {
                // Ends the grant-less instance so the services can start with normal
                // authentication.
                tools.Kill("mysqld");
            }
            catch
            {
            }

            Thread.Sleep(500);

            try
            {
                tools.ExecCmd("sc start MySQL", true);
                tools.ExecCmd("sc start MySQLa", true);
            }
            catch
            {
            }

            Thread.Sleep(500);

            if (result.Length < 3)
            {
                return "修改成功";
            }

            return result;
        }

        private void mysqldThread()
        {
            var myDir = MyGlobal.mysqlPath + @"\bin";
            tools.ExecCmd(myDir + @"\mysqld.exe --skip-grant-tables", true);
        }


        /// <summary>
        /// Returns an unopened connection to localhost as root with the given password.
        /// </summary>
        MySqlConnection getmysqlcon(string RootPassword)
        {
            return new MySqlConnection("server=localhost;user id=root;password=" + RootPassword);
        }

        /// <summary>
        /// On success the connection is closed and disposed. On failure it is closed and the
        /// message is mapped through ErrorReturn.
        /// </summary>
        string ExecSql(string Sql)
        {
            string result;
            try
            {
                mysqlcon.Open();
                var mysqlcom = new MySqlCommand(Sql, mysqlcon);
                result = mysqlcom.ExecuteNonQuery().ToString();
                mysqlcom.Dispose();
                mysqlcon.Close();
                mysqlcon.Dispose();
            }
            catch (Exception Error)
            {
                mysqlcon.Close();
                result = ErrorReturn(Error.Message);
            }

            return result;
        }

        /// <summary>
        /// Maps known MySQL error fragments to localized text. A fragment counts only if it appears
        /// after the first character (IndexOf &gt; 0). For example, "... (using password: YES)"
        /// becomes the wrong-root-password message, and unmatched text is returned as is.
        /// </summary>
        string ErrorReturn(string ErrorMessage)
        {
            if (ErrorMessage.IndexOf("database exists") > 0)
            {
                ErrorMessage = "添加失败,已存在同名数据库!";
            }
            else if (ErrorMessage.IndexOf("database doesn't exist") > 0)
            {
                ErrorMessage = "删除失败,找不到指定数据库!";
            }
            else if (ErrorMessage.IndexOf("using password: NO") > 0)
            {
                ErrorMessage = "(root)管理员密码错误!";
            }
            else if (ErrorMessage.IndexOf("using password: YES") > 0)
            {
                ErrorMessage = "(root)管理员密码错误!";
            }
            else if (ErrorMessage.IndexOf("MySQL hosts.") > 0)
            {
                ErrorMessage = "连接MySQL失败,服务没启动或没有安装!";
            }

            return ErrorMessage;
        }

        private void button1_MouseEnter(object sender, EventArgs e)
        {
            button1.BackgroundImage = Properties.Resources.colse_action;
        }

        private void button1_MouseLeave(object sender, EventArgs e)
        {
            button1.BackgroundImage = Properties.Resources.colse;
        }

        private void SetMySQLPassword_Paint(object sender, PaintEventArgs e)
        {
            var g = e.Graphics;
            var p = new Pen(Color.FromArgb(69, 74, 77), 1f);
            // Width - 1 and Height - 1 keep the right and bottom edges of the 1-pixel border
            // inside the form.
            g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            p.Dispose();
        }

        /// <summary>
        /// Checks run in this order: new password at least 3 characters, confirmation equal,
        /// different from textBox1, and a non-empty old password unless forced. A messageShow
        /// answer of -1 cancels. MySql.Data.dll is written from resources next to the executable
        /// before any MySQL work starts.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (textBox2.Text.Length < 3)
            {
                Function.messageShow("密码长度不能小于3位","错误", messageButtons.OK, Function.FormIcon.error);
                return;
            }

            if (textBox2.Text != textBox3.Text)
            {
                Function.messageShow("两次输入的密码不一致，请重新输入","错误", messageButtons.OK, Function.FormIcon.error);
                return;
            }

            if (textBox2.Text == textBox1.Text)
            {
                Function.messageShow("请输入区别于原密码的字符!","错误", messageButtons.OK, Function.FormIcon.error);
                return;
            }

            if (checkBox1.Checked == false)
            {
                if (textBox1.Text == "")
                {
                    textBox1.Focus();
                    Function.messageShow("原密码不能为空，若您忘了原密码，请勾选[忘记密码]!","错误", messageButtons.OK, Function.FormIcon.error);
                    return;
                }
            }

            var question = checkBox1.Checked ? "强制修改root密码，需要重启MySQL，确定吗？" : "修改root密码，可能影响您的应用正常连接，确定吗？";
            var answer = Function.messageShow(question, "警告", messageButtons.YesNo, Function.FormIcon.warning);
            if (answer == -1)
            {
                return;
            }

            var fPath = AppDomain.CurrentDomain.BaseDirectory + @"\MySql.Data.dll";
            if (!File.Exists(fPath))
            {
                File.WriteAllBytes(fPath, Properties.Resources.MySql_Data);
            }

            forceReset = checkBox1.Checked;
            oldPassword = textBox1.Text;
            newPassword = textBox2.Text;
            if (suser == "sa")
            {
                ReviseSqlServerPassword(newPassword);
            }
            else
            {
                Function.loadingShow();
                var t = new Thread(ThreadPwd);
                t.Start();
                // The form stays disabled until ThreadPwd re-enables it through Invoke.
                Enabled = false;
            }
        }

        /// <summary>
        /// Inside this class, this parameterless delegate hides System.Action and is used for the
        /// Invoke calls below.
        /// </summary>
        public delegate void Action();

        /// <summary>
        /// Runs on the worker thread, so loadingClose and the form's Enabled, Visible and Close
        /// changes go through Invoke.
        /// </summary>
        private void ThreadPwd()
        {
            string err;

            Thread.Sleep(100);
            Application.DoEvents();


            if (forceReset)
            {
                err = ReviseRoot(newPassword);
            }
            else
            {
                mysqlcon = getmysqlcon(oldPassword);
                err = RevisePassword(newPassword);
            }

            Invoke(new Action(() => { Function.loadingClose(); }));
            Thread.Sleep(100);
            Application.DoEvents();


            if (err == "修改成功")
            {
                // Always stored under value name "root", whatever suser is. It also sets mysqlRoot
                // to "off" and clears displayDefaultRoot.
                tools.setRegKey(regPath, "root", new RC4Crypto().EncryptEx(Encoding.Default.GetBytes(newPassword), "zunpwd"));
                tools.setRegKey(MyGlobal.regPath, "mysqlRoot", "off");
                MyGlobal.displayDefaultRoot = false;
                Function.messageShow(err, "成功", messageButtons.OK, Function.FormIcon.success);
                Invoke(new Action(() => { Enabled = true; Close(); })); // Mono drops Close() on a disabled form
            }
            else
            {
                Invoke(new Action(() => { Enabled = true;Visible = true; }));
                // err may already be mapped text; localized text contains none of the fragments,
                // so a second ErrorReturn leaves it unchanged.
                Function.messageShow(ErrorReturn(err), "失败", messageButtons.OK, Function.FormIcon.error);
            }
        }
        
        /// <summary>
        /// Toggles masking on textBox1 only, and swaps the icon to match.
        /// </summary>
        private void display_Click(object sender, EventArgs e)
        {
            if (!fDisplay)
            {
                display.BackgroundImage = Properties.Resources.不显示;
                textBox1.UseSystemPasswordChar = false;
                fDisplay = true;
            }
            else
            {
                display.BackgroundImage = Properties.Resources.显示;
                textBox1.UseSystemPasswordChar = true;
                fDisplay = false;
            }
        }

        #region 窗体设计
        private IContainer components = null;
        private Button button1;
        private Panel panel1;
        private Label label1;
        private Label label4;
        private TextBox textBox3;
        private Label label3;
        private TextBox textBox2;
        private Label label2;
        private TextBox textBox1;
        private Button button3;
        private Button button5;
        private CheckBox checkBox1;
        private Button display;

        /// <summary>
        /// components is only disposed when it is non-null; base.Dispose handles the form's child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form is 259x195 and panel1 sits at (1,26) with size 257x168. That leaves a green
        /// 26-pixel title strip for label1 and button1, plus a 1-pixel edge where the Paint handler
        /// draws the border.
        /// </summary>
        private void InitializeComponent()
        {
            button1 = new Button();
            panel1 = new Panel();
            display = new Button();
            checkBox1 = new CheckBox();
            button3 = new Button();
            button5 = new Button();
            label4 = new Label();
            textBox3 = new TextBox();
            label3 = new Label();
            textBox2 = new TextBox();
            label2 = new Label();
            textBox1 = new TextBox();
            label1 = new Label();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // button1
            // 
            button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button1.BackgroundImage = Properties.Resources.colse;
            button1.FlatAppearance.BorderColor = Color.FromArgb(18, 146, 231);
            button1.FlatAppearance.BorderSize = 0;
            button1.FlatStyle = FlatStyle.Flat;
            button1.Location = new Point(228, 1);
            button1.Name = "button1";
            button1.Size = new Size(30, 20);
            button1.TabIndex = 17;
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            button1.MouseEnter += new EventHandler(button1_MouseEnter);
            button1.MouseLeave += new EventHandler(button1_MouseLeave);
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BackColor = Color.WhiteSmoke;
            panel1.Controls.Add(display);
            panel1.Controls.Add(checkBox1);
            panel1.Controls.Add(button3);
            panel1.Controls.Add(button5);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(textBox3);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(textBox2);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(textBox1);
            panel1.Location = new Point(1, 26);
            panel1.Name = "panel1";
            panel1.Size = new Size(257, 168);
            panel1.TabIndex = 19;
            // 
            // display
            // 
            display.BackColor = Color.White;
            display.BackgroundImage = Properties.Resources.显示;
            display.FlatAppearance.BorderSize = 0;
            display.FlatStyle = FlatStyle.Flat;
            display.Location = new Point(216, 20);
            display.Name = "display";
            display.Size = new Size(20, 18);
            display.TabIndex = 9;
            display.UseVisualStyleBackColor = false;
            display.Click += new EventHandler(display_Click);
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Location = new Point(86, 47);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(72, 16);
            checkBox1.TabIndex = 8;
            checkBox1.Text = "忘记密码";
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.CheckedChanged += new EventHandler(checkBox1_CheckedChanged);
            // 
            // button3
            // 
            button3.BackColor = Color.Silver;
            button3.FlatStyle = FlatStyle.Flat;
            button3.Font = new Font("宋体", 9f);
            button3.ForeColor = Color.White;
            button3.Location = new Point(108, 131);
            button3.Margin = new Padding(0);
            button3.Name = "button3";
            button3.Size = new Size(60, 27);
            button3.TabIndex = 7;
            button3.Text = "取消";
            button3.UseVisualStyleBackColor = false;
            button3.Click += new EventHandler(button3_Click);
            // 
            // button5
            // 
            button5.BackColor = Color.FromArgb(32, 165, 58);
            button5.FlatStyle = FlatStyle.Flat;
            button5.Font = new Font("宋体", 9f);
            button5.ForeColor = Color.White;
            button5.Location = new Point(180, 131);
            button5.Margin = new Padding(0);
            button5.Name = "button5";
            button5.Size = new Size(60, 27);
            button5.TabIndex = 6;
            button5.Text = "修改";
            button5.UseVisualStyleBackColor = false;
            button5.Click += new EventHandler(button5_Click);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(14, 101);
            label4.Name = "label4";
            label4.Size = new Size(65, 12);
            label4.TabIndex = 5;
            label4.Text = "重复新密码";
            // 
            // textBox3
            // 
            textBox3.Location = new Point(86, 98);
            textBox3.Name = "textBox3";
            textBox3.Size = new Size(154, 21);
            textBox3.TabIndex = 4;
            textBox3.UseSystemPasswordChar = true;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(38, 75);
            label3.Name = "label3";
            label3.Size = new Size(41, 12);
            label3.TabIndex = 3;
            label3.Text = "新密码";
            // 
            // textBox2
            // 
            textBox2.Location = new Point(86, 72);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(154, 21);
            textBox2.TabIndex = 2;
            textBox2.UseSystemPasswordChar = true;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(38, 22);
            label2.Name = "label2";
            label2.Size = new Size(41, 12);
            label2.TabIndex = 1;
            label2.Text = "原密码";
            // 
            // textBox1
            // 
            textBox1.Location = new Point(86, 19);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(154, 21);
            textBox1.TabIndex = 0;
            textBox1.UseSystemPasswordChar = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = Color.White;
            label1.Location = new Point(2, 7);
            label1.Name = "label1";
            label1.Size = new Size(107, 12);
            label1.TabIndex = 20;
            label1.Text = "修改MySQL管理密码";
            // 
            // SetMySQLPassword
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(32, 165, 58);
            ClientSize = new Size(259, 195);
            Controls.Add(label1);
            Controls.Add(panel1);
            Controls.Add(button1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "SetMySQLPassword";
            StartPosition = FormStartPosition.CenterParent;
            Text = "修改MySQL管理密码";
            Paint += new PaintEventHandler(SetMySQLPassword_Paint);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
