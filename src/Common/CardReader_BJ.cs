/*
 * Calls methods of a registered COM component by name through late binding, passing one string
 * argument by reference and reading the result back from it. The constructor stores a resolved
 * type and an instance in its fields. InvokeOutpatient instead resolves the ProgID again and
 * creates its own instance on each call.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DordaVik.Variables;

namespace DordaVik.Common
{
    /// <summary>
    /// 首信
    /// </summary>
    class CardReader_BJ
    {
        //程序标识：
        private string progID = "MedicareCom.Outpatient";
        //默认类型
        private System.Type ComType = null;
        //默认实例
        private object ComInstance = null;

        public CardReader_BJ()
        {
            ComType = Type.GetTypeFromProgID(progID);
            if (ComType != null)
            {
                ComInstance = Activator.CreateInstance(ComType);
            }
        }

        public void InvokeOutpatient(string FunName, string input, out string output)
        {
            try
            {
                //动态加载Com dll文件
                Type type = Type.GetTypeFromProgID("MedicareCom.Outpatient");
                if (type != null)
                {
                    object object_outpatient = Activator.CreateInstance(type);
                    if (object_outpatient == null)
                    {
                        output = "创建实列失败,实例不存在！";
                        return;
                    }
                    Global.writeLog("【" + FunName + "】入参input:" + input);
                    object[] args = new object[1];
                    args[0] = input;
                    // Marking argument 0 as by-ref lets the COM method write its result into
                    // args[0], which is then read back as output.
                    ParameterModifier[] ps = new ParameterModifier[1];
                    ps[0] = new ParameterModifier(1);
                    ps[0][0] = true;
                    type.InvokeMember(FunName, BindingFlags.InvokeMethod, null, object_outpatient, args, ps, null, null);
                    output = args[0].ToString();
                    Global.writeLog(FunName, "入参input:" + input, output);
                }
                else
                {
                    output = "北京首信医保COM加载失败！";
                }

            }
            catch (Exception ex)
            {
                output = ex.Message;
                // Any exception, including one thrown by the member call, sets output to its
                // message and shows a message box before returning.
                MessageBox.Show("COM加载异常！"+output);
            }

        }

    }
}
