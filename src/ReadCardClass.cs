/*
 * Wraps late-bound calls to a COM object created by its ProgID. CreateBusinessObj returns the
 * object's type and instance, and the caller passes both into every other method. The six public
 * call methods all forward to Invoke. Invoke calls the named COM method with one string passed by
 * reference, reads that same slot back as the output, and logs the method name, input and output
 * whether the call works or fails.
 */
using System;
using System.Reflection;
using DordaVik.Variables;

namespace DordaVik
{
    /// <summary>
    /// 医保门诊COM组件（MedicareCom.Outpatient）的调用封装：按方法名调用，参数为ByRef字符串
    /// </summary>
    class ReadCardClass
    {
        /// <summary>
        /// Returns 0 with both outputs set. On failure it returns -1 with both null, after logging
        /// the exception message.
        /// </summary>
        public int CreateBusinessObj(out Type OutComType, out object OutComInstance)
        {
            const string ComName = "MedicareCom.Outpatient";
            try
            {
                // CreateObject from the Visual Basic runtime creates the object by ProgID, so the
                // component must be registered on the machine.
                Object comInstance = Microsoft.VisualBasic.Interaction.CreateObject(ComName);
                OutComType = comInstance.GetType();
                OutComInstance = comInstance;
                return 0;
            }
            catch (Exception ex)
            {
                Global.writeLog("CreateBusinessObj", ComName, ex.Message);
                OutComType = null;
                OutComInstance = null;
                return -1;
            }
        }

        //打开读卡设备
        public void Open(Type ComType, Object ComInstance, out string OutPut)
        {
            // Open, Close, Trade and TradeAll send an empty input string.
            Invoke("Open", "", ComType, ComInstance, out OutPut);
        }

        //关闭读卡设备
        public void Close(Type ComType, Object ComInstance, out string OutPut)
        {
            Invoke("Close", "", ComType, ComInstance, out OutPut);
        }

        //门诊交易确认
        public void Trade(Type ComType, Object ComInstance, out string OutPut)
        {
            Invoke("Trade", "", ComType, ComInstance, out OutPut);
        }

        //全额退费确认
        public void TradeAll(Type ComType, Object ComInstance, out string OutPut)
        {
            Invoke("TradeAll", "", ComType, ComInstance, out OutPut);
        }

        //读卡类方法（GetPersonClass_Multimedia等）
        public void ReadCardObj(string FunName, string Input, Type ComType, Object ComInstance, out string OutPut)
        {
            Invoke(FunName, Input, ComType, ComInstance, out OutPut);
        }

        //业务类方法（分解、交易、退费、回退等）
        public void BussniessObj(string FunName, string Input, Type ComType, Object ComInstance, out string OutPut)
        {
            // Forwards to Invoke exactly as ReadCardObj does; the two differ only by name.
            Invoke(FunName, Input, ComType, ComInstance, out OutPut);
        }

        private void Invoke(string FunName, string Input, Type ComType, Object ComInstance, out string OutPut)
        {
            OutPut = "";
            try
            {
                if (ComInstance == null)
                {
                    // The message becomes the output, and the finally block still logs it.
                    OutPut = "实例不存在！";
                    return;
                }

                object[] oParameters = new object[1];
                oParameters[0] = Input;//参数：入参传入，出参传出

                ParameterModifier[] oModifiers = new ParameterModifier[1];
                // Marking position 0 as ByRef lets the value the COM method writes be copied back
                // into oParameters[0].
                oModifiers[0] = new ParameterModifier(1);  // 标记参数为ByRef类型
                oModifiers[0][0] = true;

                ComType.InvokeMember(FunName, BindingFlags.InvokeMethod, null, ComInstance, oParameters, oModifiers, null, null);
                // If the COM method leaves null in the slot, ToString throws, and the catch below
                // turns that into the output text.
                OutPut = oParameters[0].ToString();
            }
            catch (Exception ex)
            {
                // Failures come back as exception text in OutPut rather than as an exception, so
                // callers only ever receive a string.
                OutPut = ex.Message;
            }
            finally
            {
                // Runs on every path, including the early return for a missing instance.
                Global.writeLog(FunName, Input, OutPut);
            }
        }
    }
}
