using System.Text.RegularExpressions;

namespace ValneFen
{
    /// <summary>
    /// Format checks of the date and time texts typed in the program's property grid.
    /// </summary>
    public static class UserMatchFormat
    {
        /// <summary>
        /// A real calendar date written yyyy-MM-dd (month and day may have one digit).
        /// </summary>
        public static bool Match_YYMMDD_Format(string yb_text)
        {
            System.DateTime date;
            return Regex.IsMatch(yb_text, @"^\d{4}-\d{1,2}-\d{1,2}$")
                && System.DateTime.TryParse(yb_text, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date);
        }

        /// <summary>
        /// A time of day written HH:mm:ss, 00:00:00 to 23:59:59.
        /// </summary>
        public static bool Match_HHmmss_Format(string yb_text)
        {
            return Regex.IsMatch(yb_text, @"^([01]?\d|2[0-3]):[0-5]\d:[0-5]\d$");
        }
    }
}
