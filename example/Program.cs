using System.Windows.Forms;
using GarteVel;

// Does the panel's part: sets the globals the dialog reads and shows it.
// Usage: Example.exe [root|sa] [isCommon: true|false] [MySQL folder]
static class Program
{
    static void Main(string[] args)
    {
        MyGlobal.mysqlPath = args.Length > 2 ? args[2] : @"C:\MySQL";
        MyGlobal.mysqlVersion = "MySQL5.5";
        MyGlobal.regPath = @"SOFTWARE\YunClient\Panel";
        Application.Run(new SetMySQLPassword(args.Length > 0 ? args[0] : "root", args.Length > 1 && bool.Parse(args[1])));
    }
}
