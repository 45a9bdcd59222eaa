/*
 * Carries the configuration of one insurance interface: dictionary row ids and codes, service and
 * card URLs, signing and device credentials, and a COM type and instance. It also has slots for
 * messages and a result flag returned by the insurance side. The int fields default to 0 and the
 * others to null until filled.
 */
using System;

namespace DordaVik.Variables
{
    public struct InterfaceInfo
    {
        public int interfaceDr;         //医保类型Dr，数字，医保类型字典表中的行号rowid
        public string interfaceID;      //医保类型编号，字符串，医保类型字典表中的Code
        public string interfaceName;    //医保类型名称，字符串，医保类型字典表中的Name
        public int hisHospitalDr;       //院区Dr，数字，院区字典表中的行号rowid
        public int hospitalDr;          //医院Dr，数字，医保的医院字典表中的行号rowid
        public string hospitalName;     //医院名称，字符串，医院字典表中的名称
        public string hospitalNO;       //医院代码(医保方提供的)，字符串，医院字典表中的全局code
        public string centerURL;        //服务器地址，字符串，医保的webservice服务器地址
        public string cardURL;          //生成二维码的地址
        public string ecURL;            //医保云的webservice服务器地址
        public string areaCode;         //统筹区编码
        public string dllName;          //调用的动态链接库名称，字符串，例如：BeiJingMI.dll
        public string version;          //Web服务的版本号
        public string signatureType;    //签名策略
        public string recivedSystem;    //接收方系统标识
        /// <summary>
        /// AK and SK are stored as plain strings in the struct, so every copy of the struct carries
        /// them too.
        /// </summary>
        public string AK;               //Key
        public string SK;               //私钥
        public string dev_no;           //对接的dll的设备编号
        public string dev_safe_info;    //安全认证信息,需要从备案系统中获得
        public string cainfo;           //ca信息,从备案系统获取
        public string BusinessID;       //业务设备编号，登记在数据库，调用接口时传入此字段
        public string CreditID;         //信用就诊编号，登记在数据库，调用接口时传入此字段
        public string operatoType;      //操作类型
        public string fileName;         //文件名包括路径
        public string EcCertDecodeTradeNO;  //电子凭证token解密的交易编号
        public string operationType;    //操作类型
        /// <summary>
        /// The type and the instance are held by reference, so copies of this struct share the same
        /// COM object rather than creating a new one.
        /// </summary>
        public Type ComType;            //com类的类型
        public object ComInstance;      //com控件实例
        public string OutMsg_Close;     //摄像头关闭日志
        public string OutMsg_Open;      //摄像头开启日志
        public string OutMsg;           //异步函数的回参
        public int iRes;                //医保那边函数返回操作成功或失败的标记，失败就不提示返回信息
    }
}
