/*
 * Builds a three-entry ratio table and the month's 0/1 day mask from the weekday ratio boxes, then
 * passes them to the week grids and the month tiles. The constructor sets the static references
 * the other controls read before calling Update. Update runs before Distribute, which needs both
 * results.
 */
using MonthValDistro.Custom_Controls;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using static MonthValDistro.Custom_Controls.Data_Distro;

namespace MonthValDistro
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public static MainWindow Main { get; private set; }
        public static Data_Distro Data_Display { get; private set; }
        public static Slot_Month Month_Display { get; private set; }
        public double[][] Ratio_Table;
        public int N0Count;

        public MainWindow()
        {
            InitializeComponent();
            Main = this;
            Data_Display = Week_Distro;
            Month_Display = Month_Slot;
            Update();
            Distribute();
        }
        void Distribute_Click(object sender, RoutedEventArgs e) { Update(); Distribute(); }

        public void Update()
        {
            var Dat = Month_Display.Date;
            // Last is a millisecond before the next month begins, so a 31-day month gives about
            // 30.99999999, which Round makes 31.
            var Diff = (Dat.Last() - Dat.First()).TotalDays;

            var MaxVal = 1.25;
            var Min_p = -10;
            var Max_p = 10;

            var MI_Dist = Week_Distro.MinorMaxState;
            var MA_Dist = Week_Distro.MajorMaxState;

            var Min_Inc = 0.00;
            var Maj_Inc = 0.03;
            var Scalar = ((MI_Dist) ? 0.00 : 1.00);

            // With Min_Inc at 0, MAX_MO is 125 clamped to 10, divided by 100, giving 0.1. With
            // both states off, MAX_WE is 100 / 10 = 10 and MAX_DAY is 100 / (10 * 0.1 * 100) = 1.
            Func<double> MAX_MO = () => Math.Max(Min_p , Math.Min(Max_p , ((Min_Inc * (Major_Tab.WValue + ((MI_Dist) ? 1 : 0)) + MaxVal) * 100))) / 100;
            Func<double> MAX_WE = () => ((MA_Dist) ? 0 : 100 / (MAX_MO() * 100));
            // MAX_WE is 0 when the major max state is on, so MAX_DAY is 0 then too.
            Func<double> MAX_DAY = () => ((MI_Dist || MA_Dist) ? 0 : 100 / (MAX_WE() * MAX_MO() * 100));

            // Entry 0 feeds each tile, and entries 1 and 2 feed the major and minor grids. With
            // both states off, entry 0 is 0.9 + 10 * 1 = 10.9.
            Ratio_Table = new double[][] { new double[] {  ((1 - MAX_MO())) + MAX_WE() * MAX_DAY() } ,
                                        new double[] {  MAX_MO() * ((1 - (Maj_Inc * ((MinorSize.WValue + Scalar))))) + ((MA_Dist) ? 0 : (MAX_WE()) * (1 - MinorSize.WValue * Scalar) * MAX_DAY()) } ,
                                        new double[] {  (MAX_MO() * Maj_Inc * (MinorSize.WValue + Scalar)) + ((MA_Dist) ? 0 : MAX_WE() * (1 - MAX_DAY())) }  };





            var Ma = Ratio_Box.GetData2(Math.Round(Diff).ToInt32()).ToList();

            Month_Display.Identity = Ma.Get_Identity();
            N0Count = Ma.CountN0();


            Month_Display.Reload();
        }
        public void Distribute()
        {
            Week_Distro.Update(Month_Display.Date);

            // An offset of 7 blanks the extra leading week that Slot_Month shows when the 1st is a
            // Sunday. After that, 35 tiles each get entry 0's single value.
            Month_Display.Set_Day_Values(Ratio_Table[0].Select(X => new double[] { X }.ToList()).ToList().RepeatUntil(0 , 42 - 7 , Month_Display.Date.First().DayOfWeek == DayOfWeek.Sunday ? 7 : 0));
            
            // Day_Array key 0 is the month's 1st.
            Day_Display.Update(Month_Display.Day_Array[0].Date);
        }
    }
}
