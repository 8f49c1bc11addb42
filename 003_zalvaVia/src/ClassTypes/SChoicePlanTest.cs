/*
 * Same shape as the chart choice structs but for plan tests: a test item enum plus a nested group
 * struct holding an on/off flag and a group enum.
 */
using zenleNo.SSC.Enums;

namespace zalvaVia.ClassTypes
{
    public struct SChoicePlanTest
    {
        private EChoicePlanTestItem _eType;
        /// <summary>
        /// Read through GroupItem, the nested struct comes back as a copy, so changing IsOpenGroup
        /// needs the whole group read, edited and assigned back.
        /// </summary>
        private SChoicePlanTestGroup _Group;
        /// <summary>
        /// 名称
        /// </summary>
        public EChoicePlanTestItem Name
        {
            get { return this._eType; }
            set { this._eType = value; }
        }
        /// <summary>
        /// 子分组结构
        /// </summary>
        public SChoicePlanTestGroup GroupItem
        {
            get { return this._Group; }
            set { this._Group = value; }
        }
    }

    public struct SChoicePlanTestGroup
    {
        /// <summary>
        /// False by default, with GroupName at its enum zero value, in any instance made by default
        /// or by new without setting them.
        /// </summary>
        private bool _IsOpenGroup;
        private EChoicePlanTestItem_Group _EChoicePlanTestItem_Group;
        /// <summary>
        /// 是否开启
        /// </summary>
        public bool IsOpenGroup
        {
            get { return this._IsOpenGroup; }
            set { this._IsOpenGroup = value; }
        }
        /// <summary>
        /// 组名
        /// </summary>
        public EChoicePlanTestItem_Group GroupName
        {
            get { return this._EChoicePlanTestItem_Group; }
            set { this._EChoicePlanTestItem_Group = value; }
        }
    }
}
