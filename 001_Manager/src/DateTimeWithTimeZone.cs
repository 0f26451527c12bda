/*
 * Provides the application's clock and time-zone label. A global switch picks either the machine's
 * local zone or UTC shifted by a fixed number of minutes, shared by every caller through static
 * properties.
 */
using System;

namespace Manager
{
    public static class DateTimeWithTimeZone
    {
        /// <summary>
        /// Offset from UTC in minutes, used only when Local is false.
        /// </summary>
        public static int BaseUtcOffset { get; set; }
        public static bool Local { get; set; }

        /// <summary>
        /// The sign is chosen first, then the magnitude is split into hours and minutes; for
        /// example, -330 gives "UTC−05:30" and 0 gives "UTC±00:00".
        /// </summary>
        public static string GetOffsetToUtcString(int baseUtcOffset)
        {
            string s = "UTC";
            if (baseUtcOffset < 0) s += "−";  // Unicode U+2212 'MINUS SIGN'
            if (baseUtcOffset == 0) s += "±";
            if (baseUtcOffset > 0) s += "+";

            var num = baseUtcOffset;
            if (num < 0)
            {
                num *= -1;
            }

            s += TimeSpan.FromMinutes(num).Hours.ToString().PadLeft(2, '0');
            s += ":";
            s += TimeSpan.FromMinutes(num).Minutes.ToString().PadLeft(2, '0');
            return s;
        }

        public static DateTime Now
        {
            get
            {
                if (Local)
                    return DateTime.Now;
                return DateTime.UtcNow.AddMinutes(BaseUtcOffset);
            }
        }

        public static DateTime Today
        {
            get
            {
                if (Local)
                    return DateTime.Now.Date;
                return DateTime.UtcNow.AddMinutes(BaseUtcOffset).Date;
            }
        }

        /// <summary>
        /// When Local is false, the offset is added whatever the Kind, so the input is treated as
        /// UTC.
        /// </summary>
        public static DateTime ToLocalTime(DateTime dateTime)
        {
            if (Local)
                return dateTime.ToLocalTime();
            return dateTime.AddMinutes(BaseUtcOffset);
        }
    }
}
