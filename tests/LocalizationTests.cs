using System.Globalization;
using System.Threading;
using Localization;
using Xunit;

public class LocalizationTests
{
    [Fact]
    public void TextFollowsUICultureAndUnknownKeyComesBack()
    {
        // Tests can share the thread, so the culture is put back whatever happens.
        var saved = Thread.CurrentThread.CurrentUICulture;
        try
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
            Assert.Equal("位", LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_8"));
            Assert.Equal("应用ID", LanguageManager.Instance.getLocaltionStr("APPID"));
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            Assert.Equal("bit", LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_8"));
            // A missing key comes back unchanged.
            Assert.Equal("NO_SUCH_KEY", LanguageManager.Instance.getLocaltionStr("NO_SUCH_KEY"));
        }
        finally
        {
            Thread.CurrentThread.CurrentUICulture = saved;
        }
    }
}
