/*
 * Shared routines for enumerating combinations, building a separator line sized by measured text
 * width, rendering text to a bitmap styled by the plan-send image settings, and computing upcoming
 * issue numbers. GetSeparChar calls GetStrSize repeatedly until the measured width is reached.
 * GetNetIssueList feeds each NextIssue result back in as the current issue. NextIssue asks
 * GetMaxIssue for the game's top sequence number to choose between bumping the sequence suffix and
 * rolling the date prefix to the next day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using zenleNo.Enums;
using System.Runtime.CompilerServices;
using cyneRio;

namespace cyneRio
{
    internal class FunHelper
    {
        /// <summary>
        /// 算法实现listValue中取count个数字所有的组合
        /// </summary>
        /// <param name="listValue">输入数组:{1.2.3.4.5}</param>
        /// <param name="count">取出数个数:3</param>
        /// <returns>组合后的结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<int[]> GetCombination(List<int> listValue, int count)
        {
            // Produces C(n, count) arrays, e.g. 10 for 5 choose 3, in lexicographic order of
            // positions; count must be between 1 and n, because count 0 indexes pos[-1] and a
            // count above n reads past listValue.
            List<int[]> result = new List<int[]>();
            int n = listValue.Count;               //取得输入序列的长度，即候选列表的长度
            int[] pos = new int[count];            //根据输出列表大小count，设置pos中保存的内容

            //pos的初始化
            for (int i = 0; i < count; ++i)
            {
                pos[i] = i;
            }
            int loc = count - 1;                   //从pos中取出待修改元素的下标loc，初始化时位于pos的末尾
            //通过下面的循环，可以不断找到下一个pos（0,1,2）->（0,1,3）->(0,1,4)->(0,2,3)->(0,2,4)->(0,3,4)->(1,2,3)->(1,2,4)->(1,3,4)->(2,3,4)
            for (; ; )
            {
                int[] temp = new int[count];                 //temp临时保存返回的列表
                for (int i = 0; i < temp.Length; ++i)    //根据pos[i]，temp[i]从listValue中取出元素
                {
                    temp[i] = listValue[pos[i]];
                }
                result.Add(temp);                           //将输出列表添加到result中
                // While the last index can still grow it is simply bumped, (0,1,2) to (0,1,3).
                if (pos[loc] < n - 1)                    //对pos[loc]进行修改
                {
                    ++pos[loc];
                }
                else                                     //修改loc的位置
                {
                    int i;
                    // Walks left past the run of consecutive indices ending at loc; with n=5 and
                    // (0,3,4), i stops at 1 because pos[0]=0 is not 2.
                    for (i = loc; i > 0 && pos[i - 1] == pos[i] - 1; --i) ; //找出最小的j = loc - i
                    // Reaching 0 means the indices are the final block n-count..n-1, e.g. (2,3,4),
                    // so every combination has been emitted.
                    if (i == 0)                          //退出
                    {
                        return result;
                    }
                    ++pos[i - 1];
                    // The tail after the bumped index is reset to consecutive values, turning
                    // (0,3,4) into (1,2,3).
                    for (int j = i; j < count; ++j)
                    {
                        pos[j] = pos[j - 1] + 1;
                    }
                } //修改pos[loc]
            }
        }


        /// <summary>
        /// 获取指定文本并保持字符串长度固定算法
        /// </summary>
        /// <param name="baseChar">基础字符串</param>
        /// <param name="BirthLength">指定长度</param>
        /// <returns>返回分割文本</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetSeparChar(string baseChar, int BirthLength)
        {
            string txt = string.Empty;
            SizeF size;

            // The body runs at least once, so the result holds at least one baseChar even when
            // BirthLength is 0 or less; a width under 1, as for an empty or null baseChar, also
            // ends the loop.
            do
            {
                txt += baseChar;
                size = GetStrSize(txt);
            } while (size.Width >= 1 && size.Width < BirthLength);

            // An empty run yields a single line break; otherwise the run sits on its own line
            // between two line breaks.
            return (!string.IsNullOrEmpty(txt)) ? (System.Environment.NewLine + txt + System.Environment.NewLine) : (System.Environment.NewLine);
        }

        /// <summary>
        /// 测量字符串在图片中宽度
        /// </summary>
        /// <param name="txt"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SizeF GetStrSize(string txt)
        {
            if (!string.IsNullOrEmpty(txt))
            {
                System.Drawing.Graphics newg = new NewGraphics().GetGraphics;
                // Widths come back in points, so BirthLength in GetSeparChar is compared in
                // points, not pixels.
                newg.PageUnit = System.Drawing.GraphicsUnit.Point;
                newg.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                StringFormat sf = new StringFormat();
                sf.FormatFlags = StringFormatFlags.NoClip;

                return newg.MeasureString(txt, new Font("微软雅黑", 12), 0, sf);
            }
            // Empty or null text measures as zero size, which stops the loop in GetSeparChar.
            return new SizeF();
        }

        /// <summary>
        /// 根据文本内容生成图片
        /// </summary>
        /// <param name="txt">需要转为图片的文本</param>
        /// <returns>格式化后的图片</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Media.Imaging.BitmapSource FormulaFormatSendImg(string txt)
        {
            var family = new System.Windows.Media.FontFamily("微软雅黑");
            var ft = new System.Windows.Media.FormattedText(txt, System.Globalization.CultureInfo.CurrentCulture,
                                                        System.Windows.FlowDirection.LeftToRight,
                                                        new System.Windows.Media.Typeface(family,
                                                                                   System.Windows.FontStyles.Normal,
                                                                                   System.Windows.FontWeights.Normal,
                                                                                   System.Windows.FontStretches.Normal),
                                                        zalvaVia.App.PlanProject.QQSendPlanBetSetUp.ImgFontSize,
                                                        zalvaVia.App.PlanProject.QQSendPlanBetSetUp.ImgForeground);
            // Text wraps at ImgWidth, so long lines break and ft.Height grows instead of the
            // bitmap widening.
            ft.MaxTextWidth = zalvaVia.App.PlanProject.QQSendPlanBetSetUp.ImgWidth;

            // The bitmap is 25 units wider and 10 taller than the laid-out text at 96 DPI, leaving
            // room for the text drawn at offset (5,5).
            var bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap((int)ft.Width + 25, (int)ft.Height +10, 96, 96, System.Windows.Media.PixelFormats.Pbgra32);

            var dv = new System.Windows.Media.DrawingVisual();
            using (var dc = dv.RenderOpen())
            {
                dc.DrawImage(bitmap, new System.Windows.Rect(0, 0, bitmap.Width, bitmap.Height));
                // The background fills the whole area before the text is drawn, so the text lands
                // on top of it; swapping the order would hide the text.
                dc.DrawRectangle(zalvaVia.App.PlanProject.QQSendPlanBetSetUp.ImgBackground, null, new System.Windows.Rect(0, 0, bitmap.Width, bitmap.Height));
                dc.DrawText(ft, new System.Windows.Point(5, 5));
            }

            // Nothing reaches the bitmap until Render, which runs after the using block has closed
            // the drawing context.
            bitmap.Render(dv);

            return bitmap;
        }

        /// <summary>
        /// 获取下N期期号
        /// </summary>
        /// <param name="type">游戏类型</param>
        /// <param name="nowIsssue">当前期号</param>
        /// <param name="issueLength">当前期号长度</param>
        /// <param name="nextIssueCount">取几期</param>
        /// <returns>返回下N期期号</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> GetNetIssueList(EGameType type, string nowIsssue, int issueLength, int nextIssueCount)
        {
            List<string> issueList = new List<string>();

            // A nextIssueCount of 0 or less returns an empty list; a failed NextIssue returns its
            // input, so the same issue can be added repeatedly.
            while (issueList.Count < nextIssueCount)
            {
                nowIsssue = NextIssue(type, nowIsssue, issueLength);
                // Only the list entry is cut to the last issueLength characters (length 3 turns
                // "1000123" into "123"); the full issue is kept as input for the next step.
                if (issueLength > 0 && nowIsssue.Length > issueLength)
                {
                    issueList.Add(nowIsssue.Substring(nowIsssue.Length - issueLength, issueLength));
                }
                else
                {
                    issueList.Add(nowIsssue);
                }
            }
            return issueList;
        }

        /// <summary>
        /// 获取下一期期号
        /// 结果异常时返回:当前期号
        /// </summary>
        /// <param name="type">游戏类型</param>
        /// <param name="nowIsssue">当前期号</param>
        /// <param name="issueLength">当前期号长度</param>
        /// <returns>返回下一期期号</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string NextIssue(EGameType type, string nowIsssue, int issueLength)
        {
            try
            {
                string _nextIssue = nowIsssue;

                string _maxIssue = GetMaxIssue(type);
                if (string.IsNullOrEmpty(_maxIssue))
                {
                    // Games without a maximum count as plain integers: "0999" becomes 1000, then
                    // is padded back to "1000" at the input width.
                    _nextIssue = ((int.Parse(nowIsssue) + 1).ToString());
                }
                else
                {
                    // The suffix is as long as the maximum string, so an 11-character issue with
                    // maximum "120" splits into an 8-character prefix and a 3-digit sequence.
                    string date = nowIsssue.Substring(0, nowIsssue.Length - _maxIssue.Length);
                    string number = nowIsssue.Substring(nowIsssue.Length - _maxIssue.Length, _maxIssue.Length);
                    if (int.Parse(number) < int.Parse(_maxIssue))
                    {
                        // Below the maximum the sequence increments and keeps its width, "041"
                        // becoming "042".
                        number = (int.Parse(number) + 1).ToString().PadLeft(number.Length, '0');
                    }
                    else
                    {
                        // At or above the maximum, the prefix is read as yyyyMMdd by inserting
                        // dashes, moved one day ahead, and the sequence restarts at 1 padded to
                        // its width ("001"); a prefix under 8 characters throws and falls to the
                        // catch.
                        date = date.Insert(4, "-").Insert(7, "-").Substring(0, 10);
                        DateTime now = DateTime.Parse(date);
                        now = now.AddDays(1);
                        date = now.ToString("yyyyMMdd");

                        number = (1).ToString().PadLeft(number.Length, '0');
                    }
                    _nextIssue = date + number;
                }

                // Left-padding to the input length restores width lost when int.Parse drops
                // leading zeros.
                return _nextIssue.PadLeft(nowIsssue.Length, '0');
            }
            catch (System.Exception ex)
            {
                // Any parse or date failure returns the input issue unchanged.
                return nowIsssue;
            }
        }

        /// <summary>
        /// 获取游戏类型对应的尾号
        /// </summary>
        /// <param name="type">游戏类型</param>
        /// <returns>返回游戏类型对应的尾号</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetMaxIssue(EGameType type)
        {
            // Yields the top sequence number before the date prefix rolls over; its length also
            // sets the suffix width in NextIssue, so "96" means a 2-digit suffix. Unlisted game
            // types get null, which makes NextIssue do a plain integer increment.
            string _maxIssue = null;
            switch (type)
            {
                case EGameType.bjpk10:
                    _maxIssue = "179";
                    break;
                case EGameType.cqssc:
                    _maxIssue = "120";
                    break;
                case EGameType.xjssc:
                    _maxIssue = "96";
                    break;
                case EGameType.tjssc:
                    _maxIssue = "83";
                    break;
                case EGameType.gdklsf:
                    _maxIssue = "80";
                    break;
                case EGameType.fc3d:
                    _maxIssue = "179";
                    break;
                case EGameType.gd11x5:
                case EGameType.pl3:
                    _maxIssue = "179";
                    break;
                case EGameType.sh11x5:
                    _maxIssue = "75";
                    break;
                case EGameType.ln11x5:
                    _maxIssue = "84";
                    break;
                case EGameType.js11x5:
                    _maxIssue = "40";
                    break;
                case EGameType.hljssc:
                case EGameType.sd11x5:
                    _maxIssue = "120";
                    break;
                case EGameType.gxk3:
                    _maxIssue = "80";
                    break;
                default:
                    break;
            }

            return _maxIssue;
        }
    }
}
