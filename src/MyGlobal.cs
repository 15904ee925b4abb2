/*
 * Holds program-wide settings as public static fields that any code can read or overwrite: install
 * and registry locations, server and node addresses, version and path slots that start as null,
 * install-choice flags that start false, a color palette, and two small integer holders for
 * message-box choices. Nothing here locks these fields, so a reader sees whatever was last
 * written.
 */
using System.Drawing;

//全局变量定义

namespace GarteVel
{
    public static class MyGlobal
    {
        #region 配置
        public static string systemBit = null;
        public static string setupPath = @"E:\PATH";
        public static string regPath = null;

        //服务器地址
        public static string serverUrl = @"http://203.0.113.10:5880";

        //版本
        public static string phpVersion = null;
        public static string phpPath = null;
        public static string oldphpVersion = null;
        public static string mysqlVersion = null;
        public static string mysqlPath = null;
        public static string mssqlVersion = null;
        public static string mssqlPath = null;
        public static string ftpVersion = null;
        public static string ftpPath = null;
        /// <summary>
        /// Unlike the other version slots this is an array, and it starts null, so check it before
        /// indexing or looping over it.
        /// </summary>
        public static string[] netVersion = null;
        public static string prineliaVersion = null;
        public static string prineliaPath = null;
        public static string extPath = null;
        #endregion

        //颜色板
        public static Color FormColor = Color.FromArgb(18, 146, 231);
        /// <summary>
        /// The three-argument FromArgb gives a fully opaque color from red, green and blue.
        /// </summary>
        public static Color BtnColor = Color.FromArgb(27, 154, 238);
        public static Color BtnTextColor = Color.White;

        public static bool CloseDownload = false;


        //是否自动安装
        public static bool isAutoSetup = false;

        //小安装
        public static bool isSetup = false;

        /// <summary>
        /// Each install flag starts false, so only the parts later set to true are selected.
        /// </summary>
        public static bool setupPHP = false;
        public static bool setupMySQL = false;
        public static bool setupSqlServer = false;
        public static bool setupFTP = false;
        public static bool setupPrineLia = false;

        public static bool displayDefaultRoot = false;

        public static string hkNode = "http://203.0.113.20:6789";
        public static string gdNode = "http://203.0.113.10:5880";
        public static string hbNode = "";
        public static string mgNode = "";

        public static string softName = "宝塔";


        public static string auth = "Prinelia";

    }

    /// <summary>
    /// These are writable static ints, not constants, so an assignment anywhere changes what YesNo
    /// and OK mean for every caller.
    /// </summary>
    public static class messageButtons
    {
        public static int YesNo = 1;
        public static int OK = 0;
    }
    public static class messageResult
    {
        /// <summary>
        /// One shared slot for the latest answer; it reads 0 until something writes it.
        /// </summary>
        public static int result = 0;
    }
}
