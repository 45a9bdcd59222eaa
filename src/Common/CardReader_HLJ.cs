/*
 * Late-binds to a registered COM component. It creates the instance once in the constructor and
 * reuses it for each readCardBas call, which invokes iReadCardBas and returns that call's result
 * as a string. Failures come back in the same string, as fixed messages or exception text.
 */
using System;
using System.Reflection;

namespace DordaVik.Common
{
    class CardReader_HLJ
    {
        //程序标识：
        private string progID = "SCardDriverHLJ.SCard";
        //默认类型
        private System.Type ComType =null;
        //默认实例
        private object ComInstance =null;

        public CardReader_HLJ()
        {
            
            ComType = Type.GetTypeFromProgID(progID);
            if (ComType != null)
            {
                ComInstance = Activator.CreateInstance(ComType);
            }
        }
        /// <summary>
        /// 读取社保卡基本信息
        /// </summary>
        /// <param name="type">接触还是非接触</param>
        /// <param name="hospNO">医院id</param>
        public string readCardBas(int type,string hospNO)
        {
            // ComType is null when the ProgID was not found in the constructor, and in that case
            // ComInstance stays null too.
            if (ComType == null)
            {
                return "ComType为空！";
            }
            if (ComInstance == null)
            {
                return "ComInstance为空！";
            }
            try
            {
                object[] args = new object[2];
                args[0] = type;
                args[1] = hospNO;
                // Both arguments are marked by-ref, so values the COM method writes back land in
                // args. Only the method's return value is used.
                ParameterModifier[] ps = new ParameterModifier[1];
                ps[0] = new ParameterModifier(2);
                ps[0][0] = true;
                ps[0][1] = true;

                //执行读卡方法
                object ret = ComType.InvokeMember("iReadCardBas", BindingFlags.InvokeMethod, null, ComInstance, args, ps, null, null);
                //获取返回值
                return ret.ToString();
            }catch(Exception ex)
            {
                return "异常:" + ex.Message;
            }    
        }

    }
}
