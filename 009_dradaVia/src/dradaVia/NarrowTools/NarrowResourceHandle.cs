/*
 * Combines two row sets with a chosen set operation and returns the result as rows. Each row is
 * joined with commas into one string so rows compare by content, the strings are combined with
 * LINQ set operators, sorted, and split back on commas. When the flag is false, the rows then go
 * through CpApi.SingleToGroup.
 */
using zenleNo.Enums;
using lanleTor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dradaVia.NarrowTools
{
    internal class NarrowResourceHandle
    {
        /// <summary>
        /// 狭义资源库处理（交集、并集、补集）
        /// </summary>
        /// <param name="handleType">处理类型</param>
        /// <param name="isSengleNum">是否转换为单行编码集</param>
        /// <param name="rowsResourceA">数据集1</param>
        /// <param name="rowsResourceB">数据集2</param>
        /// <returns></returns>
        internal List<string[]> StartHandle(ENarrowResourHandleType handleType, bool isSengleNum, List<string[]> rowsResourceA, List<string[]> rowsResourceB)
        {
            //数据集数组化转换
            string[] resourceArrA = rowsResourceA.Select(a => string.Join(",", a)).ToArray();
            // A string[] would compare by reference, so joined strings serve as the comparison
            // keys.
            string[] resourceArrB = rowsResourceB.Select(a => string.Join(",", a)).ToArray();

            List<string> resourceHandle = new List<string>();

            switch (handleType)
            {
                case ENarrowResourHandleType.Intersect:
                    //按单行编码集取交集
                    resourceHandle = resourceArrA.Intersect(resourceArrB).ToList();
                    break;
                case ENarrowResourHandleType.Union:
                    resourceHandle = resourceArrA.Union(resourceArrB).ToList();
                    break;
                // This yields rows found in exactly one input: A={x,y} and B={y,z} give {x,z}.
                case ENarrowResourHandleType.Mutex:
                    string[] resourceHandleUnion = resourceArrA.Union(resourceArrB).ToArray();
                    string[] resourceHandleIntersect = resourceArrA.Intersect(resourceArrB).ToArray();
                    resourceHandle = resourceHandleUnion.Except(resourceHandleIntersect).ToList();
                    break;
                case ENarrowResourHandleType.ExceptB:
                    resourceHandle = resourceArrA.Except(resourceArrB).ToList();
                    break;
                case ENarrowResourHandleType.ExceptA:
                    resourceHandle = resourceArrB.Except(resourceArrA).ToList();
                    break;
                // Null and unknown types leave the list empty, so no rows come out of the set
                // step.
                case ENarrowResourHandleType.Null:
                default:
                    break;
            }

            // The sort uses the default string comparer on whole joined rows, so output order does
            // not depend on input order.
            resourceHandle.Sort();
            var rowsResource = resourceHandle.Select(a => a.Split(new char[] { ',' })).ToList();

            if (!isSengleNum)
            {
                ICpApi comAPI = new CpApi();
                rowsResource = comAPI.SingleToGroup(rowsResource);
            }
            return rowsResource;
        }
    }
}
