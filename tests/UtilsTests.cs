/*
 * Checks the ratio-table helpers on small hand-built tables.
 */
using MonthValDistro;
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class UtilsTests
{
    [Fact]
    public void Identity_And_CountN0_Mark_The_Days_That_Take_A_Share()
    {
        // A month from a Wednesday, with Saturday's ratio at 0.
        var Ma = new List<List<double>> { new() { 0, 0, 0, 1, 1, 0.5, 0 }, new() { 2, 1, 1, 1, 1, 0.5, 0 } };

        Assert.Equal(new List<List<double>> { new() { 0, 0, 0, 1, 1, 1, 0 }, new() { 1, 1, 1, 1, 1, 1, 0 } }, Ma.Get_Identity());
        // Nonzero entries counted: 3 in the first row plus 6 in the second gives 9.
        Assert.Equal(9, Ma.CountN0());
    }

    [Fact]
    public void RepeatUntil_Gives_Offset_Empty_Rows_Then_The_Rows_In_Turn()
    {
        var Ma = new List<List<double>> { new() { 1 }, new() { 2 } };

        // A total of 35 with 7 blank leading rows gives 42 rows. The table's rows then follow,
        // repeating from row 0.
        var Sunday_Start = Ma.RepeatUntil(0, 35, 7);
        Assert.Equal(42, Sunday_Start.Count);
        Assert.All(Sunday_Start.Take(7), Assert.Empty);
        Assert.Equal(new double[] { 1, 2, 1 }, Sunday_Start.Skip(7).Take(3).Select(X => X.Single()));

        // Starting at row 1 with no blank rows gives 2, 1, 2.
        Assert.Equal(new double[] { 2, 1, 2 }, Ma.RepeatUntil(1, 3, 0).Select(X => X.Single()));
    }
}
