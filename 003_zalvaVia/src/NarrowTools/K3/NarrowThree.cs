using zenleNo.Classs;
using zalvaVia.NarrowTools.C11X5;

namespace zalvaVia.NarrowTools.K3
{
    /// <summary>
    /// 窄化工具中的快三三码项目: the filters that dradaVia's NarrowFormatData fills and its narrow
    /// method reads (App.NarrowThreeK3Project); the resource groups and the result are in the base class.
    /// </summary>
    public class NarrowThree : NarrowPublicResourceBind
    {
        public NarrowItem ZiDaHao { get { return _ZiDaHao; } set { _ZiDaHao = value; OnPropertyChanged("ZiDaHao"); } }
        private NarrowItem _ZiDaHao;

        public NarrowItem ZiXiaoHao { get { return _ZiXiaoHao; } set { _ZiXiaoHao = value; OnPropertyChanged("ZiXiaoHao"); } }
        private NarrowItem _ZiXiaoHao;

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

        public NarrowItem HeZhiDaXiao { get { return _HeZhiDaXiao; } set { _HeZhiDaXiao = value; OnPropertyChanged("HeZhiDaXiao"); } }
        private NarrowItem _HeZhiDaXiao;

        public NarrowItem HeZhiJiOu { get { return _HeZhiJiOu; } set { _HeZhiJiOu = value; OnPropertyChanged("HeZhiJiOu"); } }
        private NarrowItem _HeZhiJiOu;

        public NarrowItem HeZhi { get { return _HeZhi; } set { _HeZhi = value; OnPropertyChanged("HeZhi"); } }
        private NarrowItem _HeZhi;

        public NarrowItem HeWei { get { return _HeWei; } set { _HeWei = value; OnPropertyChanged("HeWei"); } }
        private NarrowItem _HeWei;

        public NarrowItem KuaDu { get { return _KuaDu; } set { _KuaDu = value; OnPropertyChanged("KuaDu"); } }
        private NarrowItem _KuaDu;

        public NarrowItem ErBuTongHao { get { return _ErBuTongHao; } set { _ErBuTongHao = value; OnPropertyChanged("ErBuTongHao"); } }
        private NarrowItem _ErBuTongHao;

        public NarrowItem ChongHao { get { return _ChongHao; } set { _ChongHao = value; OnPropertyChanged("ChongHao"); } }
        private NarrowItem _ChongHao;

        public NarrowItem LianHao { get { return _LianHao; } set { _LianHao = value; OnPropertyChanged("LianHao"); } }
        private NarrowItem _LianHao;

        public NarrowItem DaXiaoBi { get { return _DaXiaoBi; } set { _DaXiaoBi = value; OnPropertyChanged("DaXiaoBi"); } }
        private NarrowItem _DaXiaoBi;

        public NarrowItem JiOuBi { get { return _JiOuBi; } set { _JiOuBi = value; OnPropertyChanged("JiOuBi"); } }
        private NarrowItem _JiOuBi;

        public NarrowItem ZhiHeBi { get { return _ZhiHeBi; } set { _ZhiHeBi = value; OnPropertyChanged("ZhiHeBi"); } }
        private NarrowItem _ZhiHeBi;

        public NarrowItem LouSou { get { return _LouSou; } set { _LouSou = value; OnPropertyChanged("LouSou"); } }
        private NarrowItem _LouSou;
    }
}
