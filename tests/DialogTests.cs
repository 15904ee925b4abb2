/*
 * Checks what the password dialog does without a database server: its first state, the
 * show-password, forget-password and close buttons, and input that is refused or declined. The
 * constructor and Dispose both clear the registry keys, so a test sees a saved password only if it
 * saves one itself. Each test drives the form through Dialog, which answers the message boxes.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using GarteVel;
using Microsoft.Win32;
using Xunit;

// The dialog's own jobs, without a MySQL server.
public class DialogTests : IDisposable
{
    public DialogTests() { Dialog.ClearRegistry(); }

    public void Dispose() { Dialog.ClearRegistry(); }

    [Fact]
    public void OpensWithSavedPasswordDefaultSqlServerTitleOrFirstSetup()
    {
        // With no saved password, the old-password box starts with a fixed text rather than empty.
        var none = new Dialog();
        Assert.Equal("bt.cn", none.Get<TextBox>("textBox1").Text);
        none.Close();

        Dialog.SavePassword("root", "Saved1");
        // A password saved under the user's name comes back decrypted into the old box, masked.
        var saved = new Dialog();
        Assert.Equal("Saved1", saved.Get<TextBox>("textBox1").Text);
        Assert.True(saved.Get<TextBox>("textBox1").UseSystemPasswordChar);
        saved.Close();

        var sa = new Dialog("sa");
        Assert.Equal("修改SqlServer管理密码", sa.Get<Label>("label1").Text);
        sa.Close();

        // isCommon locks the dialog into a forced reset: the old box is read-only and unmasked,
        // forget is ticked and disabled, and the button text changes.
        var common = new Dialog("root", true);
        var old = common.Get<TextBox>("textBox1");
        Assert.Equal("bt.cn", old.Text);
        Assert.True(old.ReadOnly);
        Assert.False(old.UseSystemPasswordChar);
        Assert.True(common.Get<CheckBox>("checkBox1").Checked);
        Assert.False(common.Get<CheckBox>("checkBox1").Enabled);
        Assert.Equal("确定", common.Get<Button>("button5").Text);
        common.Close();
    }

    [Fact]
    public void DisplayButtonShowsAndHidesOldPassword()
    {
        var d = new Dialog();
        // NotSame compares objects, so it shows only that the image was replaced, not which
        // picture is shown.
        var image = d.Get<Button>("display").BackgroundImage;
        d.Click("display");
        Assert.False(d.Get<TextBox>("textBox1").UseSystemPasswordChar);
        Assert.NotSame(image, d.Get<Button>("display").BackgroundImage);
        d.Click("display");
        Assert.True(d.Get<TextBox>("textBox1").UseSystemPasswordChar);
        d.Close();
    }

    [Fact]
    public void ForgetPasswordDisablesOldAndUntickingBringsSavedBack()
    {
        Dialog.SavePassword("root", "Saved1");
        var d = new Dialog();
        // Ticking forget disables the old box and fills it with a notice; unticking brings back
        // the saved value.
        d.Do(() => d.Get<CheckBox>("checkBox1").Checked = true);
        Assert.False(d.Get<TextBox>("textBox1").Enabled);
        Assert.Equal("尝试强行修改", d.Get<TextBox>("textBox1").Text);
        d.Do(() => d.Get<CheckBox>("checkBox1").Checked = false);
        Assert.True(d.Get<TextBox>("textBox1").Enabled);
        Assert.Equal("Saved1", d.Get<TextBox>("textBox1").Text);
        d.Close();
    }

    [Theory]
    [InlineData("old1", "ab", "ab", "错误|密码长度不能小于3位")]
    [InlineData("old1", "abc1", "abc2", "错误|两次输入的密码不一致，请重新输入")]
    [InlineData("old1", "old1", "old1", "错误|请输入区别于原密码的字符!")]
    [InlineData("", "abc1", "abc1", "错误|原密码不能为空，若您忘了原密码，请勾选[忘记密码]!")]
    [InlineData("old1", "abc1", "abc1", "警告|修改root密码，可能影响您的应用正常连接，确定吗？")]
    public void RuleBrokenOrConfirmationDeclinedChangesNothing(string old, string password, string again, string message)
    {
        // The one queued No declines the warning in the last case; the other cases stop at a rule
        // before any Yes/No box opens, so it goes unused. Change returns only after the click
        // handler ends, and the handler waits on its modal box, so Messages is complete without
        // WaitMessages.
        var d = new Dialog("root", false, "No");
        d.Change(old, password, again);
        Assert.Equal(new[] { message }, d.Messages);
        Assert.True(d.Form.Enabled);
        // A missing Soft key shows that no password was saved.
        Assert.Null(Registry.LocalMachine.OpenSubKey(Dialog.SavedKey));
        d.Close();
    }

    [Fact]
    public void SqlServerChangeWithoutServiceSaysSoAndStaysUsable()
    {
        // Yes accepts the warning; with no SQL Server service a second message follows, and its
        // title is empty.
        var d = new Dialog("sa", false, "Yes");
        d.Change("old1", "abc1", "abc1");
        var messages = d.WaitMessages(2);
        Assert.Equal(2, messages.Count);
        Assert.Equal("|数据库服务没有启动!", messages[1]);
        Assert.True(d.Form.Enabled);
        Assert.Null(Registry.LocalMachine.OpenSubKey(Dialog.SavedKey));
        d.Close();
    }

    [Fact]
    public void CancelAndCloseButtonsCloseAndHoverSwapsImage()
    {
        var d = new Dialog();
        // Clicking button3 closes the form, and it is disposed by the time Invoke returns.
        d.Click("button3");
        Assert.True(d.Form.IsDisposed);

        d = new Dialog();
        var close = d.Get<Button>("button1");
        var image = close.BackgroundImage;
        // OnMouseEnter is protected, so reflection calls it to simulate a hover without a mouse.
        var hover = typeof(Control).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance);
        d.Do(() => hover.Invoke(close, new object[] { EventArgs.Empty }));
        Assert.NotSame(image, close.BackgroundImage);
        d.Click("button1");
        Assert.True(d.Form.IsDisposed);
    }
}
