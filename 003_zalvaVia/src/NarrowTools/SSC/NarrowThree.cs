using zenleNo.Classs;
using zalvaVia.NarrowTools.C11X5;

namespace zalvaVia.NarrowTools.SSC
{
    /// <summary>
    /// 窄化工具中的ssc三码项目: the filters that dradaVia's NarrowFormatData fills and its narrow
    /// method reads (App.NarrowThreeSSCProject); the resource groups and the result are in the base class.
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

        public NumbGroupMatc_NumbType DanZou1 { get { return _DanZou1; } set { _DanZou1 = value; OnPropertyChanged("DanZou1"); } }
        private NumbGroupMatc_NumbType _DanZou1;

        public NumbGroupMatc_NumbType DanZou2 { get { return _DanZou2; } set { _DanZou2 = value; OnPropertyChanged("DanZou2"); } }
        private NumbGroupMatc_NumbType _DanZou2;

        public NumbGroupMatc_NumbType DanZou3 { get { return _DanZou3; } set { _DanZou3 = value; OnPropertyChanged("DanZou3"); } }
        private NumbGroupMatc_NumbType _DanZou3;

        public NumbGroupMatc_NumbType DanZou4 { get { return _DanZou4; } set { _DanZou4 = value; OnPropertyChanged("DanZou4"); } }
        private NumbGroupMatc_NumbType _DanZou4;

        public NarrowItem HeZhi { get { return _HeZhi; } set { _HeZhi = value; OnPropertyChanged("HeZhi"); } }
        private NarrowItem _HeZhi;

        public NarrowItem HeWei { get { return _HeWei; } set { _HeWei = value; OnPropertyChanged("HeWei"); } }
        private NarrowItem _HeWei;

        public NarrowItem KuaDu { get { return _KuaDu; } set { _KuaDu = value; OnPropertyChanged("KuaDu"); } }
        private NarrowItem _KuaDu;

        public NarrowItem ChongHao { get { return _ChongHao; } set { _ChongHao = value; OnPropertyChanged("ChongHao"); } }
        private NarrowItem _ChongHao;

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

        public NarrowItem LiangMaKua_All { get { return _LiangMaKua_All; } set { _LiangMaKua_All = value; OnPropertyChanged("LiangMaKua_All"); } }
        private NarrowItem _LiangMaKua_All;

        public NarrowItem LiangMaHe_All { get { return _LiangMaHe_All; } set { _LiangMaHe_All = value; OnPropertyChanged("LiangMaHe_All"); } }
        private NarrowItem _LiangMaHe_All;

        public NarrowItem LiangMaCha_All { get { return _LiangMaCha_All; } set { _LiangMaCha_All = value; OnPropertyChanged("LiangMaCha_All"); } }
        private NarrowItem _LiangMaCha_All;

        public NarrowItem LiangMaJi_All { get { return _LiangMaJi_All; } set { _LiangMaJi_All = value; OnPropertyChanged("LiangMaJi_All"); } }
        private NarrowItem _LiangMaJi_All;

        public NarrowItem LiangMaHe12 { get { return _LiangMaHe12; } set { _LiangMaHe12 = value; OnPropertyChanged("LiangMaHe12"); } }
        private NarrowItem _LiangMaHe12;

        public NarrowItem LiangMaHe13 { get { return _LiangMaHe13; } set { _LiangMaHe13 = value; OnPropertyChanged("LiangMaHe13"); } }
        private NarrowItem _LiangMaHe13;

        public NarrowItem LiangMaHe23 { get { return _LiangMaHe23; } set { _LiangMaHe23 = value; OnPropertyChanged("LiangMaHe23"); } }
        private NarrowItem _LiangMaHe23;

        public NarrowItem LiangMaCha12 { get { return _LiangMaCha12; } set { _LiangMaCha12 = value; OnPropertyChanged("LiangMaCha12"); } }
        private NarrowItem _LiangMaCha12;

        public NarrowItem LiangMaCha13 { get { return _LiangMaCha13; } set { _LiangMaCha13 = value; OnPropertyChanged("LiangMaCha13"); } }
        private NarrowItem _LiangMaCha13;

        public NarrowItem LiangMaCha23 { get { return _LiangMaCha23; } set { _LiangMaCha23 = value; OnPropertyChanged("LiangMaCha23"); } }
        private NarrowItem _LiangMaCha23;

        public NarrowItem LiangMaKua12 { get { return _LiangMaKua12; } set { _LiangMaKua12 = value; OnPropertyChanged("LiangMaKua12"); } }
        private NarrowItem _LiangMaKua12;

        public NarrowItem LiangMaKua13 { get { return _LiangMaKua13; } set { _LiangMaKua13 = value; OnPropertyChanged("LiangMaKua13"); } }
        private NarrowItem _LiangMaKua13;

        public NarrowItem LiangMaKua23 { get { return _LiangMaKua23; } set { _LiangMaKua23 = value; OnPropertyChanged("LiangMaKua23"); } }
        private NarrowItem _LiangMaKua23;

        public NarrowItem LiangMaJi12 { get { return _LiangMaJi12; } set { _LiangMaJi12 = value; OnPropertyChanged("LiangMaJi12"); } }
        private NarrowItem _LiangMaJi12;

        public NarrowItem LiangMaJi13 { get { return _LiangMaJi13; } set { _LiangMaJi13 = value; OnPropertyChanged("LiangMaJi13"); } }
        private NarrowItem _LiangMaJi13;

        public NarrowItem LiangMaJi23 { get { return _LiangMaJi23; } set { _LiangMaJi23 = value; OnPropertyChanged("LiangMaJi23"); } }
        private NarrowItem _LiangMaJi23;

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

        public CompoundMatc_NumbType FuShi6 { get { return _FuShi6; } set { _FuShi6 = value; OnPropertyChanged("FuShi6"); } }
        private CompoundMatc_NumbType _FuShi6;

        public CompoundMatc_NumbType FuShi7 { get { return _FuShi7; } set { _FuShi7 = value; OnPropertyChanged("FuShi7"); } }
        private CompoundMatc_NumbType _FuShi7;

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
