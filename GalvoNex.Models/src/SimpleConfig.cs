/*
 * Holds the language setting as a single string property.
 */
namespace GalvoNex.Models
{
    /// <summary>
    /// 存储本地化设定的model
    /// </summary>
    public class SimpleConfig
    {
        public string Lang { get; set; }
    }
}
