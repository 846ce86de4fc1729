/*
 * Date, brush, parsing and list-of-lists helpers, where a matrix is a list of week rows. The
 * Select-based helpers build new lists. AddToFirst and RAddToFirst copy the rows before changing
 * them, while Revers changes the list it is given.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Media;

namespace MonthValDistro
{
    public static class Utils
    {
        public struct Season
        {
            public static Brush Winter = new SolidColorBrush(Color.FromArgb(255, 0xA4, 0xC8, 0xFF));
            public static Brush Spring = new SolidColorBrush(Color.FromArgb(255, 0x93, 0xED, 0x93));
            public static Brush Summer = new SolidColorBrush(Color.FromArgb(255, 0xFF, 0xA5, 0xA5));
            public static Brush Fall = new SolidColorBrush(Colors.Orange);
        }
        /// <summary>
        /// Days per month, with February at 28.
        /// </summary>
        public static Dictionary<int, int> MonthNum = new()
        {
            { 1 , 31 } ,
            { 2 , 28 } ,
            { 3 , 31 } ,
            { 4 , 30 } ,
            { 5 , 31 } ,
            { 6 , 30 } ,
            { 7 , 31 } ,
            { 8 , 31 } ,
            { 9 , 30 } ,
            { 10 , 31 } ,
            { 11 , 30 } ,
            { 12 , 31 } ,
        };
        public static Dictionary<int, Brush> Season_Brushs = new()
        {
            { 1 , Season.Winter } ,
            { 2 , Season.Winter } ,
            { 3 , Season.Spring } ,
            { 4 , Season.Spring } ,
            { 5 , Season.Spring } ,
            { 6 , Season.Summer } ,
            { 7 , Season.Summer } ,
            { 8 , Season.Summer } ,
            { 9 , Season.Fall } ,
            { 10 , Season.Fall } ,
            { 11 , Season.Fall } ,
            { 12 , Season.Winter } ,
        };

        /// <summary>
        /// Steps back Day - 1 days from midnight, so 17 March goes back 16 days to 1 March.
        /// </summary>
        public static DateTime First(this DateTime DT) => DT.Date.AddDays(-DT.Day + 1);
        /// <summary>
        /// Gives the last millisecond of DT's month, not midnight of its last day.
        /// </summary>
        public static DateTime Last (this DateTime DT) => DT.Date.First().AddMonths(1).AddMilliseconds(-1);
        /// <summary>
        /// The first Day on or after DT: (7 + Day - DT.DayOfWeek) % 7 days on, 0 when DT is that day.
        /// </summary>
        public static DateTime On_Or_After(this DateTime DT, DayOfWeek Day) => DT.AddDays((7 + Day - DT.DayOfWeek) % 7);

        /// <summary>
        /// Pads one-character parts so "3/7/2024" becomes "03/07/2024" before the exact MM/dd/yyyy
        /// parse. Text not in that shape makes ParseExact throw.
        /// </summary>
        public static DateTime ToDate(this string item) => DateTime.ParseExact(string.Join("/", item.Split('/').Clean()), "MM/dd/yyyy", CultureInfo.InvariantCulture);
        public static DateTime ToDate(string M , string D , string Y) => string.Join("/", new string[] { M , D , Y }).ToDate();
        public static DateTime ToDate(int M , int D , int Y) => string.Join("/", new string[] { M.ToString() , D.ToString() , Y.ToString() }).ToDate();
        /// <summary>
        /// Indexes Season_Brushs by month, which has a brush for each month 1 to 12.
        /// </summary>
        public static Brush Get_Season_Brush(this DateTime Dat) => Utils.Season_Brushs[Dat.Month];

        public static SolidColorBrush ToBrush(this Color myColor) => new SolidColorBrush(myColor);

        /// <summary>
        /// Only one-character parts are padded; longer or empty parts pass through unchanged.
        /// </summary>
        public static string[] Clean(this string[] tem) => tem.Select(x => (x.Length == 1) ? $"0{x}" : x).ToArray();

        /// <summary>
        /// Parses the value's text, so a double must print as a whole number: 31 works, but 30.5
        /// makes int.Parse throw.
        /// </summary>
        public static int ToInt32<T>(this T Obj) => int.Parse(Obj.ToString());
        /// <summary>
        /// A null value gives 0 instead of being parsed.
        /// </summary>
        public static int SafeToInt32<T>(this T Obj) => Obj == null ? 0 : Obj.ToInt32();
        public static double ToDouble<T>(this T Obj) => double.Parse(Obj.ToString());
        public static List<List<double>> Get_Identity(this List<List<double>> Ma) => Ma.Select(X => X.Select(x => (x == 0) ? 0d : 1d).ToList()).ToList();
        /// <summary>
        /// Reverses the given list in place and returns that same list.
        /// </summary>
        public static List<T> Revers<T>(this List<T> Ma) { Ma.Reverse(); return Ma; }
        public static int CountN0(this List<double> Ma) => Ma.Count(X => X != 0);
        public static int CountN0(this List<List<double>> Ma) => Ma.SelectMany(X => X.Where(x => x != 0)).Count();
        /// <summary>
        /// Only nonzero entries get Num added, so masked-out days stay 0.
        /// </summary>
        public static List<double> N0AddTo(this List<double> Ma, double Num) => Ma.Select(X => (X == 0) ? 0d : X + Num).ToList();
        public static List<List<double>> N0AddTo(this List<List<double>> Ma, double Num) => Ma.Select(X => X.N0AddTo(Num)).ToList();
        public static List<double> MultiplyBy(this List<double> Ma , double Num) => Ma.Select(X => X * Num).ToList();
        public static List<List<double>> MultiplyBy(this List<List<double>> Ma , double Num) => Ma.Select(X => X.MultiplyBy(Num)).ToList();
        /// <summary>
        /// Keeps only whether each entry is nonzero, so [0, 2.5, 1] multiplied by 4 gives [0, 4,
        /// 4].
        /// </summary>
        public static List<double> RMultiplyBy(this List<double> Ma, double Num) => Ma.Select(X => ((X == 0) ? 0d : 1d) * Num).ToList();
        public static List<List<double>> RMultiplyBy(this List<List<double>> Ma, double Num) => Ma.Select(X => X.RMultiplyBy(Num)).ToList();
        public static double Sum(this List<List<double>> Ma) => Ma.Select(X => X.Sum()).Sum();
        public static List<List<double>> AddToFirst(this List<List<double>> Ma, double Num)
        {
            // Copies each row first so the caller's lists stay unchanged. Ma needs a first row.
            Ma = Ma.Select(X => X.ToList()).ToList();
            for (var i = 0; i < Ma[0].Count; i++) { Ma[0][i] += Num; }
            return Ma;
        }
        public static List<List<double>> RAddToFirst(this List<List<double>> Ma, double Num)
        {
            Ma = Ma.Select(X => X.ToList()).ToList();
            // Like AddToFirst, but zero entries in the first row stay zero.
            for (var i = 0; i < Ma[0].Count; i++) { Ma[0][i] = (Ma[0][i] == 0) ? 0 : Num + Ma[0][i]; }
            return Ma;
        }
        public static double Maxx(this List<double> Ma) => Ma.Max();
        public static double Maxx(this List<List<double>> Ma)
        {
            // Seeding with Ma[0][0] needs a nonempty first row. An all-negative matrix still
            // yields its true maximum.
            var ret = Ma[0][0];
            foreach (var i in Ma) { foreach (var x in i) { ret = Math.Max(ret, x); } }
            return ret;
        }
        /// <summary>
        /// Dividing by 0 follows double rules and gives infinities or NaN rather than an exception.
        /// </summary>
        public static List<double> DivideBy(this List<double> Ma, double Num) => Ma.Select(X => X / Num).ToList();
        public static List<List<double>> DivideBy(this List<List<double>> Ma, double Num) => Ma.Select(X => X.DivideBy(Num)).ToList();
        /// <summary>
        /// Offset empty rows, then Count rows taken in turn from Ma, beginning at row Start.
        /// </summary>
        public static List<List<double>> RepeatUntil(this List<List<double>> Ma, int Start, int Count, int Offset) => Enumerable.Range(0, Offset).Select(X => new List<double>()).Concat(Enumerable.Range(Start, Count).Select(X => Ma[X % Ma.Count])).ToList();
    }
}
