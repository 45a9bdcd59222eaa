/// <summary>
/// 卡的结构体，必须和原生的二维码医保卡类型完全相同
/// </summary>

namespace DordaVik.Variables
{
    public struct Card
    {
        public string type;         //是名为type的<AAC001>子节点的属性标识
        public string SN;           //医保卡SN码    
        public string password;     //密码
        public string level;        //个人级别（护照和三级无卡）标志
        public string NO;           //ACC001中，名称为no的属性,表示身份证号，身份证换卡号
        public string Cardtoken;       //根据医保返回的密文
        public string SearchAdmKey;    //就诊类型
        public string SearchAdmCode;   //就诊编码
        public string SearchAdmName;   //就诊名称
        public string pKey;            //item的属性,作用是sql中where,对搜索出来的药品信息需要的识别
    }
}
