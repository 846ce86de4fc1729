using System.Collections.Generic;
using System.Windows.Controls;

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
    }
}
