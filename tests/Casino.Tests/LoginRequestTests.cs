using Xunit;

namespace Casino.Tests
{
    public class LoginRequestTests
    {
        [Fact]
        public void AppLunchDetails_carries_the_login_and_device_fields()
        {
            using (new Session())
            {
                JSONObject req = new JSONObject(SocketEventManager.Inst.AppLunchDetails("demo", "secret").ToString());
                JSONObject data = req.GetField("data");
                Assert.Equal("AppLunchDetails", req.GetField("en").ToString().Trim('"'));
                Assert.Equal("demo", data.GetField("user_name").ToString().Trim('"'));
                Assert.Equal("secret", data.GetField("password").ToString().Trim('"'));
                Assert.Equal(GS.Inst.DEVICE_Id, data.GetField("device_id").ToString().Trim('"'));
                Assert.Equal(GS.Inst.OS_Info, data.GetField("android_version").ToString().Trim('"'));
                Assert.Equal("Desktop", data.GetField("device_type").ToString().Trim('"'));
                Assert.Equal(Casino_Config.Inst.Version, data.GetField("app_version").ToString().Trim('"'));
            }
        }
    }
}
