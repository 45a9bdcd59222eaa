/*
 * HMAC-SHA1 and SHA-256 helpers that turn a string into a printable digest. The HMAC methods
 * return the 20-byte MAC as Base64, and the SHA-256 method returns lowercase hex. No state is kept
 * between calls.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DordaVik.Common
{
    class Encrypt
    {
        /// <summary>
        /// 两种字符串转Base64:
        /// 1.先进行hmac sha1 加密，再进行Base64加密
        /// </summary>
        /// <param name="strText">明文数据</param>
        /// <param name="strKey">密钥</param>
        /// <returns>返回Base64加密后的字符串</returns>
        public static string ToBase64hmac(string strText, string strKey)
        {
            // Key and text are both UTF-8 encoded, so this gives the same result as HMACSHA1Text2
            // for the same inputs.
            HMACSHA1 hmac = new HMACSHA1(Encoding.UTF8.GetBytes(strKey));
            byte[] code = hmac.ComputeHash(Encoding.UTF8.GetBytes(strText));
            return Convert.ToBase64String(code);
        }


        /// <summary>
        /// 两种字符串转Base64:
        /// 使用此法的hmac sha1加密后可以和.NET中此方法加密后的结果保持一致
        /// </summary>
        /// <param name="EncryptText">明文数据</param>
        /// <param name="EncryptKey">密钥</param>
        public static string HMACSHA1Text(string EncryptText, string EncryptKey)
        {
            // ASCII encoding replaces every non-ASCII character with '?', so for such key or text
            // the MAC differs from the UTF-8 methods. For pure ASCII input all three methods
            // agree.
            ASCIIEncoding ascii = new ASCIIEncoding();
            byte[] keyByte = ascii.GetBytes(EncryptKey);
            HMACSHA1 hmacsha1 = new HMACSHA1(keyByte);

            byte[] inputBytes = ascii.GetBytes(EncryptText);
            byte[] hashValue = hmacsha1.ComputeHash(inputBytes);

            return Convert.ToBase64String(hashValue); // 如果需要转为hex,可以直接转为 hex.
        }

        public static string HMACSHA1Text2(string EncryptText, string EncryptKey)
        {
            HMACSHA1 hmac = new HMACSHA1();
            // Setting Key replaces the random key that the parameterless constructor generates.
            hmac.Key = Encoding.UTF8.GetBytes(EncryptKey);
            byte[] buff = Encoding.UTF8.GetBytes(EncryptText);
            byte[] hash = hmac.ComputeHash(buff);
            return Convert.ToBase64String(hash);            
        }

        /// <summary>
        /// SHA256函数
        /// </summary>
        /// <param name="str">原始字符串</param>
        /// <returns>SHA256结果(返回长度为64字节的字符串)</returns>
        public static string SHA256EncryptStr(string data)
        {
            byte[] strText = Encoding.UTF8.GetBytes(data);
            byte[] strResult;
            StringBuilder EnText = new StringBuilder();
            using (var sha256 = SHA256.Create())
            {
                strResult = sha256.ComputeHash(strText);

                for (int i = 0; i < strResult.Length; i++)
                {
                    // "x2" writes each of the 32 hash bytes as two lowercase hex digits, padding
                    // 0x0A to "0a", which gives a 64-character result.
                    EnText.Append(strResult[i].ToString("x2"));
                }
            }
            return EnText.ToString();
        }
    }
}
