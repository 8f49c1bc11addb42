/*
 * A value type holding three integer defaults behind get/set properties. As a struct it is copied
 * on assignment, so setting a property on a copy leaves the source unchanged, and a default
 * instance has all three values at zero.
 */
namespace zenleNo.Classs
{
    public struct SFormulaTypeDefaultSetUp
    {
        #region 变量区
        int 最大值;
        int 码数;
        int 周期;
        #endregion
        #region 方法区
        #region 属性访问器
        /// <summary>
        /// 最大值
        /// </summary>
        public int MaxCount
        {
            get { return this.最大值; }
            set { this.最大值 = value; }
        }
        /// <summary>
        /// 码数
        /// </summary>
        public int CodeCount
        {
            get { return this.码数; }
            set { this.码数 = value; }
        }
        /// <summary>
        /// 周期
        /// </summary>
        public int PlanCycle
        {
            get { return this.周期; }
            set { this.周期 = value; }
        }
        #endregion
        #endregion
    }
}
