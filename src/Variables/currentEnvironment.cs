/*
 * Holds the runtime path, network identity, message ids, supervision URL and a JSON session array;
 * jaSession stays null until it is assigned.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DordaVik.Variables
{
    public struct currentEnvironment
    {
        public string path;
        public string mac;
        public string ip;
        public string signno;
        public string msgid;            //具体类在管理界面中初始化
        public string URL;              //事中和事后监管提交URL
        public JArray jaSession;        //集合
    }
}
