using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit;

namespace MonthValDistro.Custom_Controls
{
    public partial class RatioBox : UserControl
    {
        /// <summary>
        /// Spin boxes keyed by int, each mapped to the TextBlock it is paired with.
        /// </summary>
        public Dictionary<int, DoubleUpDown> DUD;
        public Dictionary<DoubleUpDown, TextBlock> DUD_TB;

        /// <summary>
        /// One box a weekday, keyed as DayOfWeek from Sunday, each under its day's name.
        /// </summary>
        public RatioBox()
        {
            InitializeComponent();
            DUD = Enumerable.Range(0, 7).ToDictionary(X => X, X => new DoubleUpDown { Value = 1, MinWidth = 60 });
            DUD_TB = DUD.ToDictionary(X => X.Value, X => new TextBlock { Text = ((DayOfWeek)X.Key).ToString() });
            foreach (var X in DUD.Values) { Boxes.Children.Add(new StackPanel { Margin = new(2), Children = { DUD_TB[X], X } }); }
        }
        /// <summary>
        /// The displayed month as weeks from Sunday: each of its Days days holds its weekday's ratio,
        /// every other place 0.
        /// </summary>
        public IEnumerable<List<double>> GetData2(int Days)
        {
            var Start = (int)MainWindow.Month_Display.Date.First().DayOfWeek;
            for (var W = 0; W * 7 < Start + Days; W++)
            {
                yield return Enumerable.Range(W * 7 - Start, 7).Select(D => (D >= 0 && D < Days) ? DUD[(D + Start) % 7].Value ?? 0 : 0).ToList();
            }
        }
    }
}
