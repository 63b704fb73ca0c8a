using System.Text.RegularExpressions;

namespace TortaliaSoftware.Common
{
    public static class StringExtensions
    {
        /// <summary>
        /// Put a space before each capital letter but the first: "PinToStartMenu" gives
        /// "Pin To Start Menu".
        /// </summary>
        public static string InsertSpaces(this string text)
        {
            return Regex.Replace(text, "(?<=.)([A-Z])", " $1");
        }
    }
}
