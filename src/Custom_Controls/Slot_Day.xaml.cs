/*
 * Holds one calendar tile's bindable values and fills them from a date: the day number, a holiday
 * name from HolidayHandler.Check, a holiday tab flag and a background brush by season.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MonthValDistro.Custom_Controls
{
    public partial class Slot_Day : UserControl
    {
        public bool Show_Tab { get; set; }
        public string Text_1 { get; set; }
        public string Text_2 { get; set; }
        public string Text_SubText { get; set; }
        public Brush FG_Text_1 { get; set; }
        public Brush FG_Text_2 { get; set; }
        public Brush BG_Text { get; set; }
        public Brush BG_Block { get; set; }
        public HorizontalAlignment HA_Text_2 { get; set; }
        public DateTime Date { get; set; }

        public Slot_Day()
        {
            InitializeComponent();
            // Defaults are black text and white backgrounds. Slot_Month.Reload may set FG_Text_1
            // to grey before calling Update, and the Refresh at its end then shows it.
            FG_Text_1 = FG_Text_2 = Brushes.Black;
            BG_Text = BG_Block = Brushes.White;
            HA_Text_2 = HorizontalAlignment.Right;
        }
        /// <summary>
        /// Shows Dat's day number, holiday and season.
        /// </summary>
        public void Update(DateTime Dat)
        {
            Date = Dat;
            var Holiday = HolidayHandler.Check(Dat);
            Text_1 = Dat.Day.ToString();
            Text_2 = Holiday.Name();
            // Text_2 reads "None" on ordinary days, and only a holiday turns the tab on.
            Show_Tab = Holiday != Holiday.None;
            BG_Block = Dat.Get_Season_Brush();
            Refresh();
        }
        /// <summary>
        /// The properties are plain, so the bindings read them again through a new DataContext.
        /// </summary>
        public void Refresh() { DataContext = null; DataContext = this; }
    }
}
