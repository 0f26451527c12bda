/*
 * Checks two pieces of process-wide state: the business clock, which with Local off shifts UTC by
 * BaseUtcOffset minutes and with Local on follows the machine's zone, and the desktop's stored
 * window size, a file whose later edits show up in Size.Current.
 */
using System;
using System.IO;
using Xunit;

namespace Manager.Tests
{
    public class ClockAndDesktopTests
    {
        [Fact]
        public void TheBusinessClockFollowsTheOffsetOrTheMachinesZone()
        {
            try
            {
                DateTimeWithTimeZone.Local = false;
                DateTimeWithTimeZone.BaseUtcOffset = 330;
                DateTime utc = new DateTime(2024, 1, 1, 20, 0, 0, DateTimeKind.Utc);
                // 330 minutes is 5 h 30, so 20:00 UTC on 1 January becomes 01:30 on 2 January,
                // crossing midnight.
                Assert.Equal(new DateTime(2024, 1, 2, 1, 30, 0), DateTimeWithTimeZone.ToLocalTime(utc));
                // Five seconds either side allow for the time between the two clock reads.
                Assert.InRange(DateTimeWithTimeZone.Now - DateTime.UtcNow.AddMinutes(330), TimeSpan.FromSeconds(-5), TimeSpan.FromSeconds(5));
                Assert.Equal(DateTimeWithTimeZone.Now.Date, DateTimeWithTimeZone.Today);

                DateTimeWithTimeZone.Local = true;
                // With Local on, the offset no longer applies and conversion matches
                // DateTime.ToLocalTime.
                Assert.Equal(utc.ToLocalTime(), DateTimeWithTimeZone.ToLocalTime(utc));
                Assert.Equal(DateTime.Now.Date, DateTimeWithTimeZone.Today);

                Assert.Equal("UTC+05:30", DateTimeWithTimeZone.GetOffsetToUtcString(330));
                // Negative offsets use a minus sign rather than a hyphen, and zero uses ±.
                Assert.Equal("UTC−01:30", DateTimeWithTimeZone.GetOffsetToUtcString(-90));
                Assert.Equal("UTC±00:00", DateTimeWithTimeZone.GetOffsetToUtcString(0));
            }
            finally
            {
                // The clock is static, so its defaults are restored even when an assertion fails.
                DateTimeWithTimeZone.Local = false;
                DateTimeWithTimeZone.BaseUtcOffset = 0;
            }
        }

        [Fact]
        public void AWindowSizeSetIsReadBackAndABadFileReadsAsNoSize()
        {
            using (var folder = new TempFolder())
            {
                // The size lives in the user's local application data folder, pointed here at a
                // temporary one before the Size class first reads it.
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder.Path);
                string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Manager", "size");
                Assert.StartsWith(folder.Path, file);

                Assert.Null(ManagerDesktop.IO.Size.Current);
                ManagerDesktop.IO.Size.Current = new Eto.Drawing.Size(800, 600);
                Assert.Equal(new Eto.Drawing.Size(800, 600), ManagerDesktop.IO.Size.Current);
                // Setting the size writes it straight away as width, x, height.
                Assert.Equal("800x600", File.ReadAllText(file));

                // A file that doesn't parse reads back as null instead of throwing.
                File.WriteAllText(file, "800 by 600");
                Assert.Null(ManagerDesktop.IO.Size.Current);
                File.WriteAllText(file, "wide x tall");
                Assert.Null(ManagerDesktop.IO.Size.Current);

                ManagerDesktop.IO.Size.Current = null;
                Assert.Equal(string.Empty, File.ReadAllText(file));
                Assert.Null(ManagerDesktop.IO.Size.Current);
            }
        }
    }
}
