// Stand-in for the His side of the servers the plug-in talks to.
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public static class HisService
    {
        public static JObject Handle(JObject req, Db db)
        {
            return Db.Error("not implemented");
        }
    }
}
