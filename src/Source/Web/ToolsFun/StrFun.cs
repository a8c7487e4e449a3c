/*
 * Parses a leading signed integer from text.
 */
using System.Text.RegularExpressions;

namespace ToolsFun
{
    public static class StrFun
    {
        /// <summary>
        /// 如 C 的 atoi：取字串開頭的整數，沒有則為 0
        /// </summary>
        public static int atoi(string str)
        {
            int value;
            // " 42abc" gives 42; "abc", null or a number too large for int give 0.
            return int.TryParse(Regex.Match(str ?? "", @"^\s*[+-]?\d+").Value, out value) ? value : 0;
        }
    }
}
