/*
 * Wraps native smart-card and electronic-voucher functions behind managed methods that return the
 * native result code and hand text back through out strings. Each wrapper creates fresh
 * 1024-character StringBuilder buffers, passes that same length where the native signature asks
 * for one, and copies the filled buffers into strings. A managed exception during the call, such
 * as a missing DLL or entry point, is caught: the method returns -1 (or the text "-1" for
 * NationEcTrans) and the out string carries the exception message. The URL and User given to the
 * constructor feed only Init and the log lines, and no call order between Init and the readers is
 * enforced here.
 */
using DordaVik.Variables;
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace DordaVik.Common
{
    class CardReader
    {
        
        private const string DllPath = @"D:\CardDLL\SSCard.dll";
        /// <summary>
        /// Set only by the two-argument constructor. With the parameterless constructor both stay
        /// null, so Init builds empty buffers from them and logs just ":" as its input.
        /// </summary>
        private string URL,User;

        /// <summary>
        /// The private externs share names with the public wrappers. Inside each wrapper the
        /// StringBuilder and int arguments select the extern rather than the wrapper itself.
        /// </summary>
        [DllImport("SSCard.dll", EntryPoint = "Init", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern int Init(StringBuilder pURL, StringBuilder pUser);
        [DllImport("SSCard.dll", EntryPoint = "ReadCardBas", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern int ReadCardBas(StringBuilder pOutBuff, int nOutBuffLen, StringBuilder pSignBuff, int nSignBuffLen);

        [DllImport("SSCard.dll", EntryPoint = "VerifyPIN", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern int VerifyPIN(StringBuilder pOutBuff, int nOutBuffLen);
        [DllImport("SSCard.dll", EntryPoint = "ChangePIN", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern int ChangePIN(StringBuilder pOutBuff, int nOutBuffLen);

        [DllImport("SSCard.dll", EntryPoint = "ReadSFZ", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern int ReadSFZ(StringBuilder pOutBuff, int nOutBuffLen, StringBuilder pSignBuff, int nSignBuffLen);

        [DllImport("SSCard.dll", EntryPoint = "GetQRBase", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern int GetQRBase(int nTimeout, StringBuilder pOutBuff, int nOutBuffLen, StringBuilder pSignBuff, int nSignBuffLen);

        [DllImport("NationECCode.dll", EntryPoint = "NationEcTrans", CallingConvention = CallingConvention.StdCall,CharSet =CharSet.Ansi)]
        private static extern IntPtr NationEcTrans(StringBuilder strUrl, StringBuilder InData, StringBuilder OutData);

        public CardReader() { }
        public CardReader(string URL,string User)
        {
            this.URL = URL;
            this.User = User;
        }
        /// <summary>
        /// Returns the native Init code, or -1 if the call throws before returning. The finally
        /// block runs after the return value is fixed, so the log records URL, User, that code and
        /// any exception message.
        /// </summary>
        public int Init()
        {
            string msg = "";
            int ret = -1;
            try
            {
                StringBuilder pURL = new StringBuilder(URL);
                StringBuilder pUser = new StringBuilder(User);
                ret = Init(pURL, pUser);
                return ret;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return ret;
            }
            finally
            {
                Global.writeLog("初始化",URL+":"+User, ret + ":"+msg);
            }
        }
        /// <summary>
        /// basInfo receives the first buffer and regInfo the second. On an exception basInfo is
        /// replaced by the message, while regInfo keeps whatever was assigned so far. The log
        /// writes regInfo as its input column and basInfo as its output.
        /// </summary>
        public int ReadCardBas(out string basInfo, out string regInfo)
        {
            basInfo = "";
            regInfo = "";
            int ret = -1;
            try
            {
                StringBuilder basBuff = new StringBuilder(1024);
                StringBuilder regBuff = new StringBuilder(1024);
                ret = ReadCardBas(basBuff, 1024, regBuff, 1024);
                basInfo = basBuff.ToString();
                regInfo = regBuff.ToString();
                return ret;
            }
            catch (Exception ex)
            {
                basInfo = "ReadCardBas异常:" + ex.Message;
                return ret;
            }
            finally
            {
                Global.writeLog("读社保卡(" + URL + ")", regInfo, basInfo);
            }
        }


        /// <summary>
        /// Unlike Init and ReadCardBas, this wrapper and the three after it write no log entry.
        /// Callers see only the native code and the buffer text.
        /// </summary>
        public int VerifyPIN( out string outBuff)
        {
            outBuff = "";
            int ret = -1;
            try
            {
                StringBuilder pOutBuff = new StringBuilder(1024);
                ret = VerifyPIN(pOutBuff, 1024);
                outBuff = pOutBuff.ToString();
                return ret;
            }
            catch (Exception ex)
            {
                outBuff = "VerifyPIN:" + ex.Message;
                return ret;
            }
        }
        public int ChangePIN( out string outBuff)
        {
            outBuff = "";
            int ret = -1;
            try
            {
                StringBuilder pOutBuff = new StringBuilder(1024);
                ret = ChangePIN(pOutBuff, 1024);
                outBuff = pOutBuff.ToString();
                return ret;
            }
            catch (Exception ex)
            {
                outBuff = "ChangePIN:" + ex.Message;
                return ret;
            }
        }

        public int ReadSFZ( out string OutBuff,out string SignBuff)
        {
            OutBuff = "";
            SignBuff = "";
            int ret = -1;
            try
            {
                StringBuilder pOutBuff = new StringBuilder(1024);
                StringBuilder pSignBuff = new StringBuilder(1024);
                ret = ReadSFZ(pOutBuff, 1024, pSignBuff, 1024);
                OutBuff = pOutBuff.ToString();
                SignBuff = pSignBuff.ToString();
                return ret;
            }
            catch (Exception ex)
            {
                OutBuff = "ReadSFZ 异常:" + ex.Message;
                return ret;
            }
        }

        /// <summary>
        /// timeout is passed unchanged to the native GetQRBase. The wrapper adds no waiting or
        /// retry of its own.
        /// </summary>
        public int GetQRBase(int timeout, out string OutBuff, out string SignBuff)
        {
            OutBuff = "";
            SignBuff = "";
            int ret = -1;
            try
            {
                StringBuilder pOutBuff = new StringBuilder(1024);
                StringBuilder pSignBuff = new StringBuilder(1024);
                ret = GetQRBase(timeout, pOutBuff, 1024, pSignBuff, 1024);
                OutBuff = pOutBuff.ToString();
                SignBuff = pSignBuff.ToString();
                return ret;
            }
            catch (Exception ex)
            {
                OutBuff = "GetQRBase 异常:" + ex.Message;
                return ret;
            }
        }

        /// <summary>
        /// The URL parameter hides the URL field, so the log uses the URL passed here, not the one
        /// from the constructor. The result is the native return pointer read as ANSI text, which
        /// is null when the pointer is zero, while OutData holds the third buffer. On an exception
        /// the result is the text "-1".
        /// </summary>
        public string NationEcTrans(string URL, string InData, out string OutData)
        {
            OutData = "";
            try
            {
                StringBuilder strUrl = new StringBuilder(URL);
                StringBuilder pData = new StringBuilder(InData);
                StringBuilder pOut = new StringBuilder(1024);
                var handle = NationEcTrans(strUrl, pData, pOut);
                OutData = pOut.ToString();

                return  Marshal.PtrToStringAnsi(handle);
            }
            catch (Exception ex)
            {
                OutData = "NationEcTrans 异常:" + ex.Message;
                return "-1";
            }
            finally
            {
                Global.writeLog("电子凭证(" + URL + ")", InData, OutData);
            }
        }
    }
}
