// Stand-in for the Platform side of the servers the plug-in talks to.
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public static class PlatformService
    {
        public static JObject Handle(JObject req, Db db)
        {
            return Db.Error("not implemented");
        }
    }
}
