using MonthValDistro;
using System;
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
        Assert.Equal(Holiday.None, HolidayHandler.Check(new(Year, 12, 25, 12, 0, 0)));
    }

    [Fact]
    public void Name_Shows_The_Double_Underscore_As_An_Apostrophe() => Assert.Equal("President's Day", Holiday.President__s_Day.Name());
}
