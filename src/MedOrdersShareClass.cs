/*
 * Loads an outpatient COM component by its ProgID and calls its methods through late-bound
 * reflection. GetMedOrdersShareObj creates the instance and its Type, and callers then pass both
 * into ConnectServer and MedOrdersShareObj. Those two mark their arguments as ByRef so the COM
 * method can write its result back into the argument array. Each call's name, input and output are
 * written to the trade log in a finally block, so exceptions and the missing-instance case are
 * logged too.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DordaVik.Variables;
using DordaVik.Common;

namespace DordaVik
{
    class MedOrdersShareClass
    {
        /// <summary>
        /// Returns 0 with both out values set when the COM object can be created. Otherwise it
        /// returns -1 with both set to null, and any creation exception is caught here so it only
        /// shows up as the -1.
        /// </summary>
        public int GetMedOrdersShareObj(out Type OutComType, out object OutComInstance)
        {
            const string ComName = "EachCommunicationCom.Outpatient";

            Object comInstance = null;
            try { comInstance = Microsoft.VisualBasic.Interaction.CreateObject(ComName); } catch (Exception) { }
            Type type = comInstance == null ? null : comInstance.GetType();


            if (type != null)
            {
                OutComType = type;
                OutComInstance = comInstance;
                return 0;
                
            }
            else
            {
                OutComType = null;
                OutComInstance = null;
                return -1;
            }

        }

        public void ConnectServer(Type ComType, Object ComInstance, out string OutPut)
        {
            OutPut = "";
            try
            {
                if (ComInstance == null)
                {
                    OutPut = "实例不存在！";
                    return;
                }

                object[] oParameters = new object[1];
                oParameters[0] = "";//参数   


                ParameterModifier[] oModifiers = new ParameterModifier[1];
                oModifiers[0] = new ParameterModifier(1);  // 标记所有的参数都是ByRef类型   
                oModifiers[0][0] = true;


                // The ByRef modifier lets the COM method replace oParameters[0], which is why the
                // result is read from the array after the call rather than from the return value.
                ComType.InvokeMember("ConnectServer", BindingFlags.InvokeMethod, null, ComInstance, oParameters, oModifiers, null, null);
                OutPut = oParameters[0].ToString();


                return;

            }
            catch (Exception ex)
            {
                OutPut = ex.Message;

                return;
            }
            finally
            {
                Global.writeLog("ConnectServer", "", OutPut);

            }
        }

        public void MedOrdersShareObj(string FunName, string Input, Type ComType, Object ComInstance, out string OutPut)
        {
            OutPut = "";

            try
            {
                if (ComInstance == null)
                {
                    OutPut = "实例不存在！";
                    return;
                }

                object[] oParameters = new object[2];
                oParameters[0] = Input;//参数   
                oParameters[1] = Input;

                ParameterModifier[] oModifiers = new ParameterModifier[1];
                oModifiers[0] = new ParameterModifier(2);  // 标记所有的参数都是ByRef类型   
                oModifiers[0][0] = true;
                oModifiers[0][1] = true;


                // FunName is resolved by name at run time. A misspelled or absent method throws,
                // which lands in the catch below with its message as OutPut.
                ComType.InvokeMember(FunName, BindingFlags.InvokeMethod, null, ComInstance, oParameters, oModifiers, null, null);
                // The result is taken from the second ByRef slot, after the COM method has had the
                // chance to overwrite it.
                OutPut = oParameters[1].ToString();
                return;

            }
            catch (Exception ex)
            {
                OutPut = ex.Message;
                MessageBox.Show("COM加载异常！" + OutPut);

                return;
            }
            finally
            {
                Global.writeLog(FunName, Input, OutPut);

            }
        }
    }
}
