// Stand-in for the EIIS platform's cryptography: AES with a key and IV derived from the caller's key,
// so that the same text and key always give the same cipher text.
using System;
using System.Security.Cryptography;
using System.Text;

namespace EIIS.Common
{
    /// <summary>
    /// 加密解密
    /// </summary>
    public static class Cryptography
    {
        /// <summary>
        /// 加密文本，返回Base64字符串
        /// </summary>
        public static string Encrypto(string text, string key)
        {
            using (Aes aes = CreateAes(key))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        /// <summary>
        /// 解密Base64字符串
        /// </summary>
        public static string Decrypto(string base64, string key)
        {
            using (Aes aes = CreateAes(key))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                byte[] cipher = Convert.FromBase64String(base64);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        /// <summary>
        /// 字节数组转换为十六进制字符串
        /// </summary>
        public static string GetStringByByte(byte[] bytes)
        {
            StringBuilder result = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                result.Append(b.ToString("X2"));
            }
            return result.ToString();
        }

        /// <summary>
        /// 十六进制字符串转换为字节数组，GetStringByByte 的逆运算
        /// </summary>
        public static byte[] GetByteByString(string text)
        {
            byte[] result = new byte[text.Length / 2];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
            }
            return result;
        }

        private static Aes CreateAes(string key)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            using (MD5 md5 = MD5.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
                aes.IV = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            return aes;
        }
    }
}
