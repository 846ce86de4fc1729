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

			// DayOfWeek subtraction gives an offset from -6 to 6, so adding 7 always lands in a
			// later week.
			Log_Date(D.AddDays((DayOfWeek.Monday - D.DayOfWeek) + 7), Holiday.New_Years_Day);
			Log_Date(D.Last().AddDays((DayOfWeek.Saturday - D.Last().DayOfWeek)), Holiday.New_Years_Day);

			var MLK = D2.First().AddDays((DayOfWeek.Monday - D2.First().DayOfWeek) + 14);
			Logged_Dates[MLK] = Holiday.MLK_day;
			Logged_Dates[D2.First().AddDays((D2.First().DayOfWeek - MLK.DayOfWeek) + 7)] = Holiday.MLK_day;
			Logged_Dates[D2.Last().AddDays((D2.Last().DayOfWeek - MLK.DayOfWeek))] = Holiday.MLK_day;

			var Presidents = D2.AddDays(((3 + 7 + DayOfWeek.Monday) - D2.First().DayOfWeek)); //Feb
			var Memorial = D2.AddMonths(3).AddDays(((8 + 2 * 7 - 1 + DayOfWeek.Monday) - D2.AddMonths(3).Last().DayOfWeek)); // May

			var Labor_Day = D.AddMonths(4).AddDays(((8 + DayOfWeek.Monday) - D.AddMonths(4).DayOfWeek)); //Sep
			var Columbus = D.AddMonths(5).AddDays(((9 + 2 * 7 - 1 + DayOfWeek.Monday) - D.AddMonths(5).DayOfWeek)); // Oct
			var Presidents_Day = D.AddMonths(1).AddDays(((3 + 7 + DayOfWeek.Monday) - D.AddMonths(1).DayOfWeek));//Feb
			var Memorial_Day = D2.AddDays(((DayOfWeek.Monday - D2.First().DayOfWeek))); //May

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
				Logged_Dates[new(Math.Max(D.Year , D2.Year) , 1 , 20)] = Holiday.MLK_day;
				Logged_Dates[new(Math.Max(D.Year, D2.Year), 2, 14)] = Holiday.President__s_Day;
				Logged_Dates[new(Math.Max(D.Year, D2.Year), 7, 4)] = Holiday.Independence_Day;
				Logged_Dates[new(Math.Max(D.Year, D2.Year), 11, 11)] = Holiday.Veteran__s_Day;
				Logged_Dates[new(Math.Max(D.Year, D2.Year), 12 , 25)] = Holiday.Christmas;


				//Thanks giving IE
				bool Weird = (D.Year == 2015 && D.Month == 11);
				// Counts back from the month's last day, using the distance to Saturday plus 5
				// days.
				Logged_Dates[(Weird ? D2.Last().Last() : D.Last()).AddDays(-5 - ((DayOfWeek.Saturday - (Weird ? D.Last().Last() : D.Last()).DayOfWeek)))] = Holiday.Thanksgiving_Day;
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
