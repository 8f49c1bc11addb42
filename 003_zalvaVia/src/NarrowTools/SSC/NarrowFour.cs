using zenleNo.Classs;
using zalvaVia.NarrowTools.C11X5;

namespace zalvaVia.NarrowTools.SSC
{
    /// <summary>
    /// 窄化工具中的ssc四码项目: the filters that dradaVia's NarrowFormatData fills and its narrow
    /// method reads (App.NarrowFourSSCProject); the resource groups and the result are in the base class.
    /// </summary>
    public class NarrowFour : NarrowPublicResourceBind
    {
        public NarrowItem DinWei1 { get { return _DinWei1; } set { _DinWei1 = value; OnPropertyChanged("DinWei1"); } }
        private NarrowItem _DinWei1;

        public NarrowItem DinWei2 { get { return _DinWei2; } set { _DinWei2 = value; OnPropertyChanged("DinWei2"); } }
        private NarrowItem _DinWei2;

        public NarrowItem DinWei3 { get { return _DinWei3; } set { _DinWei3 = value; OnPropertyChanged("DinWei3"); } }
        private NarrowItem _DinWei3;

        public NarrowItem DinWei4 { get { return _DinWei4; } set { _DinWei4 = value; OnPropertyChanged("DinWei4"); } }
        private NarrowItem _DinWei4;

        public NarrowItem DanMa1 { get { return _DanMa1; } set { _DanMa1 = value; OnPropertyChanged("DanMa1"); } }
        private NarrowItem _DanMa1;

        public NarrowItem DanMa2 { get { return _DanMa2; } set { _DanMa2 = value; OnPropertyChanged("DanMa2"); } }
        private NarrowItem _DanMa2;

        public NarrowItem DanMa3 { get { return _DanMa3; } set { _DanMa3 = value; OnPropertyChanged("DanMa3"); } }
        private NarrowItem _DanMa3;

        public NarrowItem DanMa4 { get { return _DanMa4; } set { _DanMa4 = value; OnPropertyChanged("DanMa4"); } }
        private NarrowItem _DanMa4;

        public NumbGroupMatc_NumbType DanZou1 { get { return _DanZou1; } set { _DanZou1 = value; OnPropertyChanged("DanZou1"); } }
        private NumbGroupMatc_NumbType _DanZou1;

        public NumbGroupMatc_NumbType DanZou2 { get { return _DanZou2; } set { _DanZou2 = value; OnPropertyChanged("DanZou2"); } }
        private NumbGroupMatc_NumbType _DanZou2;

        public NumbGroupMatc_NumbType DanZou3 { get { return _DanZou3; } set { _DanZou3 = value; OnPropertyChanged("DanZou3"); } }
        private NumbGroupMatc_NumbType _DanZou3;

        public NumbGroupMatc_NumbType DanZou4 { get { return _DanZou4; } set { _DanZou4 = value; OnPropertyChanged("DanZou4"); } }
        private NumbGroupMatc_NumbType _DanZou4;

        public NumbGroupMatc_NumbType DanZou5 { get { return _DanZou5; } set { _DanZou5 = value; OnPropertyChanged("DanZou5"); } }
        private NumbGroupMatc_NumbType _DanZou5;

        public NarrowItem HeZhi { get { return _HeZhi; } set { _HeZhi = value; OnPropertyChanged("HeZhi"); } }
        private NarrowItem _HeZhi;

        public NarrowItem HeWei { get { return _HeWei; } set { _HeWei = value; OnPropertyChanged("HeWei"); } }
        private NarrowItem _HeWei;

        public NarrowItem KuaDu { get { return _KuaDu; } set { _KuaDu = value; OnPropertyChanged("KuaDu"); } }
        private NarrowItem _KuaDu;

        public NarrowItem XinTai { get { return _XinTai; } set { _XinTai = value; OnPropertyChanged("XinTai"); } }
        private NarrowItem _XinTai;

        public NarrowItem LianHao { get { return _LianHao; } set { _LianHao = value; OnPropertyChanged("LianHao"); } }
        private NarrowItem _LianHao;

        public NarrowItem ChongHao { get { return _ChongHao; } set { _ChongHao = value; OnPropertyChanged("ChongHao"); } }
        private NarrowItem _ChongHao;

        public NarrowItem DaXiaoBi { get { return _DaXiaoBi; } set { _DaXiaoBi = value; OnPropertyChanged("DaXiaoBi"); } }
        private NarrowItem _DaXiaoBi;

        public NarrowItem JiOuBi { get { return _JiOuBi; } set { _JiOuBi = value; OnPropertyChanged("JiOuBi"); } }
        private NarrowItem _JiOuBi;

        public NarrowItem ZhiHeBi { get { return _ZhiHeBi; } set { _ZhiHeBi = value; OnPropertyChanged("ZhiHeBi"); } }
        private NarrowItem _ZhiHeBi;

        public NarrowItem ZiDaHao { get { return _ZiDaHao; } set { _ZiDaHao = value; OnPropertyChanged("ZiDaHao"); } }
        private NarrowItem _ZiDaHao;

        public NarrowItem ZhongJianHao { get { return _ZhongJianHao; } set { _ZhongJianHao = value; OnPropertyChanged("ZhongJianHao"); } }
        private NarrowItem _ZhongJianHao;

        public NarrowItem ZiXiaoHao { get { return _ZiXiaoHao; } set { _ZiXiaoHao = value; OnPropertyChanged("ZiXiaoHao"); } }
        private NarrowItem _ZiXiaoHao;

        public CompoundMatc_NumbType FuShi1 { get { return _FuShi1; } set { _FuShi1 = value; OnPropertyChanged("FuShi1"); } }
        private CompoundMatc_NumbType _FuShi1;

        public CompoundMatc_NumbType FuShi2 { get { return _FuShi2; } set { _FuShi2 = value; OnPropertyChanged("FuShi2"); } }
        private CompoundMatc_NumbType _FuShi2;

        public CompoundMatc_NumbType FuShi3 { get { return _FuShi3; } set { _FuShi3 = value; OnPropertyChanged("FuShi3"); } }
        private CompoundMatc_NumbType _FuShi3;

        public CompoundMatc_NumbType FuShi4 { get { return _FuShi4; } set { _FuShi4 = value; OnPropertyChanged("FuShi4"); } }
        private CompoundMatc_NumbType _FuShi4;

        public CompoundMatc_NumbType FuShi5 { get { return _FuShi5; } set { _FuShi5 = value; OnPropertyChanged("FuShi5"); } }
        private CompoundMatc_NumbType _FuShi5;

        public SpanTailMatc KuaDu1 { get { return _KuaDu1; } set { _KuaDu1 = value; OnPropertyChanged("KuaDu1"); } }
        private SpanTailMatc _KuaDu1;

        public SpanTailMatc KuaDu2 { get { return _KuaDu2; } set { _KuaDu2 = value; OnPropertyChanged("KuaDu2"); } }
        private SpanTailMatc _KuaDu2;

        public SpanTailMatc KuaDu3 { get { return _KuaDu3; } set { _KuaDu3 = value; OnPropertyChanged("KuaDu3"); } }
        private SpanTailMatc _KuaDu3;

        public SpanTailMatc KuaDu4 { get { return _KuaDu4; } set { _KuaDu4 = value; OnPropertyChanged("KuaDu4"); } }
        private SpanTailMatc _KuaDu4;

        public SpanTailMatc KuaDu5 { get { return _KuaDu5; } set { _KuaDu5 = value; OnPropertyChanged("KuaDu5"); } }
        private SpanTailMatc _KuaDu5;

        public SpanTailMatc HuoWei1 { get { return _HuoWei1; } set { _HuoWei1 = value; OnPropertyChanged("HuoWei1"); } }
        private SpanTailMatc _HuoWei1;

        public SpanTailMatc HuoWei2 { get { return _HuoWei2; } set { _HuoWei2 = value; OnPropertyChanged("HuoWei2"); } }
        private SpanTailMatc _HuoWei2;

        public SpanTailMatc HuoWei3 { get { return _HuoWei3; } set { _HuoWei3 = value; OnPropertyChanged("HuoWei3"); } }
        private SpanTailMatc _HuoWei3;

        public SpanTailMatc HuoWei4 { get { return _HuoWei4; } set { _HuoWei4 = value; OnPropertyChanged("HuoWei4"); } }
        private SpanTailMatc _HuoWei4;

        public SpanTailMatc HuoWei5 { get { return _HuoWei5; } set { _HuoWei5 = value; OnPropertyChanged("HuoWei5"); } }
        private SpanTailMatc _HuoWei5;

        public ConnectMatc ConnectNum2D_All { get { return _ConnectNum2D_All; } set { _ConnectNum2D_All = value; OnPropertyChanged("ConnectNum2D_All"); } }
        private ConnectMatc _ConnectNum2D_All;

        public ConnectMatc ConnectNum2D_12 { get { return _ConnectNum2D_12; } set { _ConnectNum2D_12 = value; OnPropertyChanged("ConnectNum2D_12"); } }
        private ConnectMatc _ConnectNum2D_12;

        public ConnectMatc ConnectNum2D_13 { get { return _ConnectNum2D_13; } set { _ConnectNum2D_13 = value; OnPropertyChanged("ConnectNum2D_13"); } }
        private ConnectMatc _ConnectNum2D_13;

        public ConnectMatc ConnectNum2D_14 { get { return _ConnectNum2D_14; } set { _ConnectNum2D_14 = value; OnPropertyChanged("ConnectNum2D_14"); } }
        private ConnectMatc _ConnectNum2D_14;

        public ConnectMatc ConnectNum2D_23 { get { return _ConnectNum2D_23; } set { _ConnectNum2D_23 = value; OnPropertyChanged("ConnectNum2D_23"); } }
        private ConnectMatc _ConnectNum2D_23;

        public ConnectMatc ConnectNum2D_24 { get { return _ConnectNum2D_24; } set { _ConnectNum2D_24 = value; OnPropertyChanged("ConnectNum2D_24"); } }
        private ConnectMatc _ConnectNum2D_24;

        public ConnectMatc ConnectNum2D_34 { get { return _ConnectNum2D_34; } set { _ConnectNum2D_34 = value; OnPropertyChanged("ConnectNum2D_34"); } }
        private ConnectMatc _ConnectNum2D_34;

        public ConnectMatc ConnectNum3D_All { get { return _ConnectNum3D_All; } set { _ConnectNum3D_All = value; OnPropertyChanged("ConnectNum3D_All"); } }
        private ConnectMatc _ConnectNum3D_All;

        public ConnectMatc ConnectNum3D_123 { get { return _ConnectNum3D_123; } set { _ConnectNum3D_123 = value; OnPropertyChanged("ConnectNum3D_123"); } }
        private ConnectMatc _ConnectNum3D_123;

        public ConnectMatc ConnectNum3D_124 { get { return _ConnectNum3D_124; } set { _ConnectNum3D_124 = value; OnPropertyChanged("ConnectNum3D_124"); } }
        private ConnectMatc _ConnectNum3D_124;

        public ConnectMatc ConnectNum3D_134 { get { return _ConnectNum3D_134; } set { _ConnectNum3D_134 = value; OnPropertyChanged("ConnectNum3D_134"); } }
        private ConnectMatc _ConnectNum3D_134;

        public ConnectMatc ConnectNum3D_234 { get { return _ConnectNum3D_234; } set { _ConnectNum3D_234 = value; OnPropertyChanged("ConnectNum3D_234"); } }
        private ConnectMatc _ConnectNum3D_234;
    }
}
