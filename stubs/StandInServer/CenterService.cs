// Stand-in for the Center side of the servers the plug-in talks to.
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public static class CenterService
    {
        public static object Handle(JObject req, Db db)
        {
            return Db.Error("not implemented");
        }
    }
}
