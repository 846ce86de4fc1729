using Xceed.Wpf.Toolkit;

namespace MonthValDistro.Custom_Controls
{
    /// <summary>
    /// Spin box for a weight of the ratio table, read as 0 while empty.
    /// </summary>
    public class WeightBox : DoubleUpDown
    {
        public double WValue => Value ?? 0;
    }
}
