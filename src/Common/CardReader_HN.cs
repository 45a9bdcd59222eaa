/*
 * Wraps native functions for reading basic card data, verifying a PIN and a two-step card read,
 * plus the electronic-voucher call NationEcTrans. Each wrapper builds StringBuilder inputs from
 * the caller's strings and a 1024-character output buffer with no length argument, calls the
 * native function, and copies the buffer into the out string. Every method logs through
 * Global.writeLog in its finally block, so a line is written both on success and after a caught
 * exception. The class holds no fields, so nothing is carried between calls.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using DordaVik.Variables;

namespace DordaVik.Common
{
    class CardReader_HN
    {
        [DllImport("NationECCode.dll", EntryPoint = "NationEcTrans", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern IntPtr NationEcTrans(StringBuilder strUrl, StringBuilder InData, StringBuilder OutData);


        [DllImport("SSCardDriver.dll", EntryPoint = "iReadCardBas", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern int ReadCardBas(int iType, StringBuilder pDevInfo, StringBuilder pOutInfo);
        [DllImport("SSCardDriver.dll", EntryPoint = "iReadCardBas_HSM_Step1", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern int ReadCardBas_HSM_Step1(int iType, StringBuilder pDevInfo, StringBuilder pOutInfo);
        [DllImport("SSCardDriver.dll", EntryPoint = "iReadCardBas_HSM_Step2", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern int ReadCardBas_HSM_Step2(StringBuilder pKey, StringBuilder pOutInfo);
        [DllImport("SSCardDriver.dll", EntryPoint = "iVerifyPIN", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern int VerifyPIN(int iType, StringBuilder pOutInfo);

        /// <summary>
        /// reVal stays -1 if the call throws. The log pairs sDevInfo with the output, or after an
        /// exception with the exception text.
        /// </summary>
        public int ReadCardBas(int iType, string sDevInfo, out string sOutInfo)
        {
            sOutInfo = "";
            int reVal = -1;
            try
            {
                StringBuilder sDevInfo1 = new StringBuilder(sDevInfo);
                StringBuilder sOutInfo1 = new StringBuilder(1024);
                reVal = ReadCardBas(iType, sDevInfo1, sOutInfo1);
                sOutInfo = sOutInfo1.ToString();
                return reVal;
            }
            catch (Exception ex)
            {
                sOutInfo = "ReadCardBas异常:" + ex.Message;
                return reVal;
            }
            finally
            {
                Global.writeLog("调用社保卡ReadCardBas函数：", sDevInfo, sOutInfo);
            }
        }
        /// <summary>
        /// iType is turned into text with +"" so it can be logged beside the output buffer.
        /// </summary>
        public int VerifyPIN(int iType,out string sOutInfo)
        {
            sOutInfo = "";
            int reVal = -1;
            try
            {
                StringBuilder sOutInfo1 = new StringBuilder(1024);
                reVal = VerifyPIN(iType,sOutInfo1);
                sOutInfo = sOutInfo1.ToString();
                return reVal;
            }
            catch (Exception ex)
            {
                sOutInfo = "iVerifyPIN异常:" + ex.Message;
                return reVal;
            }
            finally
            {
                Global.writeLog("调用社保卡iVerifyPIN函数：", iType+"", sOutInfo);
            }
        }
        /// <summary>
        /// Nothing is kept between this call and ReadCardBas_HSM_Step2. Step2 sees only the pKey
        /// string that its caller passes in.
        /// </summary>
        public int ReadCardBas_HSM_Step1(int iType, string sDevInfo, out string sOutInfo)
        {
            sOutInfo = "";
            int reVal = -1;
            try
            {
                StringBuilder sDevInfo1 = new StringBuilder(sDevInfo);
                StringBuilder sOutInfo1 = new StringBuilder(1024);
                reVal = ReadCardBas_HSM_Step1(iType, sDevInfo1, sOutInfo1);
                sOutInfo = sOutInfo1.ToString();
                return reVal;
            }
            catch (Exception ex)
            {
                sOutInfo = "ReadCardBas_HSM_Step1异常:" + ex.Message;
                return reVal;
            }
            finally
            {
                Global.writeLog("调用社保卡ReadCardBas_HSM_Step1函数：", iType+"|"+sDevInfo, sOutInfo);
            }
        }
        /// <summary>
        /// pKey is copied into a StringBuilder sized to its text and handed to the native side as
        /// input. The output buffer is 1024 characters, as in the other wrappers.
        /// </summary>
        public int ReadCardBas_HSM_Step2(string pKey, out string sOutInfo)
        {
            sOutInfo = "";
            int reVal = -1;
            try
            {
                StringBuilder pKey1 = new StringBuilder(pKey);
                StringBuilder sOutInfo1 = new StringBuilder(1024);
                reVal = ReadCardBas_HSM_Step2(pKey1, sOutInfo1);
                sOutInfo = sOutInfo1.ToString();
                return reVal;
            }
            catch (Exception ex)
            {
                sOutInfo = "ReadCardBas_HSM_Step2异常:" + ex.Message;
                return reVal;
            }
            finally
            {
                Global.writeLog("调用社保卡ReadCardBas_HSM_Step2函数：", pKey, sOutInfo);
            }
        }

        /// <summary>
        /// Same shape as CardReader.NationEcTrans, except that an exception yields an empty string
        /// instead of "-1". Callers of the two classes therefore cannot test for failure in the
        /// same way. The log uses the URL argument, since this class has no URL field.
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

                return Marshal.PtrToStringAnsi(handle);
            }
            catch (Exception ex)
            {
                OutData = "NationEcTrans 异常:" + ex.Message;
                return "";
            }
            finally
            {
                Global.writeLog("电子凭证(" + URL + ")", InData, OutData);
            }
        }
    }
}
