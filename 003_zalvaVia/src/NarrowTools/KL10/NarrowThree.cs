using zenleNo.Classs;
using zalvaVia.NarrowTools.C11X5;

namespace zalvaVia.NarrowTools.KL10
{
    /// <summary>
    /// 窄化工具中的欢乐十分三码项目: the filters that dradaVia's NarrowFormatData fills and its narrow
    /// method reads (App.NarrowThreeKL10Project); the resource groups and the result are in the base class.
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

        public NumbGroupMatc_LottType DanZou1 { get { return _DanZou1; } set { _DanZou1 = value; OnPropertyChanged("DanZou1"); } }
        private NumbGroupMatc_LottType _DanZou1;

        public NumbGroupMatc_LottType DanZou2 { get { return _DanZou2; } set { _DanZou2 = value; OnPropertyChanged("DanZou2"); } }
        private NumbGroupMatc_LottType _DanZou2;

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
    }
}
