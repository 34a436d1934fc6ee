namespace ContentCore.Util
{
    /// <summary>
    /// Extension form of the publicFun string helpers.
    /// </summary>
    public static class StringExtensions
    {
        public static string GetString(this string s, string sep, bool first)
        {
            return publicFun.GetString(s, sep, first);
        }
    }
}
