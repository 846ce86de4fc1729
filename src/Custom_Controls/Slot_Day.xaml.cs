using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MonthValDistro.Custom_Controls
{
    public partial class Slot_Day : UserControl
    {
        /// <summary>
        /// Display properties of one day tile, bound from its XAML.
        /// </summary>
        public bool Show_Tab { get; set; }
        public string Text_1 { get; set; }
        public string Text_2 { get; set; }
        public string Text_SubText { get; set; }
        public Brush FG_Text_1 { get; set; }
        public Brush FG_Text_2 { get; set; }
        public Brush BG_Text { get; set; }
        public Brush BG_Block { get; set; }
        public HorizontalAlignment HA_Text_2 { get; set; }
    }
}
