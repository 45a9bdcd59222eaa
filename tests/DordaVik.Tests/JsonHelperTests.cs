/*
 * Checks two JsonHelper functions. parseIrisRtnValue returns 0 only when errorCode is 0. It
 * returns -1 with the reply's errorMessage for any other code, and -1 with an exception message
 * when errorCode is missing. Compress drops whitespace between tokens but keeps spaces inside
 * strings.
 */
using DordaVik.Helper;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    public class JsonHelperTests
    {
        [Fact]
        public void PlatformReplyIsSuccessOnlyWithErrorCodeZero()
        {
            string msg;
            Assert.Equal(0, JsonHelper.parseIrisRtnValue(JObject.Parse("{\"errorCode\":0,\"errorMessage\":\"\",\"result\":{}}"), out msg));
            Assert.Equal(-1, JsonHelper.parseIrisRtnValue(JObject.Parse("{\"errorCode\":-1,\"errorMessage\":\"未找到\"}"), out msg));
            Assert.Equal("未找到", msg);
            Assert.Equal(-1, JsonHelper.parseIrisRtnValue(JObject.Parse("{\"errorMessage\":\"无返回码\"}"), out msg));
            Assert.StartsWith("解析Iris返参发生异常", msg);
        }

        [Fact]
        public void CompressKeepsTheSpacesOfStringsAfterAPathEndingInABackslash()
        {
            // The dir value ends in an escaped backslash just before its closing quote; Compress
            // must still see where that string ends and keep the space inside the next value.
            Assert.Equal("{\"dir\":\"D:\\\\MLDR\\\\\",\"name\":\"张 三\"}", JsonHelper.Compress("{ \"dir\": \"D:\\\\MLDR\\\\\", \"name\": \"张 三\" }"));
        }
    }
}
