/*
 * Records the state of one automatic prediction entry: the issues it covers, the last drawn issue
 * and numbers, its forecast values, and its win result and count. Every property just stores what
 * it is given, and lists are held by reference rather than copied. Clone makes a shallow copy
 * through MemberwiseClone, so a clone's scalar fields can change on their own while every list is
 * shared with the original.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace zenleNo.Classs
{
    /// <summary>
    /// 用于自动预测赛车数据的类
    /// </summary>
    public class CPlanData : ICloneable
    {
        /// <summary>
        /// The list reference is stored as given and stays null until assigned; adding to it
        /// changes the same list that any clone of this object sees.
        /// </summary>
        private List<string> _PlanIssues;
        /// <summary>
        /// 预测的期号序列
        /// </summary>
        public List<string> PlanIssues
        {
            get { return _PlanIssues; }
            set { _PlanIssues = value; }
        }

        private int _Index;
        /// <summary>
        /// 序号
        /// </summary>
        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }

        private string _LastIssue;
        /// <summary>
        /// 最后开出的期号
        /// </summary>
        public string LastIssue
        {
            get { return _LastIssue; }
            set { _LastIssue = value; }
        }


        private List<int> _LastNumb;
        /// <summary>
        /// 最后开出的号码
        /// </summary>
        public List<int> LastNumb
        {
            get { return _LastNumb; }
            set { _LastNumb = value; }
        }

        private List<int> _LastNumb_Analy;
        /// <summary>
        /// 最后开出的号码(针对统计)
        /// </summary>
        public List<int> LastNumb_Analy
        {
            get { return _LastNumb_Analy; }
            set { _LastNumb_Analy = value; }
        }

        /// <summary>
        /// Nullable, so it has three states, and it stays null until something sets true or false.
        /// </summary>
        private bool? _IsWin;
        /// <summary>
        /// 是否预测获得胜利
        /// </summary>
        public bool? IsWin
        {
            get { return _IsWin; }
            set { _IsWin = value; }
        }

        private int _WinCount;
        /// <summary>
        /// 胜利的次数
        /// </summary>
        public int WinCount
        {
            get { return _WinCount; }
            set { _WinCount = value; }
        }

        private List<string> _ForecastValue;
        /// <summary>
        /// 预测的数据
        /// </summary>
        public List<string> ForecastValue
        {
            get { return _ForecastValue; }
            set { _ForecastValue = value; }
        }

        private int _GroupNumberCount;
        /// <summary>
        /// 预测的数据群码数量
        /// </summary>
        public int GroupNumberCount
        {
            get { return _GroupNumberCount; }
            set { _GroupNumberCount = value; }
        }



        /// <summary>
        /// MemberwiseClone copies field values only: Index, WinCount, GroupNumberCount and IsWin
        /// become independent, while the four list fields still point at the same List objects.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

    }
}
