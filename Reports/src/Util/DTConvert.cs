using System;

namespace Reports.Util
{
    public static class DTConvert
    {
        /// <summary>
        /// The date without its time of day: the start of that day.
        /// </summary>
        public static DateTime RoundDate(DateTime date)
        {
            return date.Date;
        }
    }
}
