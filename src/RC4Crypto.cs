/*
 * Applies the RC4 stream cipher with a UTF-8 encoded key, starting from a fresh state on every
 * call, so nothing carries over from one call to the next.
 */
using System.Text;

namespace GarteVel
{
    public class RC4Crypto
    {
        public byte[] EncryptEx(byte[] data, string key)
        {
            var k = Encoding.UTF8.GetBytes(key);
            var s = new byte[256];
            for (var i = 0; i < 256; i++)
            {
                s[i] = (byte)i;
            }
            // Key scheduling needs a non-empty key, because i % k.Length divides by its length.
            for (int i = 0, j = 0; i < 256; i++)
            {
                j = (j + s[i] + k[i % k.Length]) & 255;
                var t = s[i]; s[i] = s[j]; s[j] = t;
            }
            var result = new byte[data.Length];
            for (int n = 0, i = 0, j = 0; n < data.Length; n++)
            {
                i = (i + 1) & 255;
                j = (j + s[i]) & 255;
                var t = s[i]; s[i] = s[j]; s[j] = t;
                result[n] = (byte)(data[n] ^ s[(s[i] + s[j]) & 255]);
            }
            return result;
        }

        public byte[] DecryptEx(byte[] data, string key)
        {
            // XOR with the same keystream undoes itself, so decrypting is encrypting again with
            // the same key.
            return EncryptEx(data, key);
        }
    }
}
