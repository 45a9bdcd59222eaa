/*
 * Wraps the native HaErBinEncrypt.dll for SM2 signing, SM4 encryption and decryption, and SM3
 * hashing. It passes the two built-in key constants and the UTF-8 text as byte arrays and reads
 * the native results back as ANSI strings. Each public method makes one native call and returns
 * either the result text or, if the call throws, a prefixed error message. Calls are independent
 * of one another.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace DordaVik.Common
{
    class HaErBinEncrypt
    {
        private const string sm2key = "SM2_KEY_PLACEHOLDER";
        private const string sm4key = "SM4_KEY_PLACEHOLDER";
        /// <summary>
        /// The native functions use stdcall and take raw byte arrays. The managed methods below
        /// share their names but take strings, so passing byte arrays binds to these native
        /// declarations.
        /// </summary>
        [DllImport("HaErBinEncrypt.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        static extern int Signature(byte[] userid, byte[] sm2key, byte[] sm4key, byte[] plain, byte[] type, ref IntPtr pSignature, ref IntPtr pCipher);


        [DllImport("HaErBinEncrypt.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        static extern IntPtr EncryptBySM4(byte[] sm4key, byte[] plain);

        [DllImport("HaErBinEncrypt.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        static extern IntPtr DecryptBySM4_ECB(byte[] sm4key, byte[] pCipher);

        [DllImport("HaErBinEncrypt.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        static extern IntPtr EncryptBySM3HASH(byte[] plain);



        public string Signature(string plain, ref string cipher) { 
            byte[] userid = Encoding.UTF8.GetBytes(""); 
            byte[] sm2KeyBytes = Encoding.UTF8.GetBytes(sm2key); 
            byte[] sm4KeyBytes = Encoding.UTF8.GetBytes(sm4key); 
            byte[] plainBytes = Encoding.UTF8.GetBytes(plain); 
            byte[] type = Encoding.UTF8.GetBytes("asn1"); 
            try { 
                IntPtr pSign = IntPtr.Zero; 
                IntPtr pCipher = IntPtr.Zero; 
                // The native call fills pSign and pCipher with pointers to its result strings.
                int ret = Signature(userid, sm2KeyBytes, sm4KeyBytes, plainBytes, type, ref pSign, ref pCipher); 
                // Both outputs are read as null-terminated ANSI strings, and a pointer left at
                // IntPtr.Zero reads as null.
                cipher = Marshal.PtrToStringAnsi(pCipher); 
                return Marshal.PtrToStringAnsi(pSign); 
            } catch (Exception ex) { 

                // A missing DLL or entry point ends up here, and the message is returned in place
                // of a signature, so callers can only tell it apart by its prefix. If the failure
                // happens before cipher is assigned, cipher keeps the value passed in.
                return "签名异常："+ex.Message; 
            } 

        }

        public string Encrypt(string plain) { 
            byte[] sm4KeyBytes = Encoding.UTF8.GetBytes(sm4key); 
            byte[] plainBytes = Encoding.UTF8.GetBytes(plain); 
            IntPtr pCipher = IntPtr.Zero; 
            try { 
                // SM4 encrypts with the constant sm4key, and the returned pointer is read as an
                // ANSI string.
                pCipher = EncryptBySM4(sm4KeyBytes, plainBytes); 
                return Marshal.PtrToStringAnsi(pCipher); 
            } catch (Exception ex) { return "解密异常："+ex.Message; 
            } 

        }

        public string Decrypt(string cipher) { 
            byte[] sm4KeyBytes = Encoding.UTF8.GetBytes(sm4key); 
            byte[] cipherBytes = Encoding.UTF8.GetBytes(cipher); 
            IntPtr pPlain = IntPtr.Zero; 
            try { 
                // The cipher text is sent as its UTF-8 bytes, the same form that Encrypt returns,
                // and is decrypted with the same sm4key.
                pPlain = DecryptBySM4_ECB(sm4KeyBytes, cipherBytes); 
                return Marshal.PtrToStringAnsi(pPlain); 
            } catch (Exception ex) { 
                return "解密异常：" + ex.Message; 
            } 
        }

        /// <summary>
        /// 合疗sm3编码
        /// </summary>
        /// <param name="plain"></param>
        /// <returns></returns>
        public static string EncryptBySM3HASH(string plain)
        {
            byte[] plainBytes = Encoding.UTF8.GetBytes(plain);
            IntPtr hash = IntPtr.Zero;
            try
            {
                // Passing a byte array binds to the native EncryptBySM3HASH, not to this string
                // overload.
                hash = EncryptBySM3HASH(plainBytes);

                return Marshal.PtrToStringAnsi(hash);
            }
            catch (Exception ex)
            {
                return "解密异常：" + ex.Message;
            }
        }
    }
}
