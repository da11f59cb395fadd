/*
 * Converts between DateTime and two integers, a Julian day number and seconds since midnight, and
 * back into text or a DateTime through OLE Automation dates.
 */
using System;

namespace AccuPocketCom
{
class JulianDate
{
    /// <summary>
    /// Shifts the year to start in March, so January and February count as months 10 and 11 of the
    /// year before, and leap days fall at the year's end. 146097/4 and 1461/4 add the days of whole
    /// centuries and years, and (153 * mm + 2) / 5 adds those of earlier months.
    /// </summary>
    public static UInt32 GetDate(DateTime dateTime)
    {
        uint yy, mm, dd;
        yy = (uint)dateTime.Year;
        mm = (uint)dateTime.Month;
        dd = (uint)dateTime.Day;

        if (yy <= 99)
        {
            yy = yy + 1900;
        }

        if (mm > 2)
        {
            mm = mm - 3;
        }
        else
        {
            mm = mm + 9;
            yy = yy - 1;
        }

        uint g_day_number;
        uint centuries, decades;

        centuries = yy / 100u;
        decades = yy - (100u * centuries);

        g_day_number = ((146097u * centuries) >> 2) +
                       ((1461u * decades) >> 2) +
                       ((153u * mm) + 2u) / 5u +
                       dd + 1721119u;

        return g_day_number;
    }

    public static UInt32 GetTime(DateTime dateTime)
    {
        // E.g. 13:45:30 gives 49530; fractions of a second are dropped.
        return (uint)((dateTime.Hour * 3600) + (dateTime.Minute * 60) + dateTime.Second);

    }

    public static string GetTimeString(string time)
    {
        try
        {
            uint val = Convert.ToUInt32(time);
            // Seconds become a fraction of a day, so 49530 gives about 0.573 and "13:45". Text
            // that is not a number, or is negative, returns an empty string.
            DateTime dt = DateTime.FromOADate(val / 86400.0);
            return dt.ToString("HH:mm");
        }
        catch { return ""; }
    }

    public static string GetDateString(string date)
    {
        try
        {
            uint val = Convert.ToUInt32(date);
            // Subtracting 2415019 turns a day number into an OLE Automation day, e.g. 2451545
            // becomes 36526. "d" uses the current culture's short date.
            DateTime dt = DateTime.FromOADate(val - 2415019.0);
            return dt.ToString("d");
        }
        catch { return ""; }
    }

    public static DateTime JulianDateToDateTime(uint dateData, uint timeData)
    {
        // A timeData of 0 returns the default DateTime even when dateData is valid; values that
        // FromOADate rejects do the same.
        if (timeData > 0)
        {
            try
            {
                DateTime dt = DateTime.FromOADate(dateData - 2415019.0 + (timeData / 86400.0));
                return dt;
            }
            catch
            {
                return new DateTime();
            }
        }
        else
        {
            return new DateTime();
        }
    }
}
}
