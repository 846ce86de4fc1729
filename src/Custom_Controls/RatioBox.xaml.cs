using System.Collections.Generic;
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
    }
}
