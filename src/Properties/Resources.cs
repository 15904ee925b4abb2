/*
 * Loads images and raw bytes from resources embedded in the assembly. Each image property builds a
 * new Bitmap from "GarteVel.Properties.<name>.png" on every access, so two reads give two distinct
 * objects. MySql_Data instead reads the resource named exactly MySql_Data and copies it into a
 * fresh byte array.
 */
using System.Drawing;
using System.IO;

namespace GarteVel.Properties
{
    internal static class Resources
    {
        static Stream Read(string name)
        {
            return typeof(Resources).Assembly.GetManifestResourceStream(name);
        }

        static Bitmap Image(string name)
        {
            return new Bitmap(Read("GarteVel.Properties." + name + ".png"));
        }

        internal static Bitmap colse { get { return Image(nameof(colse)); } }
        internal static Bitmap colse_action { get { return Image(nameof(colse_action)); } }
        internal static Bitmap 显示 { get { return Image(nameof(显示)); } }
        internal static Bitmap 不显示 { get { return Image(nameof(不显示)); } }

        internal static byte[] MySql_Data
        {
            get
            {
                var bytes = new MemoryStream();
                Read(nameof(MySql_Data)).CopyTo(bytes);
                return bytes.ToArray();
            }
        }
    }
}
