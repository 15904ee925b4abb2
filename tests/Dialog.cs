using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GarteVel;
using Microsoft.Win32;

// The tests share the registry, MyGlobal and the MySQL stand-in, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Runs the dialog on its own UI thread as the panel would, and answers each message box that opens:
// OK boxes with OK, Yes/No boxes with the next of the given answers. Messages are kept as "title|text".
class Dialog
{
    public const string SavedKey = @"SOFTWARE\YunClient\Soft";
    const string PanelKey = @"SOFTWARE\YunClient\Panel";
    public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"../../../../stubs"));
    public SetMySQLPassword Form;
    public readonly List<string> Messages = new List<string>();
    readonly Queue<string> answers;

    public Dialog(string user = "root", bool isCommon = false, params string[] answers)
    {
        MyGlobal.mysqlPath = Stubs + "/mysql";
        MyGlobal.mysqlVersion = "MySQL5.5";
        MyGlobal.regPath = PanelKey;
        this.answers = new Queue<string>(answers);
        var shown = new ManualResetEvent(false);
        var ui = new Thread(() =>
        {
            Form = new SetMySQLPassword(user, isCommon);
            Form.Shown += (s, e) => shown.Set();
            Application.Run(Form);
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        shown.WaitOne(20000);
        new Thread(Answer) { IsBackground = true }.Start();
    }

    void Answer()
    {
        var seen = new HashSet<Form>();
        for (Thread.Sleep(50); !Form.IsDisposed; Thread.Sleep(50))
        {
            Form[] open;
            try { open = Application.OpenForms.Cast<Form>().ToArray(); } catch (InvalidOperationException) { continue; }
            foreach (var box in open.Where(f => f.GetType().Name == "MessageBoxForm" && seen.Add(f)))
            {
                var text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                var buttons = box.Controls.OfType<Button>().ToList();
                var answer = buttons.Exists(b => b.Text == "OK") ? "OK" : answers.Dequeue();
                var button = buttons.Find(b => b.Text == answer);
                lock (Messages) Messages.Add(box.Text + "|" + text);
                box.BeginInvoke(new Action(button.PerformClick));
            }
        }
    }

    public T Get<T>(string name) where T : Control => (T)Form.Controls.Find(name, true)[0];

    public void Do(Action act) => Form.Invoke(act);

    public void Click(string name) => Do(() => Get<Button>(name).PerformClick());

    // Fills the three password boxes (null leaves one as it is) and clicks 修改.
    public void Change(string old, string password, string again)
    {
        Do(() =>
        {
            if (old != null) Get<TextBox>("textBox1").Text = old;
            Get<TextBox>("textBox2").Text = password;
            Get<TextBox>("textBox3").Text = again;
        });
        Click("button5");
    }

    // Waits until the given number of messages have been answered, and the dialog has closed or is usable again.
    public List<string> WaitMessages(int count)
    {
        for (var i = 0; i < 600 && (Messages.Count < count || !(Form.IsDisposed || Form.Enabled)); i++) Thread.Sleep(100);
        Thread.Sleep(300);
        lock (Messages) return Messages.ToList();
    }

    public void Close()
    {
        if (!Form.IsDisposed) Do(Form.Close);
    }

    public static void SavePassword(string user, string password)
    {
        new Function().setRegKey(SavedKey, user, new RC4Crypto().EncryptEx(Encoding.Default.GetBytes(password), "zunpwd"));
    }

    public static void ClearRegistry()
    {
        Registry.LocalMachine.DeleteSubKeyTree(SavedKey, false);
        Registry.LocalMachine.DeleteSubKeyTree(PanelKey, false);
    }

    // Runs a stub, e.g. Stub("mysql-service", "init Root1").
    public static void Stub(string name, string args)
    {
        Process.Start(new ProcessStartInfo(Stubs + "/" + name, args) { UseShellExecute = false }).WaitForExit();
    }
}
