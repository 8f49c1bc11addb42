using zenleNo.Classs;
using zalvaVia.NarrowTools.C11X5;

namespace zalvaVia.NarrowTools.PK10
{
    /// <summary>
    /// 窄化工具中的pk10三码项目: the filters that dradaVia's NarrowFormatData fills and its narrow
    /// method reads (App.NarrowThreePK10Project); the resource groups and the result are in the base class.
    /// </summary>
    public class NarrowThree : NarrowPublicResourceBind
    {
        public NarrowItem DinWei1 { get { return _DinWei1; } set { _DinWei1 = value; OnPropertyChanged("DinWei1"); } }
        private NarrowItem _DinWei1;

        public NarrowItem DinWei2 { get { return _DinWei2; } set { _DinWei2 = value; OnPropertyChanged("DinWei2"); } }
        private NarrowItem _DinWei2;

        public NarrowItem DinWei3 { get { return _DinWei3; } set { _DinWei3 = value; OnPropertyChanged("DinWei3"); } }
        private NarrowItem _DinWei3;

        public NarrowItem DanMa1 { get { return _DanMa1; } set { _DanMa1 = value; OnPropertyChanged("DanMa1"); } }
        private NarrowItem _DanMa1;

        public NarrowItem DanMa2 { get { return _DanMa2; } set { _DanMa2 = value; OnPropertyChanged("DanMa2"); } }
        private NarrowItem _DanMa2;

        public NarrowItem DanMa3 { get { return _DanMa3; } set { _DanMa3 = value; OnPropertyChanged("DanMa3"); } }
        private NarrowItem _DanMa3;

        public NumbGroupMatc_LottType DanZou1 { get { return _DanZou1; } set { _DanZou1 = value; OnPropertyChanged("DanZou1"); } }
        private NumbGroupMatc_LottType _DanZou1;

        public NumbGroupMatc_LottType DanZou2 { get { return _DanZou2; } set { _DanZou2 = value; OnPropertyChanged("DanZou2"); } }
        private NumbGroupMatc_LottType _DanZou2;

        public NarrowItem HeZhi { get { return _HeZhi; } set { _HeZhi = value; OnPropertyChanged("HeZhi"); } }
        private NarrowItem _HeZhi;

        public NarrowItem HeWei { get { return _HeWei; } set { _HeWei = value; OnPropertyChanged("HeWei"); } }
        private NarrowItem _HeWei;

        public NarrowItem KuaDu { get { return _KuaDu; } set { _KuaDu = value; OnPropertyChanged("KuaDu"); } }
        private NarrowItem _KuaDu;

        public NarrowItem LianHao { get { return _LianHao; } set { _LianHao = value; OnPropertyChanged("LianHao"); } }
        private NarrowItem _LianHao;

        public NarrowItem XinTai { get { return _XinTai; } set { _XinTai = value; OnPropertyChanged("XinTai"); } }
        private NarrowItem _XinTai;

        public NarrowItem DaXiaoBi { get { return _DaXiaoBi; } set { _DaXiaoBi = value; OnPropertyChanged("DaXiaoBi"); } }
        private NarrowItem _DaXiaoBi;

        public NarrowItem JiOuBi { get { return _JiOuBi; } set { _JiOuBi = value; OnPropertyChanged("JiOuBi"); } }
        private NarrowItem _JiOuBi;

        public NarrowItem ZhiHeBi { get { return _ZhiHeBi; } set { _ZhiHeBi = value; OnPropertyChanged("ZhiHeBi"); } }
        private NarrowItem _ZhiHeBi;

        public NarrowItem DaXiao { get { return _DaXiao; } set { _DaXiao = value; OnPropertyChanged("DaXiao"); } }
        private NarrowItem _DaXiao;

        public NarrowItem JiOu { get { return _JiOu; } set { _JiOu = value; OnPropertyChanged("JiOu"); } }
        private NarrowItem _JiOu;

        public NarrowItem ZhiHe { get { return _ZhiHe; } set { _ZhiHe = value; OnPropertyChanged("ZhiHe"); } }
        private NarrowItem _ZhiHe;

        public NarrowItem LouSou { get { return _LouSou; } set { _LouSou = value; OnPropertyChanged("LouSou"); } }
        private NarrowItem _LouSou;

        public CompoundMatc_LottType FuShiPiPen1 { get { return _FuShiPiPen1; } set { _FuShiPiPen1 = value; OnPropertyChanged("FuShiPiPen1"); } }
        private CompoundMatc_LottType _FuShiPiPen1;

        public CompoundMatc_LottType FuShiPiPen2 { get { return _FuShiPiPen2; } set { _FuShiPiPen2 = value; OnPropertyChanged("FuShiPiPen2"); } }
        private CompoundMatc_LottType _FuShiPiPen2;

        public CompoundMatc_LottType FuShiPiPen3 { get { return _FuShiPiPen3; } set { _FuShiPiPen3 = value; OnPropertyChanged("FuShiPiPen3"); } }
        private CompoundMatc_LottType _FuShiPiPen3;

        public CompoundMatc_LottType FuShiPiPen4 { get { return _FuShiPiPen4; } set { _FuShiPiPen4 = value; OnPropertyChanged("FuShiPiPen4"); } }
        private CompoundMatc_LottType _FuShiPiPen4;

        public CompoundMatc_LottType FuShiPiPen5 { get { return _FuShiPiPen5; } set { _FuShiPiPen5 = value; OnPropertyChanged("FuShiPiPen5"); } }
        private CompoundMatc_LottType _FuShiPiPen5;

        public CompoundMatc_LottType FuShiPiPen6 { get { return _FuShiPiPen6; } set { _FuShiPiPen6 = value; OnPropertyChanged("FuShiPiPen6"); } }
        private CompoundMatc_LottType _FuShiPiPen6;

        public CompoundMatc_LottType FuShiPiPen7 { get { return _FuShiPiPen7; } set { _FuShiPiPen7 = value; OnPropertyChanged("FuShiPiPen7"); } }
        private CompoundMatc_LottType _FuShiPiPen7;

        public CompoundMatc_LottType FuShiPiPen8 { get { return _FuShiPiPen8; } set { _FuShiPiPen8 = value; OnPropertyChanged("FuShiPiPen8"); } }
        private CompoundMatc_LottType _FuShiPiPen8;

        public ConnectMatc ConnectNum2D_All { get { return _ConnectNum2D_All; } set { _ConnectNum2D_All = value; OnPropertyChanged("ConnectNum2D_All"); } }
        private ConnectMatc _ConnectNum2D_All;

        public ConnectMatc ConnectNum2D_12 { get { return _ConnectNum2D_12; } set { _ConnectNum2D_12 = value; OnPropertyChanged("ConnectNum2D_12"); } }
        private ConnectMatc _ConnectNum2D_12;

        public ConnectMatc ConnectNum2D_13 { get { return _ConnectNum2D_13; } set { _ConnectNum2D_13 = value; OnPropertyChanged("ConnectNum2D_13"); } }
        private ConnectMatc _ConnectNum2D_13;

        public ConnectMatc ConnectNum2D_23 { get { return _ConnectNum2D_23; } set { _ConnectNum2D_23 = value; OnPropertyChanged("ConnectNum2D_23"); } }
        private ConnectMatc _ConnectNum2D_23;
    }
}
