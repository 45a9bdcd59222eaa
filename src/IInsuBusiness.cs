/*
 * Declares the insurance operations that a business implementation provides; every operation takes
 * one string parameter and returns one string result.
 */
namespace DordaVik
{
    internal interface IInsuBusiness
    {
        string Init(string InParam);            //保险初始化
        string GetPatientInfo(string InParam);  //读卡或读医保电子凭证获取病人信息
        string Register(string InParam);        //挂号
        string FeeUpload(string InParam);       //费用上传
        string Settlement(string InParam);      //预结算和结算
        string AgentFun(string InParam);        //一些附加的功能（保留功能）
        string PlatformDirectConnect(string InParam);   //平台直连
    }
}
