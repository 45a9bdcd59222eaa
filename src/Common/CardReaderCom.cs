/*
 * Thin wrappers over a native library that open and close a device and fetch identity-card data in
 * three forms. Every wrapper creates a 1024-character output buffer, passes it to the native
 * function without a length argument, and copies its contents into OutMsg. The three query
 * wrappers also pass the caller's input string through unchanged. On a managed exception the
 * method returns -1, and OutMsg holds a prefix naming the function plus the exception message.
 * None of these wrappers writes a log entry.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace DordaVik.Common
{
    class CardReaderCom
    {

        
        /// <summary>
        /// Open and Close take only an output buffer. The public wrappers below share these names,
        /// and the StringBuilder argument inside each wrapper selects the extern.
        /// </summary>
        [DllImport("ShouXinCom.dll", EntryPoint = "Open", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern int Open(StringBuilder pOutBuff);
        [DllImport("ShouXinCom.dll", EntryPoint = "Close", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern int Close(StringBuilder pOutBuff);
        //获取完整身份证信息。
        [DllImport("ShouXinCom.dll", EntryPoint = "GetPersonClass_Multimedia", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern int GetPersonClass_Multimedia(StringBuilder InData, StringBuilder pOutBuff);
        //取非多媒体全部信息. 
        [DllImport("ShouXinCom.dll", EntryPoint = "GetPersonInfo_Multimedia", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern int GetPersonInfo_Multimedia(StringBuilder InData, StringBuilder pOutBuff);
        //取多媒体身份证信息扩展，包含姓名、出生日期、性别、民族、身份证号、地址、照片
        [DllImport("ShouXinCom.dll", EntryPoint = "GetPersonInfoNation_Multimedia", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern int GetPersonInfoNation_Multimedia(StringBuilder InData, StringBuilder pOutBuff);


        public CardReaderCom()
        {

        }
        /// <summary>
        /// ret starts at -1, so a throw before the native call returns, such as a missing DLL,
        /// still yields -1. Otherwise the native code is returned as is.
        /// </summary>
        public int Open(out string OutMsg)
        {
            OutMsg = "";
            int ret = -1;
            try
            {

                StringBuilder pOutBuff = new StringBuilder(1024);
                ret = Open(pOutBuff);
                OutMsg = pOutBuff.ToString();
                return ret;
            }
            catch (Exception ex)
            {
                OutMsg = "Open异常:" + ex.Message;
                return ret;
            }
        }
        /// <summary>
        /// Works the same way as Open. No state is kept between the two calls, so pairing Open with
        /// Close is left to the caller.
        /// </summary>
        public int Close(out string OutMsg)
        {
            OutMsg = "";
            int ret = -1;
            try
            {
                StringBuilder pOutBuff = new StringBuilder(1024);
                ret = Close(pOutBuff);
                OutMsg = pOutBuff.ToString();
                return ret;
            }
            catch (Exception ex)
            {
                OutMsg = "Close异常:" + ex.Message;
                return ret;
            }
        }

        public int GetPersonClass_Multimedia(string sInput, out string OutMsg)
        {
            OutMsg = "";
            int ret = -1;
            try
            {
                // sInput fills a StringBuilder sized to its own text. A null input gives an empty
                // builder.
                StringBuilder pIn = new StringBuilder(sInput);
                StringBuilder pOutBuff = new StringBuilder(1024);
                ret = GetPersonClass_Multimedia(pIn, pOutBuff);
                OutMsg = pOutBuff.ToString();
                return ret;
            }
            catch (Exception ex)
            {
                OutMsg = "GetPersonClass_Multimedia异常:" + ex.Message;
                return ret;
            }
        }
        public int GetPersonInfo_Multimedia(string sInput, out string OutMsg)
        {
            OutMsg = "";
            int ret = -1;
            try
            {
                StringBuilder pIn = new StringBuilder(sInput);
                StringBuilder pOutBuff = new StringBuilder(1024);
                ret = GetPersonInfo_Multimedia(pIn, pOutBuff);
                OutMsg = pOutBuff.ToString();
                return ret;
            }
            catch (Exception ex)
            {
                OutMsg = "GetPersonInfo_Multimedia异常:" + ex.Message;
                return ret;
            }
        }
        /// <summary>
        /// Same shape as the two methods above. Only the exception prefix and the native entry
        /// point differ.
        /// </summary>
        public int GetPersonInfoNation_Multimedia(string sInput, out string OutMsg)
        {
            OutMsg = "";
            int ret = -1;
            try
            {
                StringBuilder pIn = new StringBuilder(sInput);
                StringBuilder pOutBuff = new StringBuilder(1024);
                ret = GetPersonInfoNation_Multimedia(pIn, pOutBuff);
                OutMsg = pOutBuff.ToString();
                return ret;
            }
            catch (Exception ex)
            {
                OutMsg = "GetPersonInfoNation_Multimedia异常:" + ex.Message;
                return ret;
            }
        }

    }
}
