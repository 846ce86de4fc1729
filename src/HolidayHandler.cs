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
			var D2 = DT.Last();
			var Jan = D.AddMonths(1 - D.Month);

			// January 1 of DT's year, and of the next, whose first days December's last tiles show.
			Log_Date(Jan, Holiday.New_Years_Day);
			Log_Date(Jan.AddYears(1), Holiday.New_Years_Day);

			// (7 + Day - X.DayOfWeek) % 7 is the days from X to the next Day, 0 when X is that day.
			var MLK = Jan.AddDays((7 + DayOfWeek.Monday - Jan.DayOfWeek) % 7 + 14);
			Logged_Dates[MLK] = Holiday.MLK_day;
			Logged_Dates[Jan.AddDays((7 + MLK.DayOfWeek - Jan.DayOfWeek) % 7 + 14)] = Holiday.MLK_day;
			Logged_Dates[Jan.AddDays(20 - (7 + Jan.AddDays(20).DayOfWeek - MLK.DayOfWeek) % 7)] = Holiday.MLK_day;

			var Presidents = Jan.AddMonths(1).AddDays((7 + DayOfWeek.Monday - Jan.AddMonths(1).DayOfWeek) % 7 + 14); //Feb
			var Memorial = Jan.AddMonths(5).AddDays(-1 - (7 + Jan.AddMonths(4).Last().DayOfWeek - DayOfWeek.Monday) % 7); // May

			var Labor_Day = Jan.AddMonths(8).AddDays((7 + DayOfWeek.Monday - Jan.AddMonths(8).DayOfWeek) % 7); //Sep
			var Columbus = Jan.AddMonths(9).AddDays((7 + DayOfWeek.Monday - Jan.AddMonths(9).DayOfWeek) % 7 + 7); // Oct
			var Presidents_Day = Jan.AddMonths(1).AddDays((7 + DayOfWeek.Monday - Jan.AddMonths(1).DayOfWeek) % 7 + 14);//Feb
			var Memorial_Day = Jan.AddMonths(4).AddDays(24 + (7 + DayOfWeek.Monday - Jan.AddMonths(4).AddDays(24).DayOfWeek) % 7); //May

			// The fixed-date and named-weekday holidays are logged only when DT falls in the
			// current real month.
			if (D.Date == DateTime.Now.First().Date || D.Date == DateTime.Now.Last().Date)
			{
				Logged_Dates[Memorial] = Holiday.Memorial_Day;
				Logged_Dates[Presidents] = Holiday.President__s_Day;

				Logged_Dates[Presidents_Day] = Holiday.President__s_Day;
				Logged_Dates[Memorial_Day] = Holiday.Memorial_Day;
				Logged_Dates[Labor_Day] = Holiday.Labor_Day;
				Logged_Dates[Columbus] = Holiday.Columbus_Day;


				// The year is the later of D and D2. Both come from the same month, so this is
				// DT's year.
				Logged_Dates[MLK] = Holiday.MLK_day;
				Logged_Dates[Presidents_Day] = Holiday.President__s_Day;
				Logged_Dates[new(Math.Max(D.Year, D2.Year), 7, 4)] = Holiday.Independence_Day;
				Logged_Dates[new(Math.Max(D.Year, D2.Year), 11, 11)] = Holiday.Veteran__s_Day;
				Logged_Dates[new(Math.Max(D.Year, D2.Year), 12 , 25)] = Holiday.Christmas;


				//Thanks giving IE
				// The fourth Thursday of November: its first Thursday, then 21 days on.
				Logged_Dates[Jan.AddMonths(10).AddDays((7 + DayOfWeek.Thursday - Jan.AddMonths(10).DayOfWeek) % 7 + 21)] = Holiday.Thanksgiving_Day;
				//Black Friday
				Logged_Dates[Logged_Dates.Last(x => x.Value == Holiday.Thanksgiving_Day).Key.AddDays(1)] = Holiday.Black_Friday;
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
