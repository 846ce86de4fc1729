using System;
using System.Collections.Generic;
using System.Linq;

namespace MonthValDistro
{
	/// <summary>
	/// Keeps a process-wide cache of dates to holidays that grows with every month checked and is
	/// never cleared.
	/// </summary>
	public static class HolidayHandler 
	{
		public static Dictionary<DateTime, Holiday> Logged_Dates = new();
		
	
		/// <summary>
		/// A later entry for the same date overwrites the earlier one.
		/// </summary>
		public static Holiday Log_Date(DateTime DT , Holiday Holiday)
		{
			Logged_Dates[DT] = Holiday;
			return Holiday;
		}
		public static string Name(this Holiday Holiday) => Holiday switch
		{
			Holiday.None => "None",
			_ => Holiday.ToString().Replace("__", "'").Replace("_"," ")
		};
		public static void Log_Month(DateTime DT)
		{
			var D = DT.First();
			var Jan = D.AddMonths(1 - D.Month);

			// January 1 of DT's year, and of the next, whose first days December's last tiles show.
			Log_Date(Jan, Holiday.New_Years_Day);
			Log_Date(Jan.AddYears(1), Holiday.New_Years_Day);

			// The nth Monday is the first Monday on or after day 7 * (n - 1) + 1 of its month; May's
			// last Monday is the first on or after the 25th.
			var MLK = Jan.AddDays(14).On_Or_After(DayOfWeek.Monday);
			Logged_Dates[MLK] = Holiday.MLK_day;

			var Labor_Day = Jan.AddMonths(8).On_Or_After(DayOfWeek.Monday); //Sep
			var Columbus = Jan.AddMonths(9).AddDays(7).On_Or_After(DayOfWeek.Monday); // Oct
			var Presidents_Day = Jan.AddMonths(1).AddDays(14).On_Or_After(DayOfWeek.Monday);//Feb
			var Memorial_Day = Jan.AddMonths(4).AddDays(24).On_Or_After(DayOfWeek.Monday); //May

			// The fixed-date and named-weekday holidays are logged only when DT falls in the
			// current real month.
			if (D.Date == DateTime.Now.First().Date || D.Date == DateTime.Now.Last().Date)
			{
				Logged_Dates[Presidents_Day] = Holiday.President__s_Day;
				Logged_Dates[Memorial_Day] = Holiday.Memorial_Day;
				Logged_Dates[Labor_Day] = Holiday.Labor_Day;
				Logged_Dates[Columbus] = Holiday.Columbus_Day;


				Logged_Dates[new(D.Year, 7, 4)] = Holiday.Independence_Day;
				Logged_Dates[new(D.Year, 11, 11)] = Holiday.Veteran__s_Day;
				Logged_Dates[new(D.Year, 12 , 25)] = Holiday.Christmas;


				// Thanksgiving, the fourth Thursday of November.
				var Thanksgiving = Jan.AddMonths(10).AddDays(21).On_Or_After(DayOfWeek.Thursday);
				Logged_Dates[Thanksgiving] = Holiday.Thanksgiving_Day;
				//Black Friday
				Logged_Dates[Thanksgiving.AddDays(1)] = Holiday.Black_Friday;
			}
		}
		/// <summary>
		/// Logs DT's month before the lookup, so every call can add entries. The lookup uses the
		/// exact DateTime, so a time-of-day part fails to match.
		/// </summary>
		public static Holiday Check(DateTime DT)
		{
			Log_Month(DT);

			return Logged_Dates.ContainsKey(DT) ? Logged_Dates[DT] : Holiday.None;
		}
	}
}
