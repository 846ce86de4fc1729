/*
 * Fills three week-by-weekday grids for the displayed month: the day numbers, and the major and
 * minor entries of the window's ratio table. Update reads both the month control's 0/1 mask and
 * that table, so MainWindow.Update must run first. Fill then rebuilds each bound collection, one
 * row per week.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;

namespace MonthValDistro.Custom_Controls
{
    public partial class Data_Distro : UserControl
    {
        public List<List<double>> Major_Matrix;
        public List<List<double>> Minor_Matrix;

        public ObservableCollection<Simple_Week> Major_Col { get; set; }
        public ObservableCollection<Simple_Week> Minor_Col { get; set; }
        public ObservableCollection<Simple_Week> Month_Col { get; set; }
        public bool MajorMaxState { get; set; }
        public bool MinorMaxState { get; set; }

        public Data_Distro()
        {
            InitializeComponent();
            Major_Col = new();
            Minor_Col = new();
            Month_Col = new();
            // Binding to the control itself exposes the three collections, whose Clear and Add
            // calls notify the grids.
            DataContext = this;
        }
        /// <summary>
        /// Fills the three grids from the month's mask and the ratio table.
        /// </summary>
        public void Update(DateTime Dat)
        {
            var Mask = MainWindow.Month_Display.Identity;
            var Start = (int)Dat.First().DayOfWeek;
            // Every day the mask marks gets the same single ratio, and other cells stay 0.
            Major_Matrix = Mask.RMultiplyBy(MainWindow.Main.Ratio_Table[1][0]);
            Minor_Matrix = Mask.RMultiplyBy(MainWindow.Main.Ratio_Table[2][0]);
            // A marked cell's day is r * 7 + c - Start + 1. With the 1st on a Wednesday, Start is
            // 3, so row 0 column 3 gives 1 and row 1 column 0 gives 5.
            Fill(Month_Col, Mask.Select((Row, r) => Row.Select((X, c) => (X == 0) ? 0d : r * 7 + c - Start + 1).ToList()));
            Fill(Major_Col, Major_Matrix);
            Fill(Minor_Col, Minor_Matrix);
        }
        static void Fill(ObservableCollection<Simple_Week> Col, IEnumerable<List<double>> Rows)
        {
            Col.Clear();
            foreach (var R in Rows) { Col.Add(new() { Week_Values = R, Sunday = Cell_Text(R[0]), Monday = Cell_Text(R[1]), Tuesday = Cell_Text(R[2]), Wednesday = Cell_Text(R[3]), Thursday = Cell_Text(R[4]), Friday = Cell_Text(R[5]), Saturday = Cell_Text(R[6]) }); }
        }
        /// <summary>
        /// Zero shows as empty text, and other values keep up to three decimals, so 1.23456 shows
        /// as "1.235".
        /// </summary>
        static string Cell_Text(double X) => (X == 0) ? "" : X.ToString("0.###");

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
