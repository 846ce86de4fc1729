using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MonthValDistro.Custom_Controls
{
    public partial class Slot_Month : UserControl
    {
        public Dictionary<int, string> Day_Header;
        public Dictionary<int, Slot_Day> Day_Array;
        public List<Slot_Day> Day_Slots;
        /// <summary>
        /// Non-zero mask of the distribution matrix, as made by Get_Identity.
        /// </summary>
        public List<List<double>> Identity;
        /// <summary>
        /// The displayed month.
        /// </summary>
        public DateTime Date { get; set; } = DateTime.Today;

        public Slot_Month()
        {
            InitializeComponent();
            Day_Header = Enumerable.Range(0, 7).ToDictionary(X => X, X => ((DayOfWeek)X).ToString());
            Day_Slots = Enumerable.Range(0, 42).Select(X => new Slot_Day()).ToList();
            foreach (var X in Day_Header.Values) { Header_Row.Children.Add(new TextBlock { Text = X, HorizontalAlignment = HorizontalAlignment.Center }); }
            foreach (var X in Day_Slots) { Day_Grid.Children.Add(X); }
        }
        /// <summary>
        /// Dates the tiles from the Sunday of the 1st's week, a week earlier when the 1st is a Sunday,
        /// and greys the day numbers that Identity leaves at 0.
        /// </summary>
        public void Reload()
        {
            var First = Date.First();
            var Week = (First.DayOfWeek == DayOfWeek.Sunday) ? 7 : 0;
            Day_Array = new();
            for (var i = 0; i < Day_Slots.Count; i++)
            {
                var Key = i - (int)First.DayOfWeek - Week;
                var M = i - Week;
                Day_Slots[i].FG_Text_1 = (M < 0 || M / 7 >= Identity.Count || Identity[M / 7][M % 7] == 0) ? Brushes.Gray : Brushes.Black;
                Day_Slots[i].Update(First.AddDays(Key));
                Day_Array[Key] = Day_Slots[i];
            }
        }
        /// <summary>
        /// Tile i shows row i of Values.
        /// </summary>
        public void Set_Day_Values(List<List<double>> Values)
        {
            foreach (var (Slot, Row) in Day_Slots.Zip(Values))
            {
                Slot.Text_SubText = string.Join(" ", Row.Select(X => X.ToString("0.###")));
                Slot.Refresh();
            }
        }
    }
}
