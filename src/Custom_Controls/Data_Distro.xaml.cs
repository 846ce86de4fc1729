using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace MonthValDistro.Custom_Controls
{
    public partial class Data_Distro : UserControl
    {
        /// <summary>
        /// Rows of double values used as week matrices.
        /// </summary>
        public List<List<double>> Major_Matrix;
        public List<List<double>> Minor_Matrix;

        public ObservableCollection<Simple_Week> Major_Col { get; set; }
        public ObservableCollection<Simple_Week> Minor_Col { get; set; }
        public ObservableCollection<Simple_Week> Month_Col { get; set; }

        /// <summary>
        /// One grid row, with the day columns bound as strings next to the raw values.
        /// </summary>
        public class Simple_Week
        {
            public List<double> Week_Values;

            public string Sunday { get; set; }
            public string Monday { get; set; }
            public string Tuesday { get; set; }
            public string Wednesday { get; set; }
            public string Thursday { get; set; }
            public string Friday { get; set; }
            public string Saturday { get; set; }
        }
    }
}
