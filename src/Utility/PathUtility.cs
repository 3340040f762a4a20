/*
 * Joins two path parts with one slash, trimming all slashes at the seam: "a/" and "/b" give "a/b".
 */
namespace Utility.ResourceSystem
{
    public static class PathUtility
    {
        public static string Combine(string a, string b)
        {
            return a.TrimEnd('/') + "/" + b.TrimStart('/');
        }
    }
}
