/*
 * Exercises root password changes against a local MySQL server, which the constructor resets to
 * password Root1 through the mysql-service stub. Opens reports whether a new unpooled connection
 * can log in with a given password. Each test checks the dialog's messages and then tries to log
 * in with the old and the new password.
 */
using System;
using System.Collections.Generic;
using GarteVel;
using MySql.Data.MySqlClient;
using Xunit;

// The two root password changes, against the MySQL stand-in (stubs/mysql-service), which each test prepares anew.
public class MySqlTests : IDisposable
{
    public MySqlTests()
    {
        Dialog.ClearRegistry();
        Dialog.Stub("mysql-service", "init Root1");
    }

    public void Dispose() { Dialog.ClearRegistry(); }

    static bool Opens(string password)
    {
        try
        {
            // pooling=false makes every call a real login, so a pooled connection opened under the
            // old password cannot make a changed one look valid.
            using (var con = new MySqlConnection("server=localhost;pooling=false;user id=root;password=" + password)) con.Open();
            return true;
        }
        catch (MySqlException) { return false; }
    }

    [Fact]
    public void ChangesRootPasswordWithOldOne()
    {
        // The saved password fills the old box, so Change passes null to leave it there.
        Dialog.SavePassword("root", "Root1");
        var d = new Dialog("root", false, "Yes");
        d.Change(null, "New123", "New123");
        Assert.Equal("成功|修改成功", d.WaitMessages(2)[1]);
        Assert.True(d.Form.IsDisposed);
        Assert.True(Opens("New123"));
        Assert.False(Opens("Root1"));
        // After a successful change, mysqlRoot under the panel key reads off.
        Assert.Equal("off", new Function().getRegKey(MyGlobal.regPath, "mysqlRoot"));
        // A new dialog shows New123, so the new password was also saved in encrypted form.
        var again = new Dialog();
        Assert.Equal("New123", again.Get<System.Windows.Forms.TextBox>("textBox1").Text);
        again.Close();
    }

    [Theory]
    [InlineData(false, "失败|(root)管理员密码错误!")]
    [InlineData(true, "失败|连接MySQL失败,服务没启动或没有安装!")]
    public void WrongOldPasswordOrNoServerFails(bool stopped, string message)
    {
        // With the server stopped, the same wrong password fails at the connection instead.
        if (stopped) Dialog.Stub("mysql-service", "stop");
        var d = new Dialog("root", false, "Yes");
        d.Change("Wrong1", "New123", "New123");
        Assert.Equal(message, d.WaitMessages(2)[1]);
        Assert.True(d.Form.Enabled);
        d.Close();
    }

    [Theory]
    [InlineData("stubs/mysql")]
    [InlineData("tests/slow")] // a server that starts after more than a second
    public void ForcedResetSetsPasswordWithoutOldOne(string mysqlPath)
    {
        var d = new Dialog("root", false, "Yes");
        // Setting mysqlPath after the dialog opened relies on the forced reset reading it at click
        // time.
        MyGlobal.mysqlPath = Dialog.Stubs + "/../" + mysqlPath;
        d.Do(() => d.Get<System.Windows.Forms.CheckBox>("checkBox1").Checked = true);
        d.Change(null, "Forced1", "Forced1");
        Assert.Equal("成功|修改成功", d.WaitMessages(2)[1]);
        Assert.True(Opens("Forced1"));
        Assert.False(Opens("Root1"));
    }

    [Fact]
    public void ForcedResetWithoutMysqldFailsAndKeepsPassword()
    {
        var d = new Dialog("root", false, "Yes");
        MyGlobal.mysqlPath = Dialog.Stubs + "/missing";
        d.Do(() => d.Get<System.Windows.Forms.CheckBox>("checkBox1").Checked = true);
        d.Change(null, "Forced1", "Forced1");
        // Without mysqld three messages come: the confirmation, the missing-file error, then the
        // failure. Restarting the server shows that Root1 still logs in.
        List<string> messages = d.WaitMessages(3);
        Assert.StartsWith("错误!|文件不存在:", messages[1]);
        Assert.Equal("失败|修改失败", messages[2]);
        Dialog.Stub("mysql-service", "start");
        Assert.True(Opens("Root1"));
        d.Close();
    }
}
