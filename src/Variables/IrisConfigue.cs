/*
 * Holds one IP, URL and authorization string as plain text.
 */
namespace DordaVik.Variables
{
    public struct IrisConfigue
    {
        public string ip;
        public string url;
        public string authorization;      //暂用于医保验证码 
    }
}
