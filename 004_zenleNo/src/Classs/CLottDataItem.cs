/*
 * One draw record: issue text, drawn numbers and open time, none of them checked.
 */
using System;
using System.Collections.Generic;

namespace zenleNo.Classs
{
    //投注详细列表数据
    public class CLottDataItem
    {
        public string LottIssue { get; set; }

        public List<int> LottNumb { get; set; }

        public DateTime OpenTime { get; set; }
    }
}
