using System.Globalization;
using System.Resources;

namespace ContentCore.Properties
{
    /// <summary>
    /// The texts of ContentCore, read from Resources.resx.
    /// </summary>
    public class Resources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager("ContentCore.Properties.Resources", typeof(Resources).Assembly);

        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// Warning shown before the frequency or channel of a device is changed.
        /// </summary>
        public static string Tip_Frequency_H => resourceManager.GetString("Tip_Frequency_H", Culture);
    }
}
