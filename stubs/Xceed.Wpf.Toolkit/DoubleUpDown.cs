// Stand-in for Extended.Wpf.Toolkit's DoubleUpDown, which the package registry here does not serve:
// a plain TextBox in place of the spin box, with only the member the program calls.
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    public class DoubleUpDown : TextBox
    {
        /// <summary>
        /// The number typed into the box, null while the text is no number; setting it shows it.
        /// </summary>
        public double? Value
        {
            get => double.TryParse(Text, out var V) ? V : null;
            set => Text = value?.ToString() ?? "";
        }
    }
}
