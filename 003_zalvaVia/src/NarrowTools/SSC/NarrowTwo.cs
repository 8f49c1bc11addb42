using zenleNo.Classs;
using zalvaVia.NarrowTools.C11X5;

namespace zalvaVia.NarrowTools.SSC
{
    /// <summary>
    /// 窄化工具中的ssc二码项目: the filters that dradaVia's NarrowFormatData fills and its narrow
    /// method reads (App.NarrowTwoSSCProject); the resource groups and the result are in the base class.
    /// </summary>
    public class NarrowTwo : NarrowPublicResourceBind
    {
        public NarrowItem DinWei1 { get { return _DinWei1; } set { _DinWei1 = value; OnPropertyChanged("DinWei1"); } }
        private NarrowItem _DinWei1;

        public NarrowItem DinWei2 { get { return _DinWei2; } set { _DinWei2 = value; OnPropertyChanged("DinWei2"); } }
        private NarrowItem _DinWei2;

        public NarrowItem DanMa1 { get { return _DanMa1; } set { _DanMa1 = value; OnPropertyChanged("DanMa1"); } }
        private NarrowItem _DanMa1;

        public NarrowItem DanMa2 { get { return _DanMa2; } set { _DanMa2 = value; OnPropertyChanged("DanMa2"); } }
        private NarrowItem _DanMa2;

        public NumbGroupMatc_NumbType DanZou1 { get { return _DanZou1; } set { _DanZou1 = value; OnPropertyChanged("DanZou1"); } }
        private NumbGroupMatc_NumbType _DanZou1;

        public NumbGroupMatc_NumbType DanZou2 { get { return _DanZou2; } set { _DanZou2 = value; OnPropertyChanged("DanZou2"); } }
        private NumbGroupMatc_NumbType _DanZou2;

        public NumbGroupMatc_NumbType DanZou3 { get { return _DanZou3; } set { _DanZou3 = value; OnPropertyChanged("DanZou3"); } }
        private NumbGroupMatc_NumbType _DanZou3;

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

        public NarrowItem DaXiao { get { return _DaXiao; } set { _DaXiao = value; OnPropertyChanged("DaXiao"); } }
        private NarrowItem _DaXiao;

        public NarrowItem JiOu { get { return _JiOu; } set { _JiOu = value; OnPropertyChanged("JiOu"); } }
        private NarrowItem _JiOu;

        public NarrowItem ZhiHe { get { return _ZhiHe; } set { _ZhiHe = value; OnPropertyChanged("ZhiHe"); } }
        private NarrowItem _ZhiHe;

        public NarrowItem LouSou { get { return _LouSou; } set { _LouSou = value; OnPropertyChanged("LouSou"); } }
        private NarrowItem _LouSou;

        public NarrowItem DaZhongXiao { get { return _DaZhongXiao; } set { _DaZhongXiao = value; OnPropertyChanged("DaZhongXiao"); } }
        private NarrowItem _DaZhongXiao;

        public NarrowItem ChaZhi { get { return _ChaZhi; } set { _ChaZhi = value; OnPropertyChanged("ChaZhi"); } }
        private NarrowItem _ChaZhi;

        public NarrowItem JiZhi { get { return _JiZhi; } set { _JiZhi = value; OnPropertyChanged("JiZhi"); } }
        private NarrowItem _JiZhi;

        public CompoundMatc_NumbType FuShi1 { get { return _FuShi1; } set { _FuShi1 = value; OnPropertyChanged("FuShi1"); } }
        private CompoundMatc_NumbType _FuShi1;

        public CompoundMatc_NumbType FuShi2 { get { return _FuShi2; } set { _FuShi2 = value; OnPropertyChanged("FuShi2"); } }
        private CompoundMatc_NumbType _FuShi2;

        public CompoundMatc_NumbType FuShi3 { get { return _FuShi3; } set { _FuShi3 = value; OnPropertyChanged("FuShi3"); } }
        private CompoundMatc_NumbType _FuShi3;
    }
}
