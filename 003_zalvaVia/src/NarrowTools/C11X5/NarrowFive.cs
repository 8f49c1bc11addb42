using zenleNo.Classs;

namespace zalvaVia.NarrowTools.C11X5
{
    /// <summary>
    /// 窄化工具中的11x5五码项目: the filters that dradaVia's NarrowFormatData fills and its narrow
    /// method reads (App.NarrowFive11X5Project); the resource groups and the result are in the base class.
    /// </summary>
    public class NarrowFive : NarrowFour
    {
        public NarrowItem DinWei5 { get { return _DinWei5; } set { _DinWei5 = value; OnPropertyChanged("DinWei5"); } }
        private NarrowItem _DinWei5;

        public NarrowItem DanMa5 { get { return _DanMa5; } set { _DanMa5 = value; OnPropertyChanged("DanMa5"); } }
        private NarrowItem _DanMa5;

        public ConnectMatc ConnectNum2D_15 { get { return _ConnectNum2D_15; } set { _ConnectNum2D_15 = value; OnPropertyChanged("ConnectNum2D_15"); } }
        private ConnectMatc _ConnectNum2D_15;

        public ConnectMatc ConnectNum2D_25 { get { return _ConnectNum2D_25; } set { _ConnectNum2D_25 = value; OnPropertyChanged("ConnectNum2D_25"); } }
        private ConnectMatc _ConnectNum2D_25;

        public ConnectMatc ConnectNum2D_35 { get { return _ConnectNum2D_35; } set { _ConnectNum2D_35 = value; OnPropertyChanged("ConnectNum2D_35"); } }
        private ConnectMatc _ConnectNum2D_35;

        public ConnectMatc ConnectNum2D_45 { get { return _ConnectNum2D_45; } set { _ConnectNum2D_45 = value; OnPropertyChanged("ConnectNum2D_45"); } }
        private ConnectMatc _ConnectNum2D_45;

        public ConnectMatc ConnectNum3D_125 { get { return _ConnectNum3D_125; } set { _ConnectNum3D_125 = value; OnPropertyChanged("ConnectNum3D_125"); } }
        private ConnectMatc _ConnectNum3D_125;

        public ConnectMatc ConnectNum3D_135 { get { return _ConnectNum3D_135; } set { _ConnectNum3D_135 = value; OnPropertyChanged("ConnectNum3D_135"); } }
        private ConnectMatc _ConnectNum3D_135;

        public ConnectMatc ConnectNum3D_145 { get { return _ConnectNum3D_145; } set { _ConnectNum3D_145 = value; OnPropertyChanged("ConnectNum3D_145"); } }
        private ConnectMatc _ConnectNum3D_145;

        public ConnectMatc ConnectNum3D_235 { get { return _ConnectNum3D_235; } set { _ConnectNum3D_235 = value; OnPropertyChanged("ConnectNum3D_235"); } }
        private ConnectMatc _ConnectNum3D_235;

        public ConnectMatc ConnectNum3D_245 { get { return _ConnectNum3D_245; } set { _ConnectNum3D_245 = value; OnPropertyChanged("ConnectNum3D_245"); } }
        private ConnectMatc _ConnectNum3D_245;

        public ConnectMatc ConnectNum3D_345 { get { return _ConnectNum3D_345; } set { _ConnectNum3D_345 = value; OnPropertyChanged("ConnectNum3D_345"); } }
        private ConnectMatc _ConnectNum3D_345;

        public ConnectMatc ConnectNum4D_All { get { return _ConnectNum4D_All; } set { _ConnectNum4D_All = value; OnPropertyChanged("ConnectNum4D_All"); } }
        private ConnectMatc _ConnectNum4D_All;

        public ConnectMatc ConnectNum4D_1234 { get { return _ConnectNum4D_1234; } set { _ConnectNum4D_1234 = value; OnPropertyChanged("ConnectNum4D_1234"); } }
        private ConnectMatc _ConnectNum4D_1234;

        public ConnectMatc ConnectNum4D_1235 { get { return _ConnectNum4D_1235; } set { _ConnectNum4D_1235 = value; OnPropertyChanged("ConnectNum4D_1235"); } }
        private ConnectMatc _ConnectNum4D_1235;

        public ConnectMatc ConnectNum4D_1245 { get { return _ConnectNum4D_1245; } set { _ConnectNum4D_1245 = value; OnPropertyChanged("ConnectNum4D_1245"); } }
        private ConnectMatc _ConnectNum4D_1245;

        public ConnectMatc ConnectNum4D_1345 { get { return _ConnectNum4D_1345; } set { _ConnectNum4D_1345 = value; OnPropertyChanged("ConnectNum4D_1345"); } }
        private ConnectMatc _ConnectNum4D_1345;

        public ConnectMatc ConnectNum4D_2345 { get { return _ConnectNum4D_2345; } set { _ConnectNum4D_2345 = value; OnPropertyChanged("ConnectNum4D_2345"); } }
        private ConnectMatc _ConnectNum4D_2345;
    }
}
