/*
 * Checks holiday lookups and the holiday log. Checking today's date first is expected to log the
 * current year's fixed holidays, so later dates can be looked up or read straight from
 * Logged_Dates. Each dated holiday is then held to its calendar rule.
 */
using MonthValDistro;
using System;
using System.Linq;
using Xunit;

public class HolidayHandlerTests
{
    [Fact]
    public void Check_Logs_The_Fixed_Holidays_Once_The_Current_Month_Is_Checked()
    {
        var Year = DateTime.Today.Year;
        HolidayHandler.Check(DateTime.Today);

        Assert.Equal(Holiday.Christmas, HolidayHandler.Check(new(Year, 12, 25)));
        Assert.Equal(Holiday.Independence_Day, HolidayHandler.Logged_Dates[new(Year, 7, 4)]);
        // The same day at noon is expected to give None, so only a date with no time of day
        // matches.
        Assert.Equal(Holiday.None, HolidayHandler.Check(new(Year, 12, 25, 12, 0, 0)));

        // A check in another month adds no holiday of its own, and each holiday keeps to its rule.
        HolidayHandler.Check(new(Year, DateTime.Today.Month % 12 + 1, 10));
        // Exactly 11 distinct holidays are expected for this year, so the extra check in another
        // month must add none.
        Assert.Equal(11, HolidayHandler.Logged_Dates.Where(X => X.Key.Year == Year).Select(X => X.Value).Distinct().Count());
        // Every key must be a bare date. Each floating holiday must fall in its one-week window,
        // e.g. Thanksgiving on a Thursday from the 22nd to the 28th, and Black Friday on the
        // Friday one day later.
        Assert.All(HolidayHandler.Logged_Dates, X => Assert.True(X.Key == X.Key.Date && X.Value switch
        {
            Holiday.New_Years_Day => X.Key is { Month: 1, Day: 1 },
            Holiday.MLK_day => X.Key is { Month: 1, DayOfWeek: DayOfWeek.Monday, Day: >= 15 and <= 21 },
            Holiday.President__s_Day => X.Key is { Month: 2, DayOfWeek: DayOfWeek.Monday, Day: >= 15 and <= 21 },
            Holiday.Memorial_Day => X.Key is { Month: 5, DayOfWeek: DayOfWeek.Monday, Day: >= 25 },
            Holiday.Labor_Day => X.Key is { Month: 9, DayOfWeek: DayOfWeek.Monday, Day: <= 7 },
            Holiday.Columbus_Day => X.Key is { Month: 10, DayOfWeek: DayOfWeek.Monday, Day: >= 8 and <= 14 },
            Holiday.Thanksgiving_Day => X.Key is { Month: 11, DayOfWeek: DayOfWeek.Thursday, Day: >= 22 and <= 28 },
            Holiday.Black_Friday => X.Key is { Month: 11, DayOfWeek: DayOfWeek.Friday, Day: >= 23 and <= 29 },
            _ => true
        }, $"{X.Value} on {X.Key}"));
    }

    [Fact]
    public void Name_Shows_The_Double_Underscore_As_An_Apostrophe() => Assert.Equal("President's Day", Holiday.President__s_Day.Name());
}
