using System.Globalization;
using System.Resources;

namespace Localization {
    /// <summary>
    /// Gives the localized text of a resource key, in the language of the current UI culture.
    /// </summary>
    public class LanguageManager {
        private static readonly LanguageManager instance = new LanguageManager();

        public static LanguageManager Instance {
            get {
                return instance;
            }
        }

        private LanguageManager() {
        }

        /// <summary>
        /// The text of key: zh-CN resources for a Chinese UI culture, en-US otherwise.
        /// A key that the resources do not hold comes back as the key.
        /// </summary>
        public string getLocaltionStr(string key) {
            ResourceManager rm = CultureInfo.CurrentUICulture.Name.StartsWith("zh") ? zh_CN.ResourceManager : en_US.ResourceManager;
            return rm.GetString(key, CultureInfo.InvariantCulture) ?? key;
        }
    }
}
