/*
 * Pairs a list of CPlanData entries with a current CFormulaItem; both properties start null and
 * keep whatever references the caller assigns, without copying.
 */
using System.Collections.Generic;

namespace zenleNo.Classs
{
    /// <summary>
    /// 自动预测数据的上下文
    /// </summary>
    public class CPlanDataContext
    {
        private List<CPlanData> _PlanDataArray;
        /// <summary>
        /// 预测数据项
        /// </summary>
        public List<CPlanData> PlanDataArray
        {
            get { return _PlanDataArray; }
            set { _PlanDataArray = value; }
        }

        /// <summary>
        /// Setting a new item does not touch PlanDataArray, so callers must keep the two
        /// consistent.
        /// </summary>
        private CFormulaItem _CurrentFormulaItem;
        /// <summary>
        /// 当前公式项
        /// </summary>
        public CFormulaItem CurrentFormulaItem
        {
            get{return _CurrentFormulaItem;}
            set { _CurrentFormulaItem = value; }
        }


    }
}
