/*
 * Fills, or refills, the filter settings of the number-narrowing tools for the SSC, PK10, 11X5,
 * KL10 and K3 game families. StartFormatBindData maps an ENarrowToolType value to one private
 * builder. That builder overwrites each filter property of one App-level project object, such as
 * App.NarrowFiveSSCProject, with choice lists produced by NarrowHelpers, then gives the project a
 * new NarrowResult. The class keeps no state of its own, so every effect lands on those shared App
 * members, and any code that reads them afterwards sees the rebuilt values. The numeric bounds
 * passed to the helpers follow each game's ball range and the tool's position count. The
 * connection filters also read App.AppCoreProject.GameTypeGroup at the moment of the call.
 */
using zalvaVia;
using zenleNo.Classs;
using zenleNo.Enums;
using zendaRen;
using dradaVia.NarrowTools;
using C11X5 = zenleNo.C11X5;
using K3 = zenleNo.K3;
using KL10 = zenleNo.KL10;
using PK10 = zenleNo.PK10;
using SSC = zenleNo.SSC;

namespace dradaVia
{
    /// <summary>
    /// Has no fields, so instances are interchangeable, and calling StartFormatBindData twice for
    /// the same tool simply rebuilds the same defaults again. Whatever the user had chosen in that
    /// tool's filters is replaced by the rebuilt lists, because each builder assigns over the
    /// properties instead of editing them in place.
    /// </summary>
    internal class NarrowFormatData
    {
        /// <summary>
        /// 启动分析类型
        /// </summary>
        /// <param name="narrowType">分析类型</param>
        internal void StartFormatBindData(ENarrowToolType narrowType)
        {
            // Each case calls exactly one builder and nothing else. An ENarrowToolType value that
            // matches no case leaves every project object untouched: the switch has no default
            // branch, so the method returns normally and gives the caller no signal that nothing
            // was rebuilt.
            switch (narrowType)
            {
                // The four SSC cases go to four separate project objects, one per position count.
                // Starting the two-position SSC tool therefore does not reset the settings of the
                // three-, four- or five-position SSC tools.
                case ENarrowToolType.Narrow2D_SSC:
                    Narrow2D_SSC();
                    break;
                case ENarrowToolType.Narrow3D_SSC:
                    Narrow3D_SSC();
                    break;
                case ENarrowToolType.Narrow4D_SSC:
                    Narrow4D_SSC();
                    break;
                case ENarrowToolType.Narrow5D_SSC:
                    Narrow5D_SSC();
                    break;
                // The SSL 2D and 3D tools share the SSC builders and the same
                // App.NarrowTwoSSCProject and App.NarrowThreeSSCProject. Starting an SSL tool
                // therefore resets the SSC tool's settings too, and the reverse also holds.
                case ENarrowToolType.Narrow2D_SSL:
                    Narrow2D_SSC();
                    break;
                case ENarrowToolType.Narrow3D_SSL:
                    Narrow3D_SSC();
                    break;
                // Each PK10 case fills its own project object (NarrowTwoPK10Project through
                // NarrowFivePK10Project), so the PK10 tools keep separate settings from each other
                // and from the SSC tools, even where the property names match.
                case ENarrowToolType.Narrow2D_PK10:
                    Narrow2D_PK10();
                    break;
                case ENarrowToolType.Narrow3D_PK10:
                    Narrow3D_PK10();
                    break;
                case ENarrowToolType.Narrow4D_PK10:
                    Narrow4D_PK10();
                    break;
                case ENarrowToolType.Narrow5D_PK10:
                    Narrow5D_PK10();
                    break;
                // The four 11X5 cases are the only ones whose builders create the NarrowResult
                // with IsSengleNum set to false. Any new 11X5 tool that should produce results the
                // same way needs that initializer as well.
                case ENarrowToolType.Narrow2D_11X5:
                    Narrow2D_11X5();
                    break;
                case ENarrowToolType.Narrow3D_11X5:
                    Narrow3D_11X5();
                    break;
                case ENarrowToolType.Narrow4D_11X5:
                    Narrow4D_11X5();
                    break;
                case ENarrowToolType.Narrow5D_11X5:
                    Narrow5D_11X5();
                    break;
                // KL10 has cases for two and three positions only, and each fills its own project
                // object, NarrowTwoKL10Project or NarrowThreeKL10Project.
                case ENarrowToolType.Narrow2D_KL10:
                    Narrow2D_KL10();
                    break;
                case ENarrowToolType.Narrow3D_KL10:
                    Narrow3D_KL10();
                    break;
                // K3 has a single three-position case, and its builder fills NarrowThreeK3Project
                // with dice-sized ranges.
                case ENarrowToolType.Narrow3D_K3:
                    Narrow3D_K3();
                    break;
            }
        }

        /// <summary>
        /// 分析两面混合类型(SSC)
        /// </summary>
        private void Narrow2D_SSC()
        {
            // SSC position and single-code lists take values 0 to 9, one for each digit a position
            // can show. The PK10, 11X5, KL10 and K3 builders below start at 1 instead, matching
            // those games' ball numbers. DinWei1/2 and DanMa1/2 are built with identical
            // arguments, so they start alike and differ only after the user changes them.
            App.NarrowTwoSSCProject.DinWei1 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow2D), 0, 9);
            App.NarrowTwoSSCProject.DinWei2 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow2D), 0, 9);
            App.NarrowTwoSSCProject.DanMa1 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow2D), 0, 9);
            App.NarrowTwoSSCProject.DanMa2 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow2D), 0, 9);
            // The count range for the DanZou filters ends at 2, the position count of this tool.
            // The three- to five-position SSC builders raise it to 3, 4 and 5. The SSC and K3
            // builders use the NumbType helper, which receives only this count range. PK10, 11X5
            // and KL10 use the LottType helper, which also receives the ball range.
            App.NarrowTwoSSCProject.DanZou1 = NarrowHelpers.GetNumbGroupMatcNumbType(typeof(SSC.Enums.ENarrowNumMatc), 0, 2);
            App.NarrowTwoSSCProject.DanZou2 = NarrowHelpers.GetNumbGroupMatcNumbType(typeof(SSC.Enums.ENarrowNumMatc), 0, 2);
            App.NarrowTwoSSCProject.DanZou3 = NarrowHelpers.GetNumbGroupMatcNumbType(typeof(SSC.Enums.ENarrowNumMatc), 0, 2);
            // 0 to 18 covers every sum two digits from 0 to 9 can give: 0 + 0 = 0 and 9 + 9 = 18.
            // The same rule, 9 times the position count, gives the upper bounds 27, 36 and 45 in
            // the three-, four- and five-position SSC builders.
            App.NarrowTwoSSCProject.HeZhi = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow2D), 0, 18);
            // For SSC, HeWei and KuaDu use the numeric range 0 to 9, while most of the other games
            // request them by member name. The range holds any final digit, and any gap between
            // two digits 0 to 9, which is at most 9 - 0 = 9.
            App.NarrowTwoSSCProject.HeWei = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow2D), 0, 9);
            App.NarrowTwoSSCProject.KuaDu = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow2D), 0, 9);
            // Filters built from a name string instead of a numeric range take as choices every
            // member of the enum type passed in whose name contains that string.
            App.NarrowTwoSSCProject.LianHao = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow2D), "LianHao");
            App.NarrowTwoSSCProject.XinTai = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow2D), "XinTai");
            // DaXiao, JiOu and ZhiHe appear here without the Bi suffix. The Bi variants are
            // requested only by builders with three or more positions.
            App.NarrowTwoSSCProject.DaXiao = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow2D), "DaXiao");
            App.NarrowTwoSSCProject.JiOu = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow2D), "JiOu");
            App.NarrowTwoSSCProject.ZhiHe = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow2D), "ZhiHe");
            App.NarrowTwoSSCProject.LouSou = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow2D), "LouSou");
            // DaZhongXiao is requested only by the two-position builders for SSC, PK10 and 11X5.
            App.NarrowTwoSSCProject.DaZhongXiao = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow2D), "DaZhongXiao");
            // ChaZhi and JiZhi reuse the single-digit range 0 to 9 and do not compute a range from
            // both digits the way HeZhi does.
            App.NarrowTwoSSCProject.ChaZhi = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow2D), 0, 9);
            App.NarrowTwoSSCProject.JiZhi = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow2D), 0, 9);
            // FuShi1 to FuShi3 use the compound helper with SSC's ENarrowCompoundMatc type, and
            // their count range again ends at the position count, 2. All three start identical.
            // The PK10 and 11X5 counterparts are the FuShiPiPen properties, which pass
            // ENarrowNumMatc together with a ball range.
            App.NarrowTwoSSCProject.FuShi1 = NarrowHelpers.GetCompoundMatcNumbType(typeof(SSC.Enums.ENarrowCompoundMatc), 0, 2);
            App.NarrowTwoSSCProject.FuShi2 = NarrowHelpers.GetCompoundMatcNumbType(typeof(SSC.Enums.ENarrowCompoundMatc), 0, 2);
            App.NarrowTwoSSCProject.FuShi3 = NarrowHelpers.GetCompoundMatcNumbType(typeof(SSC.Enums.ENarrowCompoundMatc), 0, 2);
            // The position array {1, 2} lists both positions of this tool, numbered from 1. The
            // last argument is the group size: 2 for ConnectNum2D lists, 3 for ConnectNum3D, and
            // equal to the position count for DaDiHaoMa and DaDiJiHe. Here it is 2 because the
            // tool has two positions. All eight lists are built alike.
            App.NarrowTwoSSCProject.DaDiHaoMa1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwoSSCProject.DaDiHaoMa2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwoSSCProject.DaDiHaoMa3 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwoSSCProject.DaDiHaoMa4 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwoSSCProject.DaDiHaoMa5 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwoSSCProject.DaDiHaoMa6 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            // DaDiJiHe1 and DaDiJiHe2 get exactly the same arguments as the six DaDiHaoMa lists.
            // Only the property they are stored in tells them apart.
            App.NarrowTwoSSCProject.DaDiJiHe1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwoSSCProject.DaDiJiHe2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            // Assigning this property only swaps the reference. Any code still holding the
            // previous NarrowResult keeps its old contents, and only readers that go through
            // App.NarrowTwoSSCProject see the empty new one.
            App.NarrowTwoSSCProject.NarrowResult = new NarrowResult();
        }

        /// <summary>
        /// 分析三面混合类型(SSC/VIP)
        /// </summary>
        private void Narrow3D_SSC()
        {
            // Three positions give three DinWei and three DanMa lists, each over the digits 0 to
            // 9. The ENarrow3D type replaces ENarrow2D throughout this builder.
            App.NarrowThreeSSCProject.DinWei1 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            App.NarrowThreeSSCProject.DinWei2 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            App.NarrowThreeSSCProject.DinWei3 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            App.NarrowThreeSSCProject.DanMa1 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            App.NarrowThreeSSCProject.DanMa2 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            App.NarrowThreeSSCProject.DanMa3 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            // Four DanZou filters here, where the two-position builder has three. Each count range
            // runs from 0 to 3, the position count.
            App.NarrowThreeSSCProject.DanZou1 = NarrowHelpers.GetNumbGroupMatcNumbType(typeof(SSC.Enums.ENarrowNumMatc), 0, 3);
            App.NarrowThreeSSCProject.DanZou2 = NarrowHelpers.GetNumbGroupMatcNumbType(typeof(SSC.Enums.ENarrowNumMatc), 0, 3);
            App.NarrowThreeSSCProject.DanZou3 = NarrowHelpers.GetNumbGroupMatcNumbType(typeof(SSC.Enums.ENarrowNumMatc), 0, 3);
            App.NarrowThreeSSCProject.DanZou4 = NarrowHelpers.GetNumbGroupMatcNumbType(typeof(SSC.Enums.ENarrowNumMatc), 0, 3);
            // 9 + 9 + 9 = 27 is the largest sum of three digits, and 0 + 0 + 0 gives the lower
            // bound 0.
            App.NarrowThreeSSCProject.HeZhi = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 27);
            App.NarrowThreeSSCProject.HeWei = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            App.NarrowThreeSSCProject.KuaDu = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            // ChongHao is requested only by builders with three or more positions: the three-,
            // four- and five-position SSC tools and the K3 tool.
            App.NarrowThreeSSCProject.ChongHao = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), "ChongHao");
            App.NarrowThreeSSCProject.LianHao = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), "LianHao");
            App.NarrowThreeSSCProject.XinTai = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), "XinTai");
            // DaXiaoBi, JiOuBi and ZhiHeBi are requested alongside the plain DaXiao, JiOu and
            // ZhiHe further down. The same pairing appears in the three-position PK10, 11X5 and
            // KL10 builders.
            App.NarrowThreeSSCProject.DaXiaoBi = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), "DaXiaoBi");
            App.NarrowThreeSSCProject.JiOuBi = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), "JiOuBi");
            App.NarrowThreeSSCProject.ZhiHeBi = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), "ZhiHeBi");
            App.NarrowThreeSSCProject.DaXiao = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), "DaXiao");
            App.NarrowThreeSSCProject.JiOu = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), "JiOu");
            App.NarrowThreeSSCProject.ZhiHe = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), "ZhiHe");
            App.NarrowThreeSSCProject.LouSou = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), "LouSou");
            // The _All variants and the per-pair variants share the range 0 to 9. The pair
            // suffixes 12, 13 and 23 name positions taken two at a time, and three positions give
            // exactly these three pairs (3 choose 2 = 3).
            App.NarrowThreeSSCProject.LiangMaKua_All = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            App.NarrowThreeSSCProject.LiangMaHe_All = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            App.NarrowThreeSSCProject.LiangMaCha_All = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            App.NarrowThreeSSCProject.LiangMaJi_All = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            // The four families LiangMaHe, LiangMaCha, LiangMaKua and LiangMaJi each repeat the
            // pairs 12, 13 and 23. That makes twelve pair lists plus the four _All lists above,
            // all built with identical arguments.
            App.NarrowThreeSSCProject.LiangMaHe12 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            App.NarrowThreeSSCProject.LiangMaHe13 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            App.NarrowThreeSSCProject.LiangMaHe23 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            App.NarrowThreeSSCProject.LiangMaCha12 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            App.NarrowThreeSSCProject.LiangMaCha13 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            App.NarrowThreeSSCProject.LiangMaCha23 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            App.NarrowThreeSSCProject.LiangMaKua12 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            App.NarrowThreeSSCProject.LiangMaKua13 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            App.NarrowThreeSSCProject.LiangMaKua23 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            App.NarrowThreeSSCProject.LiangMaJi12 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            App.NarrowThreeSSCProject.LiangMaJi13 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            App.NarrowThreeSSCProject.LiangMaJi23 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow3D), 0, 9);
            // Seven compound filters, each with the count range 0 to 3 for this tool's three
            // positions.
            App.NarrowThreeSSCProject.FuShi1 = NarrowHelpers.GetCompoundMatcNumbType(typeof(SSC.Enums.ENarrowCompoundMatc), 0, 3);
            App.NarrowThreeSSCProject.FuShi2 = NarrowHelpers.GetCompoundMatcNumbType(typeof(SSC.Enums.ENarrowCompoundMatc), 0, 3);
            App.NarrowThreeSSCProject.FuShi3 = NarrowHelpers.GetCompoundMatcNumbType(typeof(SSC.Enums.ENarrowCompoundMatc), 0, 3);
            App.NarrowThreeSSCProject.FuShi4 = NarrowHelpers.GetCompoundMatcNumbType(typeof(SSC.Enums.ENarrowCompoundMatc), 0, 3);
            App.NarrowThreeSSCProject.FuShi5 = NarrowHelpers.GetCompoundMatcNumbType(typeof(SSC.Enums.ENarrowCompoundMatc), 0, 3);
            App.NarrowThreeSSCProject.FuShi6 = NarrowHelpers.GetCompoundMatcNumbType(typeof(SSC.Enums.ENarrowCompoundMatc), 0, 3);
            App.NarrowThreeSSCProject.FuShi7 = NarrowHelpers.GetCompoundMatcNumbType(typeof(SSC.Enums.ENarrowCompoundMatc), 0, 3);
            // Group size 2 over all three positions makes this the every-pair connection list. Its
            // ValueList is replaced right after construction.
            App.NarrowThreeSSCProject.ConnectNum2D_All = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 2);
            // The replacement list has counts 0 to 3, since three pairs exist (12, 13, 23). This
            // assignment has to come before the preselection on the next statement. Otherwise the
            // selections would be set on the list that is then discarded.
            App.NarrowThreeSSCProject.ConnectNum2D_All.ValueList = NarrowHelpers.GetChoiceValueList(typeof(SSC.Enums.ENarrowNumMatc), 0, 3);
            // Selects every count except Num_0. Values are matched by comparing enum names as
            // text, so the zero entry is found by its name and not by its position in the list.
            App.NarrowThreeSSCProject.ConnectNum2D_All.ValueList.ForEach(v => v.IsSelect = !v.EName.ToString().Equals(System.Enum.GetName(typeof(SSC.Enums.ENarrowNumMatc), SSC.Enums.ENarrowNumMatc.Num_0)));
            // The per-pair lists keep the ValueList that GetConnectMatc gives them. Only the _All
            // lists receive a count list and the preselection.
            App.NarrowThreeSSCProject.ConnectNum2D_12 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowThreeSSCProject.ConnectNum2D_13 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 3 }, 2);
            App.NarrowThreeSSCProject.ConnectNum2D_23 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 3 }, 2);
            // Group size 3 equals the position count, so each DaDiHaoMa and DaDiJiHe list here
            // spans the whole three-digit number.
            App.NarrowThreeSSCProject.DaDiHaoMa1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeSSCProject.DaDiHaoMa2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeSSCProject.DaDiHaoMa3 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeSSCProject.DaDiHaoMa4 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeSSCProject.DaDiHaoMa5 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeSSCProject.DaDiHaoMa6 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeSSCProject.DaDiJiHe1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeSSCProject.DaDiJiHe2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            // The three-position SSC project is also the one the SSL three-position tool uses, so
            // this new result replaces whichever of the two tools last produced one.
            App.NarrowThreeSSCProject.NarrowResult = new NarrowResult();
        }

        /// <summary>
        /// 分析四面混合类型(SSC)
        /// </summary>
        private void Narrow4D_SSC()
        {
            // Four DinWei and four DanMa lists, one per position, over the digits 0 to 9 with the
            // ENarrow4D type.
            App.NarrowFourSSCProject.DinWei1 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow4D), 0, 9);
            App.NarrowFourSSCProject.DinWei2 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow4D), 0, 9);
            App.NarrowFourSSCProject.DinWei3 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow4D), 0, 9);
            App.NarrowFourSSCProject.DinWei4 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow4D), 0, 9);
            App.NarrowFourSSCProject.DanMa1 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow4D), 0, 9);
            App.NarrowFourSSCProject.DanMa2 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow4D), 0, 9);
            App.NarrowFourSSCProject.DanMa3 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow4D), 0, 9);
            App.NarrowFourSSCProject.DanMa4 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow4D), 0, 9);
            // Five DanZou filters with the count range 0 to 4, the position count.
            App.NarrowFourSSCProject.DanZou1 = NarrowHelpers.GetNumbGroupMatcNumbType(typeof(SSC.Enums.ENarrowNumMatc), 0, 4);
            App.NarrowFourSSCProject.DanZou2 = NarrowHelpers.GetNumbGroupMatcNumbType(typeof(SSC.Enums.ENarrowNumMatc), 0, 4);
            App.NarrowFourSSCProject.DanZou3 = NarrowHelpers.GetNumbGroupMatcNumbType(typeof(SSC.Enums.ENarrowNumMatc), 0, 4);
            App.NarrowFourSSCProject.DanZou4 = NarrowHelpers.GetNumbGroupMatcNumbType(typeof(SSC.Enums.ENarrowNumMatc), 0, 4);
            App.NarrowFourSSCProject.DanZou5 = NarrowHelpers.GetNumbGroupMatcNumbType(typeof(SSC.Enums.ENarrowNumMatc), 0, 4);
            // 4 × 9 = 36 is the largest sum of four digits.
            App.NarrowFourSSCProject.HeZhi = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow4D), 0, 36);
            App.NarrowFourSSCProject.HeWei = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow4D), 0, 9);
            App.NarrowFourSSCProject.KuaDu = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow4D), 0, 9);
            // In this builder XinTai is listed before LianHao, but each property is assigned
            // separately, so the order of these name-based lines has no effect.
            App.NarrowFourSSCProject.XinTai = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow4D), "XinTai");
            App.NarrowFourSSCProject.LianHao = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow4D), "LianHao");
            App.NarrowFourSSCProject.ChongHao = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow4D), "ChongHao");
            App.NarrowFourSSCProject.DaXiaoBi = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow4D), "DaXiaoBi");
            App.NarrowFourSSCProject.JiOuBi = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow4D), "JiOuBi");
            App.NarrowFourSSCProject.ZhiHeBi = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow4D), "ZhiHeBi");
            // ZiDaHao, ZhongJianHao and ZiXiaoHao each take a single digit 0 to 9. They reuse the
            // digit range instead of narrowing it per role.
            App.NarrowFourSSCProject.ZiDaHao = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow4D), 0, 9);
            App.NarrowFourSSCProject.ZhongJianHao = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow4D), 0, 9);
            App.NarrowFourSSCProject.ZiXiaoHao = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow4D), 0, 9);
            // FuShi1 to FuShi5 use the count range 0 to 4, the position count of this tool.
            App.NarrowFourSSCProject.FuShi1 = NarrowHelpers.GetCompoundMatcNumbType(typeof(SSC.Enums.ENarrowCompoundMatc), 0, 4);
            App.NarrowFourSSCProject.FuShi2 = NarrowHelpers.GetCompoundMatcNumbType(typeof(SSC.Enums.ENarrowCompoundMatc), 0, 4);
            App.NarrowFourSSCProject.FuShi3 = NarrowHelpers.GetCompoundMatcNumbType(typeof(SSC.Enums.ENarrowCompoundMatc), 0, 4);
            App.NarrowFourSSCProject.FuShi4 = NarrowHelpers.GetCompoundMatcNumbType(typeof(SSC.Enums.ENarrowCompoundMatc), 0, 4);
            App.NarrowFourSSCProject.FuShi5 = NarrowHelpers.GetCompoundMatcNumbType(typeof(SSC.Enums.ENarrowCompoundMatc), 0, 4);
            // GetSpanTailMatc receives the position enum with 4, this tool's position count, plus
            // the number enum with values 0 to 9. KuaDu1 to KuaDu5 and HuoWei1 to HuoWei5 are ten
            // lists built from identical arguments. The five-position builder passes 5 instead of
            // 4.
            App.NarrowFourSSCProject.KuaDu1 = NarrowHelpers.GetSpanTailMatc(typeof(SSC.Enums.ENarrowPositionMatc), 4, typeof(SSC.Enums.ENarrowNumMatc), 0, 9);
            App.NarrowFourSSCProject.KuaDu2 = NarrowHelpers.GetSpanTailMatc(typeof(SSC.Enums.ENarrowPositionMatc), 4, typeof(SSC.Enums.ENarrowNumMatc), 0, 9);
            App.NarrowFourSSCProject.KuaDu3 = NarrowHelpers.GetSpanTailMatc(typeof(SSC.Enums.ENarrowPositionMatc), 4, typeof(SSC.Enums.ENarrowNumMatc), 0, 9);
            App.NarrowFourSSCProject.KuaDu4 = NarrowHelpers.GetSpanTailMatc(typeof(SSC.Enums.ENarrowPositionMatc), 4, typeof(SSC.Enums.ENarrowNumMatc), 0, 9);
            App.NarrowFourSSCProject.KuaDu5 = NarrowHelpers.GetSpanTailMatc(typeof(SSC.Enums.ENarrowPositionMatc), 4, typeof(SSC.Enums.ENarrowNumMatc), 0, 9);
            App.NarrowFourSSCProject.HuoWei1 = NarrowHelpers.GetSpanTailMatc(typeof(SSC.Enums.ENarrowPositionMatc), 4, typeof(SSC.Enums.ENarrowNumMatc), 0, 9);
            App.NarrowFourSSCProject.HuoWei2 = NarrowHelpers.GetSpanTailMatc(typeof(SSC.Enums.ENarrowPositionMatc), 4, typeof(SSC.Enums.ENarrowNumMatc), 0, 9);
            App.NarrowFourSSCProject.HuoWei3 = NarrowHelpers.GetSpanTailMatc(typeof(SSC.Enums.ENarrowPositionMatc), 4, typeof(SSC.Enums.ENarrowNumMatc), 0, 9);
            App.NarrowFourSSCProject.HuoWei4 = NarrowHelpers.GetSpanTailMatc(typeof(SSC.Enums.ENarrowPositionMatc), 4, typeof(SSC.Enums.ENarrowNumMatc), 0, 9);
            App.NarrowFourSSCProject.HuoWei5 = NarrowHelpers.GetSpanTailMatc(typeof(SSC.Enums.ENarrowPositionMatc), 4, typeof(SSC.Enums.ENarrowNumMatc), 0, 9);
            // Group size 2 over all four positions makes this the every-pair list. Its count list
            // is replaced on the next statement.
            App.NarrowFourSSCProject.ConnectNum2D_All = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 2);
            // Counts run from 0 to 6 because four positions form six pairs (4 choose 2 = 6): 12,
            // 13, 14, 23, 24 and 34. These are exactly the six ConnectNum2D lists built below.
            App.NarrowFourSSCProject.ConnectNum2D_All.ValueList = NarrowHelpers.GetChoiceValueList(typeof(SSC.Enums.ENarrowNumMatc), 0, 6);
            App.NarrowFourSSCProject.ConnectNum2D_All.ValueList.ForEach(v => v.IsSelect = !v.EName.ToString().Equals(System.Enum.GetName(typeof(SSC.Enums.ENarrowNumMatc), SSC.Enums.ENarrowNumMatc.Num_0)));
            // One list per pair of positions, in the same order as the pair count above, so adding
            // a position means adding each new pair here and raising that count's upper bound.
            App.NarrowFourSSCProject.ConnectNum2D_12 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowFourSSCProject.ConnectNum2D_13 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 3 }, 2);
            App.NarrowFourSSCProject.ConnectNum2D_14 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 4 }, 2);
            App.NarrowFourSSCProject.ConnectNum2D_23 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 3 }, 2);
            App.NarrowFourSSCProject.ConnectNum2D_24 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 4 }, 2);
            App.NarrowFourSSCProject.ConnectNum2D_34 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 3, 4 }, 2);
            // Group size 3 over all four positions makes this the every-triple list. Its count
            // list follows.
            App.NarrowFourSSCProject.ConnectNum3D_All = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 3);
            // Four positions form four triples (4 choose 3 = 4): 123, 124, 134 and 234. That is
            // why the counts stop at 4 here and not at 6 as for the pairs.
            App.NarrowFourSSCProject.ConnectNum3D_All.ValueList = NarrowHelpers.GetChoiceValueList(typeof(SSC.Enums.ENarrowNumMatc), 0, 4);
            // After this runs, every triple count from 1 to 4 is preselected and the zero count is
            // not, the same pattern as the pair list above.
            App.NarrowFourSSCProject.ConnectNum3D_All.ValueList.ForEach(v => v.IsSelect = !v.EName.ToString().Equals(System.Enum.GetName(typeof(SSC.Enums.ENarrowNumMatc), SSC.Enums.ENarrowNumMatc.Num_0)));
            App.NarrowFourSSCProject.ConnectNum3D_123 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowFourSSCProject.ConnectNum3D_124 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 4 }, 3);
            App.NarrowFourSSCProject.ConnectNum3D_134 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 3, 4 }, 3);
            App.NarrowFourSSCProject.ConnectNum3D_234 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 3, 4 }, 3);
            // Group size 4 equals the position count, so these lists span the full four-digit
            // number.
            App.NarrowFourSSCProject.DaDiHaoMa1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFourSSCProject.DaDiHaoMa2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFourSSCProject.DaDiHaoMa3 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFourSSCProject.DaDiHaoMa4 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFourSSCProject.DaDiHaoMa5 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFourSSCProject.DaDiHaoMa6 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFourSSCProject.DaDiJiHe1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFourSSCProject.DaDiJiHe2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFourSSCProject.NarrowResult = new NarrowResult();
        }

        /// <summary>
        /// 分析五面混合类型(SSC)
        /// </summary>
        private void Narrow5D_SSC()
        {
            // Five positions give DinWei1 to DinWei5 and DanMa1 to DanMa5, each over the digits 0
            // to 9 with the ENarrow5D type.
            App.NarrowFiveSSCProject.DinWei1 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), 0, 9);
            App.NarrowFiveSSCProject.DinWei2 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), 0, 9);
            App.NarrowFiveSSCProject.DinWei3 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), 0, 9);
            App.NarrowFiveSSCProject.DinWei4 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), 0, 9);
            App.NarrowFiveSSCProject.DinWei5 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), 0, 9);
            App.NarrowFiveSSCProject.DanMa1 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), 0, 9);
            App.NarrowFiveSSCProject.DanMa2 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), 0, 9);
            App.NarrowFiveSSCProject.DanMa3 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), 0, 9);
            App.NarrowFiveSSCProject.DanMa4 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), 0, 9);
            App.NarrowFiveSSCProject.DanMa5 = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), 0, 9);
            // DanZou1 to DanZou5 take counts 0 to 5, matching five positions.
            App.NarrowFiveSSCProject.DanZou1 = NarrowHelpers.GetNumbGroupMatcNumbType(typeof(SSC.Enums.ENarrowNumMatc), 0, 5);
            App.NarrowFiveSSCProject.DanZou2 = NarrowHelpers.GetNumbGroupMatcNumbType(typeof(SSC.Enums.ENarrowNumMatc), 0, 5);
            App.NarrowFiveSSCProject.DanZou3 = NarrowHelpers.GetNumbGroupMatcNumbType(typeof(SSC.Enums.ENarrowNumMatc), 0, 5);
            App.NarrowFiveSSCProject.DanZou4 = NarrowHelpers.GetNumbGroupMatcNumbType(typeof(SSC.Enums.ENarrowNumMatc), 0, 5);
            App.NarrowFiveSSCProject.DanZou5 = NarrowHelpers.GetNumbGroupMatcNumbType(typeof(SSC.Enums.ENarrowNumMatc), 0, 5);
            // 5 × 9 = 45 is the largest sum of five digits.
            App.NarrowFiveSSCProject.HeZhi = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), 0, 45);
            App.NarrowFiveSSCProject.HeWei = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), 0, 9);
            App.NarrowFiveSSCProject.KuaDu = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), 0, 9);
            App.NarrowFiveSSCProject.XinTai = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), "XinTai");
            App.NarrowFiveSSCProject.LianHao = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), "LianHao");
            App.NarrowFiveSSCProject.ChongHao = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), "ChongHao");
            App.NarrowFiveSSCProject.DaXiaoBi = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), "DaXiaoBi");
            App.NarrowFiveSSCProject.JiOuBi = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), "JiOuBi");
            App.NarrowFiveSSCProject.ZhiHeBi = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), "ZhiHeBi");
            // The three single-digit role lists use 0 to 9, as in the four-position builder.
            App.NarrowFiveSSCProject.ZiDaHao = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), 0, 9);
            App.NarrowFiveSSCProject.ZhongJianHao = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), 0, 9);
            App.NarrowFiveSSCProject.ZiXiaoHao = NarrowHelpers.GetNarrowItem(typeof(SSC.Enums.ENarrow5D), 0, 9);
            App.NarrowFiveSSCProject.FuShi1 = NarrowHelpers.GetCompoundMatcNumbType(typeof(SSC.Enums.ENarrowCompoundMatc), 0, 5);
            App.NarrowFiveSSCProject.FuShi2 = NarrowHelpers.GetCompoundMatcNumbType(typeof(SSC.Enums.ENarrowCompoundMatc), 0, 5);
            App.NarrowFiveSSCProject.FuShi3 = NarrowHelpers.GetCompoundMatcNumbType(typeof(SSC.Enums.ENarrowCompoundMatc), 0, 5);
            App.NarrowFiveSSCProject.FuShi4 = NarrowHelpers.GetCompoundMatcNumbType(typeof(SSC.Enums.ENarrowCompoundMatc), 0, 5);
            App.NarrowFiveSSCProject.FuShi5 = NarrowHelpers.GetCompoundMatcNumbType(typeof(SSC.Enums.ENarrowCompoundMatc), 0, 5);
            // Same span and tail lists as the four-position builder, but the position argument is
            // 5 to match this tool.
            App.NarrowFiveSSCProject.KuaDu1 = NarrowHelpers.GetSpanTailMatc(typeof(SSC.Enums.ENarrowPositionMatc), 5, typeof(SSC.Enums.ENarrowNumMatc), 0, 9);
            App.NarrowFiveSSCProject.KuaDu2 = NarrowHelpers.GetSpanTailMatc(typeof(SSC.Enums.ENarrowPositionMatc), 5, typeof(SSC.Enums.ENarrowNumMatc), 0, 9);
            App.NarrowFiveSSCProject.KuaDu3 = NarrowHelpers.GetSpanTailMatc(typeof(SSC.Enums.ENarrowPositionMatc), 5, typeof(SSC.Enums.ENarrowNumMatc), 0, 9);
            App.NarrowFiveSSCProject.KuaDu4 = NarrowHelpers.GetSpanTailMatc(typeof(SSC.Enums.ENarrowPositionMatc), 5, typeof(SSC.Enums.ENarrowNumMatc), 0, 9);
            App.NarrowFiveSSCProject.KuaDu5 = NarrowHelpers.GetSpanTailMatc(typeof(SSC.Enums.ENarrowPositionMatc), 5, typeof(SSC.Enums.ENarrowNumMatc), 0, 9);
            App.NarrowFiveSSCProject.HuoWei1 = NarrowHelpers.GetSpanTailMatc(typeof(SSC.Enums.ENarrowPositionMatc), 5, typeof(SSC.Enums.ENarrowNumMatc), 0, 9);
            App.NarrowFiveSSCProject.HuoWei2 = NarrowHelpers.GetSpanTailMatc(typeof(SSC.Enums.ENarrowPositionMatc), 5, typeof(SSC.Enums.ENarrowNumMatc), 0, 9);
            App.NarrowFiveSSCProject.HuoWei3 = NarrowHelpers.GetSpanTailMatc(typeof(SSC.Enums.ENarrowPositionMatc), 5, typeof(SSC.Enums.ENarrowNumMatc), 0, 9);
            App.NarrowFiveSSCProject.HuoWei4 = NarrowHelpers.GetSpanTailMatc(typeof(SSC.Enums.ENarrowPositionMatc), 5, typeof(SSC.Enums.ENarrowNumMatc), 0, 9);
            App.NarrowFiveSSCProject.HuoWei5 = NarrowHelpers.GetSpanTailMatc(typeof(SSC.Enums.ENarrowPositionMatc), 5, typeof(SSC.Enums.ENarrowNumMatc), 0, 9);
            // Group size 2 across all five positions. The count list is assigned next, and its
            // preselection follows it.
            App.NarrowFiveSSCProject.ConnectNum2D_All = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 2);
            // Five positions form ten pairs (5 choose 2 = 10), so the counts run from 0 to 10.
            App.NarrowFiveSSCProject.ConnectNum2D_All.ValueList = NarrowHelpers.GetChoiceValueList(typeof(SSC.Enums.ENarrowNumMatc), 0, 10);
            App.NarrowFiveSSCProject.ConnectNum2D_All.ValueList.ForEach(v => v.IsSelect = !v.EName.ToString().Equals(System.Enum.GetName(typeof(SSC.Enums.ENarrowNumMatc), SSC.Enums.ENarrowNumMatc.Num_0)));
            // These ten lists are the pairs 12 through 45, one per pair that the count above
            // allows.
            App.NarrowFiveSSCProject.ConnectNum2D_12 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowFiveSSCProject.ConnectNum2D_13 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 3 }, 2);
            App.NarrowFiveSSCProject.ConnectNum2D_14 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 4 }, 2);
            App.NarrowFiveSSCProject.ConnectNum2D_15 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 5 }, 2);
            App.NarrowFiveSSCProject.ConnectNum2D_23 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 3 }, 2);
            App.NarrowFiveSSCProject.ConnectNum2D_24 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 4 }, 2);
            App.NarrowFiveSSCProject.ConnectNum2D_25 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 5 }, 2);
            App.NarrowFiveSSCProject.ConnectNum2D_34 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 3, 4 }, 2);
            App.NarrowFiveSSCProject.ConnectNum2D_35 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 3, 5 }, 2);
            App.NarrowFiveSSCProject.ConnectNum2D_45 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 4, 5 }, 2);
            // Group size 3 across all five positions. Its count list follows, in the same order as
            // for the pairs.
            App.NarrowFiveSSCProject.ConnectNum3D_All = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 3);
            // Five positions also form ten triples (5 choose 3 = 10), so this list has the same
            // bound as the pair list, 0 to 10.
            App.NarrowFiveSSCProject.ConnectNum3D_All.ValueList = NarrowHelpers.GetChoiceValueList(typeof(SSC.Enums.ENarrowNumMatc), 0, 10);
            App.NarrowFiveSSCProject.ConnectNum3D_All.ValueList.ForEach(v => v.IsSelect = !v.EName.ToString().Equals(System.Enum.GetName(typeof(SSC.Enums.ENarrowNumMatc), SSC.Enums.ENarrowNumMatc.Num_0)));
            // Ten triple lists, from 123 to 345, one per triple.
            App.NarrowFiveSSCProject.ConnectNum3D_123 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowFiveSSCProject.ConnectNum3D_124 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 4 }, 3);
            App.NarrowFiveSSCProject.ConnectNum3D_125 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 5 }, 3);
            App.NarrowFiveSSCProject.ConnectNum3D_134 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 3, 4 }, 3);
            App.NarrowFiveSSCProject.ConnectNum3D_135 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 3, 5 }, 3);
            App.NarrowFiveSSCProject.ConnectNum3D_145 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 4, 5 }, 3);
            App.NarrowFiveSSCProject.ConnectNum3D_234 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 3, 4 }, 3);
            App.NarrowFiveSSCProject.ConnectNum3D_235 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 3, 5 }, 3);
            App.NarrowFiveSSCProject.ConnectNum3D_245 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 4, 5 }, 3);
            App.NarrowFiveSSCProject.ConnectNum3D_345 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 3, 4, 5 }, 3);
            // Group size 4 across five positions. Its count list and preselection follow.
            App.NarrowFiveSSCProject.ConnectNum4D_All = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 4);
            // Only five groups of four exist among five positions (5 choose 4 = 5), so the counts
            // stop at 5.
            App.NarrowFiveSSCProject.ConnectNum4D_All.ValueList = NarrowHelpers.GetChoiceValueList(typeof(SSC.Enums.ENarrowNumMatc), 0, 5);
            App.NarrowFiveSSCProject.ConnectNum4D_All.ValueList.ForEach(v => v.IsSelect = !v.EName.ToString().Equals(System.Enum.GetName(typeof(SSC.Enums.ENarrowNumMatc), SSC.Enums.ENarrowNumMatc.Num_0)));
            // Each of the five quadruple lists leaves out exactly one position: 1234 omits 5, and
            // 2345 omits 1.
            App.NarrowFiveSSCProject.ConnectNum4D_1234 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFiveSSCProject.ConnectNum4D_1235 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 5 }, 4);
            App.NarrowFiveSSCProject.ConnectNum4D_1245 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 4, 5 }, 4);
            App.NarrowFiveSSCProject.ConnectNum4D_1345 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 3, 4, 5 }, 4);
            App.NarrowFiveSSCProject.ConnectNum4D_2345 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 3, 4, 5 }, 4);
            // Group size 5 equals the position count, so DaDiHaoMa and DaDiJiHe cover the whole
            // five-digit number.
            App.NarrowFiveSSCProject.DaDiHaoMa1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFiveSSCProject.DaDiHaoMa2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFiveSSCProject.DaDiHaoMa3 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFiveSSCProject.DaDiHaoMa4 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFiveSSCProject.DaDiHaoMa5 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFiveSSCProject.DaDiHaoMa6 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFiveSSCProject.DaDiJiHe1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFiveSSCProject.DaDiJiHe2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFiveSSCProject.NarrowResult = new NarrowResult();
        }

        /// <summary>
        /// 分析两面混合类型(PK10)
        /// </summary>
        private void Narrow2D_PK10()
        {
            // PK10 position and single-code lists run from 1 to 10, not from 0, so any value 0 a
            // caller might expect from the SSC tools never appears here.
            App.NarrowTwoPK10Project.DinWei1 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow2D), 1, 10);
            App.NarrowTwoPK10Project.DinWei2 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow2D), 1, 10);
            App.NarrowTwoPK10Project.DanMa1 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow2D), 1, 10);
            App.NarrowTwoPK10Project.DanMa2 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow2D), 1, 10);
            // The LottType helper receives the ball range 1 to 10 and then the count range 0 to 2,
            // the position count. Only two DanZou filters are built for PK10.
            App.NarrowTwoPK10Project.DanZou1 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 2);
            App.NarrowTwoPK10Project.DanZou2 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 2);
            // The bounds fit two different numbers from 1 to 10: 1 + 2 = 3 and 9 + 10 = 19. If
            // both positions could hold the same number, the bounds would be 2 and 20.
            App.NarrowTwoPK10Project.HeZhi = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow2D), 3, 19);
            // Unlike SSC, PK10 requests HeWei and KuaDu by member name instead of by a numeric
            // range.
            App.NarrowTwoPK10Project.HeWei = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow2D), "HeWei");
            App.NarrowTwoPK10Project.KuaDu = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow2D), "KuaDu");
            App.NarrowTwoPK10Project.LianHao = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow2D), "LianHao");
            App.NarrowTwoPK10Project.XinTai = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow2D), "XinTai");
            App.NarrowTwoPK10Project.DaXiao = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow2D), "DaXiao");
            App.NarrowTwoPK10Project.JiOu = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow2D), "JiOu");
            App.NarrowTwoPK10Project.ZhiHe = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow2D), "ZhiHe");
            App.NarrowTwoPK10Project.LouSou = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow2D), "LouSou");
            App.NarrowTwoPK10Project.DaZhongXiao = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow2D), "DaZhongXiao");
            // FuShiPiPen1 and FuShiPiPen2 pass PK10's ENarrowNumMatc along with the ball range 1
            // to 10 and the count range 0 to 2.
            App.NarrowTwoPK10Project.FuShiPiPen1 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 2);
            App.NarrowTwoPK10Project.FuShiPiPen2 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 2);
            // Group size 2 with both positions, as in the two-position SSC builder. The game group
            // comes from App.AppCoreProject at call time.
            App.NarrowTwoPK10Project.DaDiHaoMa1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwoPK10Project.DaDiHaoMa2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwoPK10Project.DaDiHaoMa3 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwoPK10Project.DaDiHaoMa4 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwoPK10Project.DaDiHaoMa5 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwoPK10Project.DaDiHaoMa6 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwoPK10Project.DaDiJiHe1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwoPK10Project.DaDiJiHe2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            // Built with the parameterless constructor, unlike the 11X5 results further down.
            App.NarrowTwoPK10Project.NarrowResult = new NarrowResult();
        }

        /// <summary>
        /// 分析三面混合类型(PK10)
        /// </summary>
        private void Narrow3D_PK10()
        {
            // Three positions over the numbers 1 to 10. DinWei1 to DinWei3 and DanMa1 to DanMa3
            // are each built alike.
            App.NarrowThreePK10Project.DinWei1 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow3D), 1, 10);
            App.NarrowThreePK10Project.DinWei2 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow3D), 1, 10);
            App.NarrowThreePK10Project.DinWei3 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow3D), 1, 10);
            App.NarrowThreePK10Project.DanMa1 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow3D), 1, 10);
            App.NarrowThreePK10Project.DanMa2 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow3D), 1, 10);
            App.NarrowThreePK10Project.DanMa3 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow3D), 1, 10);
            // Two DanZou filters, each with the ball range 1 to 10 and the count range 0 to 3 for
            // three positions.
            App.NarrowThreePK10Project.DanZou1 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 3);
            App.NarrowThreePK10Project.DanZou2 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 3);
            // The bounds fit three different numbers from 1 to 10: 1 + 2 + 3 = 6 and 8 + 9 + 10 =
            // 27.
            App.NarrowThreePK10Project.HeZhi = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow3D), 6, 27);
            App.NarrowThreePK10Project.HeWei = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow3D), "HeWei");
            App.NarrowThreePK10Project.KuaDu = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow3D), "KuaDu");
            App.NarrowThreePK10Project.LianHao = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow3D), "LianHao");
            App.NarrowThreePK10Project.XinTai = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow3D), "XinTai");
            App.NarrowThreePK10Project.DaXiaoBi = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow3D), "DaXiaoBi");
            App.NarrowThreePK10Project.JiOuBi = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow3D), "JiOuBi");
            App.NarrowThreePK10Project.ZhiHeBi = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow3D), "ZhiHeBi");
            App.NarrowThreePK10Project.DaXiao = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow3D), "DaXiao");
            App.NarrowThreePK10Project.JiOu = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow3D), "JiOu");
            App.NarrowThreePK10Project.ZhiHe = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow3D), "ZhiHe");
            App.NarrowThreePK10Project.LouSou = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow3D), "LouSou");
            // Eight compound filters, FuShiPiPen1 to FuShiPiPen8, each with the ball range 1 to 10
            // and the count range 0 to 3.
            App.NarrowThreePK10Project.FuShiPiPen1 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 3);
            App.NarrowThreePK10Project.FuShiPiPen2 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 3);
            App.NarrowThreePK10Project.FuShiPiPen3 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 3);
            App.NarrowThreePK10Project.FuShiPiPen4 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 3);
            App.NarrowThreePK10Project.FuShiPiPen5 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 3);
            App.NarrowThreePK10Project.FuShiPiPen6 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 3);
            App.NarrowThreePK10Project.FuShiPiPen7 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 3);
            App.NarrowThreePK10Project.FuShiPiPen8 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 3);
            // Group size 2 over all three positions makes this the every-pair list for PK10.
            App.NarrowThreePK10Project.ConnectNum2D_All = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 2);
            // Three pairs can be formed from three positions, so the counts run from 0 to 3. All
            // counts except Num_0 are preselected on the next line.
            App.NarrowThreePK10Project.ConnectNum2D_All.ValueList = NarrowHelpers.GetChoiceValueList(typeof(PK10.Enums.ENarrowNumMatc), 0, 3);
            App.NarrowThreePK10Project.ConnectNum2D_All.ValueList.ForEach(v => v.IsSelect = !v.EName.ToString().Equals(System.Enum.GetName(typeof(PK10.Enums.ENarrowNumMatc), PK10.Enums.ENarrowNumMatc.Num_0)));
            // The three per-pair lists keep the ValueList that GetConnectMatc gives them and get
            // no preselection.
            App.NarrowThreePK10Project.ConnectNum2D_12 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowThreePK10Project.ConnectNum2D_13 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 3 }, 2);
            App.NarrowThreePK10Project.ConnectNum2D_23 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 3 }, 2);
            // Group size 3 with all three positions covers the full three-number result.
            App.NarrowThreePK10Project.DaDiHaoMa1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreePK10Project.DaDiHaoMa2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreePK10Project.DaDiHaoMa3 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreePK10Project.DaDiHaoMa4 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreePK10Project.DaDiHaoMa5 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreePK10Project.DaDiHaoMa6 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreePK10Project.DaDiJiHe1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreePK10Project.DaDiJiHe2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreePK10Project.NarrowResult = new NarrowResult();
        }

        /// <summary>
        /// 分析四面混合类型(PK10)
        /// </summary>
        private void Narrow4D_PK10()
        {
            // Four positions over the numbers 1 to 10, with ENarrow4D for PK10.
            App.NarrowFourPK10Project.DinWei1 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow4D), 1, 10);
            App.NarrowFourPK10Project.DinWei2 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow4D), 1, 10);
            App.NarrowFourPK10Project.DinWei3 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow4D), 1, 10);
            App.NarrowFourPK10Project.DinWei4 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow4D), 1, 10);
            App.NarrowFourPK10Project.DanMa1 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow4D), 1, 10);
            App.NarrowFourPK10Project.DanMa2 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow4D), 1, 10);
            App.NarrowFourPK10Project.DanMa3 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow4D), 1, 10);
            App.NarrowFourPK10Project.DanMa4 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow4D), 1, 10);
            // Four DanZou filters, each with the ball range 1 to 10 and the count range 0 to 4.
            App.NarrowFourPK10Project.DanZou1 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 4);
            App.NarrowFourPK10Project.DanZou2 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 4);
            App.NarrowFourPK10Project.DanZou3 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 4);
            App.NarrowFourPK10Project.DanZou4 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 4);
            // The bounds fit four different numbers from 1 to 10: 1 + 2 + 3 + 4 = 10 and 7 + 8 + 9
            // + 10 = 34.
            App.NarrowFourPK10Project.HeZhi = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow4D), 10, 34);
            App.NarrowFourPK10Project.HeWei = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow4D), "HeWei");
            App.NarrowFourPK10Project.KuaDu = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow4D), "KuaDu");
            App.NarrowFourPK10Project.LianHao = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow4D), "LianHao");
            App.NarrowFourPK10Project.XinTai = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow4D), "XinTai");
            App.NarrowFourPK10Project.DaXiaoBi = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow4D), "DaXiaoBi");
            App.NarrowFourPK10Project.JiOuBi = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow4D), "JiOuBi");
            App.NarrowFourPK10Project.ZhiHeBi = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow4D), "ZhiHeBi");
            // ZiDaHaoMa, ZhongJianHaoMa and ZiXinHaoMa take any ball number 1 to 10. The PK10 and
            // 11X5 builders use these names, while the SSC builders use ZiDaHao, ZhongJianHao and
            // ZiXiaoHao.
            App.NarrowFourPK10Project.ZiDaHaoMa = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow4D), 1, 10);
            App.NarrowFourPK10Project.ZhongJianHaoMa = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow4D), 1, 10);
            App.NarrowFourPK10Project.ZiXinHaoMa = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow4D), 1, 10);
            // Six compound filters with the count range 0 to 4.
            App.NarrowFourPK10Project.FuShiPiPen1 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 4);
            App.NarrowFourPK10Project.FuShiPiPen2 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 4);
            App.NarrowFourPK10Project.FuShiPiPen3 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 4);
            App.NarrowFourPK10Project.FuShiPiPen4 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 4);
            App.NarrowFourPK10Project.FuShiPiPen5 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 4);
            App.NarrowFourPK10Project.FuShiPiPen6 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 4);
            // Group size 2 over all four positions makes this the every-pair list.
            App.NarrowFourPK10Project.ConnectNum2D_All = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 2);
            // Six pairs among four positions (4 choose 2 = 6), so the counts run from 0 to 6, the
            // same as the four-position SSC list.
            App.NarrowFourPK10Project.ConnectNum2D_All.ValueList = NarrowHelpers.GetChoiceValueList(typeof(PK10.Enums.ENarrowNumMatc), 0, 6);
            App.NarrowFourPK10Project.ConnectNum2D_All.ValueList.ForEach(v => v.IsSelect = !v.EName.ToString().Equals(System.Enum.GetName(typeof(PK10.Enums.ENarrowNumMatc), PK10.Enums.ENarrowNumMatc.Num_0)));
            App.NarrowFourPK10Project.ConnectNum2D_12 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowFourPK10Project.ConnectNum2D_13 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 3 }, 2);
            App.NarrowFourPK10Project.ConnectNum2D_14 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 4 }, 2);
            App.NarrowFourPK10Project.ConnectNum2D_23 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 3 }, 2);
            App.NarrowFourPK10Project.ConnectNum2D_24 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 4 }, 2);
            App.NarrowFourPK10Project.ConnectNum2D_34 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 3, 4 }, 2);
            // Group size 3 over all four positions makes this the every-triple list.
            App.NarrowFourPK10Project.ConnectNum3D_All = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 3);
            // Four triples among four positions (4 choose 3 = 4), so the counts run from 0 to 4.
            App.NarrowFourPK10Project.ConnectNum3D_All.ValueList = NarrowHelpers.GetChoiceValueList(typeof(PK10.Enums.ENarrowNumMatc), 0, 4);
            App.NarrowFourPK10Project.ConnectNum3D_All.ValueList.ForEach(v => v.IsSelect = !v.EName.ToString().Equals(System.Enum.GetName(typeof(PK10.Enums.ENarrowNumMatc), PK10.Enums.ENarrowNumMatc.Num_0)));
            App.NarrowFourPK10Project.ConnectNum3D_123 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowFourPK10Project.ConnectNum3D_124 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 4 }, 3);
            App.NarrowFourPK10Project.ConnectNum3D_134 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 3, 4 }, 3);
            App.NarrowFourPK10Project.ConnectNum3D_234 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 3, 4 }, 3);
            // Group size 4, the position count, for all eight whole-number connection lists.
            App.NarrowFourPK10Project.DaDiHaoMa1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFourPK10Project.DaDiHaoMa2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFourPK10Project.DaDiHaoMa3 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFourPK10Project.DaDiHaoMa4 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFourPK10Project.DaDiHaoMa5 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFourPK10Project.DaDiHaoMa6 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFourPK10Project.DaDiJiHe1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFourPK10Project.DaDiJiHe2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFourPK10Project.NarrowResult = new NarrowResult();
        }

        /// <summary>
        /// 分析五面混合类型(PK10)
        /// </summary>
        private void Narrow5D_PK10()
        {
            // Five positions over the numbers 1 to 10, with ENarrow5D for PK10.
            App.NarrowFivePK10Project.DinWei1 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow5D), 1, 10);
            App.NarrowFivePK10Project.DinWei2 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow5D), 1, 10);
            App.NarrowFivePK10Project.DinWei3 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow5D), 1, 10);
            App.NarrowFivePK10Project.DinWei4 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow5D), 1, 10);
            App.NarrowFivePK10Project.DinWei5 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow5D), 1, 10);
            // This builder fills DanMa1 to DanMa4, all with the ball range 1 to 10.
            App.NarrowFivePK10Project.DanMa1 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow5D), 1, 10);
            App.NarrowFivePK10Project.DanMa2 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow5D), 1, 10);
            App.NarrowFivePK10Project.DanMa3 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow5D), 1, 10);
            App.NarrowFivePK10Project.DanMa4 = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow5D), 1, 10);
            // Four DanZou filters, each with the ball range 1 to 10 and the count range 0 to 5 for
            // five positions.
            App.NarrowFivePK10Project.DanZou1 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 5);
            App.NarrowFivePK10Project.DanZou2 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 5);
            App.NarrowFivePK10Project.DanZou3 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 5);
            App.NarrowFivePK10Project.DanZou4 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 5);
            // The bounds fit five different numbers from 1 to 10: 1 + 2 + 3 + 4 + 5 = 15 and 6 + 7
            // + 8 + 9 + 10 = 40.
            App.NarrowFivePK10Project.HeZhi = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow5D), 15, 40);
            App.NarrowFivePK10Project.HeWei = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow5D), "HeWei");
            App.NarrowFivePK10Project.KuaDu = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow5D), "KuaDu");
            App.NarrowFivePK10Project.LianHao = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow5D), "LianHao");
            App.NarrowFivePK10Project.XinTai = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow5D), "XinTai");
            App.NarrowFivePK10Project.DaXiaoBi = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow5D), "DaXiaoBi");
            App.NarrowFivePK10Project.JiOuBi = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow5D), "JiOuBi");
            App.NarrowFivePK10Project.ZhiHeBi = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow5D), "ZhiHeBi");
            // The three role lists each accept any ball number from 1 to 10.
            App.NarrowFivePK10Project.ZiDaHaoMa = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow5D), 1, 10);
            App.NarrowFivePK10Project.ZhongJianHaoMa = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow5D), 1, 10);
            App.NarrowFivePK10Project.ZiXinHaoMa = NarrowHelpers.GetNarrowItem(typeof(PK10.Enums.ENarrow5D), 1, 10);
            // Six compound filters with the count range 0 to 5.
            App.NarrowFivePK10Project.FuShiPiPen1 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 5);
            App.NarrowFivePK10Project.FuShiPiPen2 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 5);
            App.NarrowFivePK10Project.FuShiPiPen3 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 5);
            App.NarrowFivePK10Project.FuShiPiPen4 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 5);
            App.NarrowFivePK10Project.FuShiPiPen5 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 5);
            App.NarrowFivePK10Project.FuShiPiPen6 = NarrowHelpers.GetCompoundMatcLottType(typeof(PK10.Enums.ENarrowNumMatc), 1, 10, 0, 5);
            App.NarrowFivePK10Project.ConnectNum2D_All = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 2);
            // Ten pairs among five positions (5 choose 2 = 10) give the counts 0 to 10.
            App.NarrowFivePK10Project.ConnectNum2D_All.ValueList = NarrowHelpers.GetChoiceValueList(typeof(PK10.Enums.ENarrowNumMatc), 0, 10);
            App.NarrowFivePK10Project.ConnectNum2D_All.ValueList.ForEach(v => v.IsSelect = !v.EName.ToString().Equals(System.Enum.GetName(typeof(PK10.Enums.ENarrowNumMatc), PK10.Enums.ENarrowNumMatc.Num_0)));
            App.NarrowFivePK10Project.ConnectNum2D_12 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowFivePK10Project.ConnectNum2D_13 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 3 }, 2);
            App.NarrowFivePK10Project.ConnectNum2D_14 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 4 }, 2);
            App.NarrowFivePK10Project.ConnectNum2D_15 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 5 }, 2);
            App.NarrowFivePK10Project.ConnectNum2D_23 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 3 }, 2);
            App.NarrowFivePK10Project.ConnectNum2D_24 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 4 }, 2);
            App.NarrowFivePK10Project.ConnectNum2D_25 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 5 }, 2);
            App.NarrowFivePK10Project.ConnectNum2D_34 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 3, 4 }, 2);
            App.NarrowFivePK10Project.ConnectNum2D_35 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 3, 5 }, 2);
            App.NarrowFivePK10Project.ConnectNum2D_45 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 4, 5 }, 2);
            App.NarrowFivePK10Project.ConnectNum3D_All = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 3);
            // Ten triples among five positions (5 choose 3 = 10) give the same 0 to 10 range as
            // the pairs.
            App.NarrowFivePK10Project.ConnectNum3D_All.ValueList = NarrowHelpers.GetChoiceValueList(typeof(PK10.Enums.ENarrowNumMatc), 0, 10);
            App.NarrowFivePK10Project.ConnectNum3D_All.ValueList.ForEach(v => v.IsSelect = !v.EName.ToString().Equals(System.Enum.GetName(typeof(PK10.Enums.ENarrowNumMatc), PK10.Enums.ENarrowNumMatc.Num_0)));
            App.NarrowFivePK10Project.ConnectNum3D_123 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowFivePK10Project.ConnectNum3D_124 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 4 }, 3);
            App.NarrowFivePK10Project.ConnectNum3D_125 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 5 }, 3);
            App.NarrowFivePK10Project.ConnectNum3D_134 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 3, 4 }, 3);
            App.NarrowFivePK10Project.ConnectNum3D_135 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 3, 5 }, 3);
            App.NarrowFivePK10Project.ConnectNum3D_145 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 4, 5 }, 3);
            App.NarrowFivePK10Project.ConnectNum3D_234 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 3, 4 }, 3);
            App.NarrowFivePK10Project.ConnectNum3D_235 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 3, 5 }, 3);
            App.NarrowFivePK10Project.ConnectNum3D_245 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 4, 5 }, 3);
            App.NarrowFivePK10Project.ConnectNum3D_345 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 3, 4, 5 }, 3);
            App.NarrowFivePK10Project.ConnectNum4D_All = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 4);
            // Five groups of four among five positions (5 choose 4 = 5), so the counts run from 0
            // to 5.
            App.NarrowFivePK10Project.ConnectNum4D_All.ValueList = NarrowHelpers.GetChoiceValueList(typeof(PK10.Enums.ENarrowNumMatc), 0, 5);
            App.NarrowFivePK10Project.ConnectNum4D_All.ValueList.ForEach(v => v.IsSelect = !v.EName.ToString().Equals(System.Enum.GetName(typeof(PK10.Enums.ENarrowNumMatc), PK10.Enums.ENarrowNumMatc.Num_0)));
            App.NarrowFivePK10Project.ConnectNum4D_1234 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFivePK10Project.ConnectNum4D_1235 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 5 }, 4);
            App.NarrowFivePK10Project.ConnectNum4D_1245 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 4, 5 }, 4);
            App.NarrowFivePK10Project.ConnectNum4D_1345 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 3, 4, 5 }, 4);
            App.NarrowFivePK10Project.ConnectNum4D_2345 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 3, 4, 5 }, 4);
            // Group size 5 with all five positions covers the whole five-number result.
            App.NarrowFivePK10Project.DaDiHaoMa1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFivePK10Project.DaDiHaoMa2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFivePK10Project.DaDiHaoMa3 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFivePK10Project.DaDiHaoMa4 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFivePK10Project.DaDiHaoMa5 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFivePK10Project.DaDiHaoMa6 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFivePK10Project.DaDiJiHe1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFivePK10Project.DaDiJiHe2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFivePK10Project.NarrowResult = new NarrowResult();
        }

        /// <summary>
        /// 分析两面混合类型(11选5)
        /// </summary>
        private void Narrow2D_11X5()
        {
            // 11X5 position and single-code lists run from 1 to 11, one value per ball.
            App.NarrowTwo11X5Project.DinWei1 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow2D), 1, 11);
            App.NarrowTwo11X5Project.DinWei2 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow2D), 1, 11);
            App.NarrowTwo11X5Project.DanMa1 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow2D), 1, 11);
            App.NarrowTwo11X5Project.DanMa2 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow2D), 1, 11);
            // Two DanZou filters, each with the ball range 1 to 11 and the count range 0 to 2.
            App.NarrowTwo11X5Project.DanZou1 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 2);
            App.NarrowTwo11X5Project.DanZou2 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 2);
            // The bounds fit two different numbers from 1 to 11: 1 + 2 = 3 and 10 + 11 = 21.
            App.NarrowTwo11X5Project.HeZhi = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow2D), 3, 21);
            App.NarrowTwo11X5Project.HeWei = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow2D), "HeWei");
            App.NarrowTwo11X5Project.KuaDu = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow2D), "KuaDu");
            App.NarrowTwo11X5Project.LianHao = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow2D), "LianHao");
            App.NarrowTwo11X5Project.XinTai = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow2D), "XinTai");
            App.NarrowTwo11X5Project.DaXiao = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow2D), "DaXiao");
            App.NarrowTwo11X5Project.JiOu = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow2D), "JiOu");
            App.NarrowTwo11X5Project.ZhiHe = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow2D), "ZhiHe");
            App.NarrowTwo11X5Project.LouSou = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow2D), "LouSou");
            App.NarrowTwo11X5Project.DaZhongXiao = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow2D), "DaZhongXiao");
            // FuShiPiPen1 and FuShiPiPen2 use the 11X5 ball range 1 to 11 with the count range 0
            // to 2.
            App.NarrowTwo11X5Project.FuShiPiPen1 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 2);
            App.NarrowTwo11X5Project.FuShiPiPen2 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 2);
            App.NarrowTwo11X5Project.DaDiHaoMa1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwo11X5Project.DaDiHaoMa2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwo11X5Project.DaDiHaoMa3 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwo11X5Project.DaDiHaoMa4 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwo11X5Project.DaDiHaoMa5 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwo11X5Project.DaDiHaoMa6 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwo11X5Project.DaDiJiHe1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwo11X5Project.DaDiJiHe2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            // Only the 11X5 builders set IsSengleNum to false on the new NarrowResult. The other
            // builders use the parameterless constructor alone, so their results keep whatever
            // value that constructor gives.
            App.NarrowTwo11X5Project.NarrowResult = new NarrowResult() { IsSengleNum = false };
        }

        /// <summary>
        /// 分析三面混合类型(11选5)
        /// </summary>
        private void Narrow3D_11X5()
        {
            // Three positions over the balls 1 to 11, with ENarrow3D for 11X5.
            App.NarrowThree11X5Project.DinWei1 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow3D), 1, 11);
            App.NarrowThree11X5Project.DinWei2 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow3D), 1, 11);
            App.NarrowThree11X5Project.DinWei3 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow3D), 1, 11);
            App.NarrowThree11X5Project.DanMa1 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow3D), 1, 11);
            App.NarrowThree11X5Project.DanMa2 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow3D), 1, 11);
            App.NarrowThree11X5Project.DanMa3 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow3D), 1, 11);
            // Two DanZou filters, each with the ball range 1 to 11 and the count range 0 to 3.
            App.NarrowThree11X5Project.DanZou1 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 3);
            App.NarrowThree11X5Project.DanZou2 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 3);
            // The upper bound 30 is the largest sum of three different balls: 9 + 10 + 11.
            App.NarrowThree11X5Project.HeZhi = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow3D), 3, 30);
            App.NarrowThree11X5Project.HeWei = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow3D), "HeWei");
            App.NarrowThree11X5Project.KuaDu = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow3D), "KuaDu");
            App.NarrowThree11X5Project.LianHao = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow3D), "LianHao");
            App.NarrowThree11X5Project.XinTai = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow3D), "XinTai");
            App.NarrowThree11X5Project.DaXiaoBi = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow3D), "DaXiaoBi");
            App.NarrowThree11X5Project.JiOuBi = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow3D), "JiOuBi");
            App.NarrowThree11X5Project.ZhiHeBi = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow3D), "ZhiHeBi");
            App.NarrowThree11X5Project.DaXiao = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow3D), "DaXiao");
            App.NarrowThree11X5Project.JiOu = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow3D), "JiOu");
            App.NarrowThree11X5Project.ZhiHe = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow3D), "ZhiHe");
            App.NarrowThree11X5Project.LouSou = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow3D), "LouSou");
            // Eight compound filters, FuShiPiPen1 to FuShiPiPen8, with the ball range 1 to 11 and
            // the count range 0 to 3.
            App.NarrowThree11X5Project.FuShiPiPen1 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 3);
            App.NarrowThree11X5Project.FuShiPiPen2 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 3);
            App.NarrowThree11X5Project.FuShiPiPen3 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 3);
            App.NarrowThree11X5Project.FuShiPiPen4 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 3);
            App.NarrowThree11X5Project.FuShiPiPen5 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 3);
            App.NarrowThree11X5Project.FuShiPiPen6 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 3);
            App.NarrowThree11X5Project.FuShiPiPen7 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 3);
            App.NarrowThree11X5Project.FuShiPiPen8 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 3);
            App.NarrowThree11X5Project.ConnectNum2D_All = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 2);
            // Three pairs among three positions give the counts 0 to 3, the same as for the
            // three-position SSC and PK10 tools.
            App.NarrowThree11X5Project.ConnectNum2D_All.ValueList = NarrowHelpers.GetChoiceValueList(typeof(C11X5.Enums.ENarrowNumMatc), 0, 3);
            App.NarrowThree11X5Project.ConnectNum2D_All.ValueList.ForEach(v => v.IsSelect = !v.EName.ToString().Equals(System.Enum.GetName(typeof(C11X5.Enums.ENarrowNumMatc), C11X5.Enums.ENarrowNumMatc.Num_0)));
            App.NarrowThree11X5Project.ConnectNum2D_12 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowThree11X5Project.ConnectNum2D_13 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 3 }, 2);
            App.NarrowThree11X5Project.ConnectNum2D_23 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 3 }, 2);
            // Group size 3 with all three positions covers the full three-ball result.
            App.NarrowThree11X5Project.DaDiHaoMa1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThree11X5Project.DaDiHaoMa2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThree11X5Project.DaDiHaoMa3 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThree11X5Project.DaDiHaoMa4 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThree11X5Project.DaDiHaoMa5 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThree11X5Project.DaDiHaoMa6 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThree11X5Project.DaDiJiHe1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThree11X5Project.DaDiJiHe2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            // IsSengleNum is set to false here as in every other 11X5 builder.
            App.NarrowThree11X5Project.NarrowResult = new NarrowResult() { IsSengleNum = false };
        }

        /// <summary>
        /// 分析四面混合类型(11选5)
        /// </summary>
        private void Narrow4D_11X5()
        {
            // Four positions over the balls 1 to 11, with ENarrow4D for 11X5.
            App.NarrowFour11X5Project.DinWei1 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow4D), 1, 11);
            App.NarrowFour11X5Project.DinWei2 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow4D), 1, 11);
            App.NarrowFour11X5Project.DinWei3 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow4D), 1, 11);
            App.NarrowFour11X5Project.DinWei4 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow4D), 1, 11);
            App.NarrowFour11X5Project.DanMa1 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow4D), 1, 11);
            App.NarrowFour11X5Project.DanMa2 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow4D), 1, 11);
            App.NarrowFour11X5Project.DanMa3 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow4D), 1, 11);
            App.NarrowFour11X5Project.DanMa4 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow4D), 1, 11);
            // Four DanZou filters, each with the ball range 1 to 11 and the count range 0 to 4.
            App.NarrowFour11X5Project.DanZou1 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 4);
            App.NarrowFour11X5Project.DanZou2 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 4);
            App.NarrowFour11X5Project.DanZou3 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 4);
            App.NarrowFour11X5Project.DanZou4 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 4);
            // The bounds fit four different balls from 1 to 11: 1 + 2 + 3 + 4 = 10 and 8 + 9 + 10
            // + 11 = 38.
            App.NarrowFour11X5Project.HeZhi = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow4D), 10, 38);
            App.NarrowFour11X5Project.HeWei = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow4D), "HeWei");
            App.NarrowFour11X5Project.KuaDu = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow4D), "KuaDu");
            App.NarrowFour11X5Project.LianHao = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow4D), "LianHao");
            App.NarrowFour11X5Project.XinTai = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow4D), "XinTai");
            App.NarrowFour11X5Project.DaXiaoBi = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow4D), "DaXiaoBi");
            App.NarrowFour11X5Project.JiOuBi = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow4D), "JiOuBi");
            App.NarrowFour11X5Project.ZhiHeBi = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow4D), "ZhiHeBi");
            // The role lists accept any ball from 1 to 11.
            App.NarrowFour11X5Project.ZiDaHaoMa = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow4D), 1, 11);
            App.NarrowFour11X5Project.ZhongJianHaoMa = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow4D), 1, 11);
            App.NarrowFour11X5Project.ZiXinHaoMa = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow4D), 1, 11);
            App.NarrowFour11X5Project.FuShiPiPen1 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 4);
            App.NarrowFour11X5Project.FuShiPiPen2 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 4);
            App.NarrowFour11X5Project.FuShiPiPen3 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 4);
            App.NarrowFour11X5Project.FuShiPiPen4 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 4);
            App.NarrowFour11X5Project.FuShiPiPen5 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 4);
            App.NarrowFour11X5Project.FuShiPiPen6 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 4);
            App.NarrowFour11X5Project.ConnectNum2D_All = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 2);
            // Six pairs among four positions give the counts 0 to 6.
            App.NarrowFour11X5Project.ConnectNum2D_All.ValueList = NarrowHelpers.GetChoiceValueList(typeof(C11X5.Enums.ENarrowNumMatc), 0, 6);
            App.NarrowFour11X5Project.ConnectNum2D_All.ValueList.ForEach(v => v.IsSelect = !v.EName.ToString().Equals(System.Enum.GetName(typeof(C11X5.Enums.ENarrowNumMatc), C11X5.Enums.ENarrowNumMatc.Num_0)));
            App.NarrowFour11X5Project.ConnectNum2D_12 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowFour11X5Project.ConnectNum2D_13 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 3 }, 2);
            App.NarrowFour11X5Project.ConnectNum2D_14 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 4 }, 2);
            App.NarrowFour11X5Project.ConnectNum2D_23 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 3 }, 2);
            App.NarrowFour11X5Project.ConnectNum2D_24 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 4 }, 2);
            App.NarrowFour11X5Project.ConnectNum2D_34 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 3, 4 }, 2);
            App.NarrowFour11X5Project.ConnectNum3D_All = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 3);
            // Four triples among four positions give the counts 0 to 4.
            App.NarrowFour11X5Project.ConnectNum3D_All.ValueList = NarrowHelpers.GetChoiceValueList(typeof(C11X5.Enums.ENarrowNumMatc), 0, 4);
            App.NarrowFour11X5Project.ConnectNum3D_All.ValueList.ForEach(v => v.IsSelect = !v.EName.ToString().Equals(System.Enum.GetName(typeof(C11X5.Enums.ENarrowNumMatc), C11X5.Enums.ENarrowNumMatc.Num_0)));
            App.NarrowFour11X5Project.ConnectNum3D_123 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowFour11X5Project.ConnectNum3D_124 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 4 }, 3);
            App.NarrowFour11X5Project.ConnectNum3D_134 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 3, 4 }, 3);
            App.NarrowFour11X5Project.ConnectNum3D_234 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 3, 4 }, 3);
            // Group size 4, the position count, for all eight whole-number lists.
            App.NarrowFour11X5Project.DaDiHaoMa1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFour11X5Project.DaDiHaoMa2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFour11X5Project.DaDiHaoMa3 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFour11X5Project.DaDiHaoMa4 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFour11X5Project.DaDiHaoMa5 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFour11X5Project.DaDiHaoMa6 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFour11X5Project.DaDiJiHe1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFour11X5Project.DaDiJiHe2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFour11X5Project.NarrowResult = new NarrowResult() { IsSengleNum = false };
        }

        /// <summary>
        /// 分析五面混合类型(11选5)
        /// </summary>
        private void Narrow5D_11X5()
        {
            // Five positions over the balls 1 to 11. DinWei1 to DinWei5 and DanMa1 to DanMa5 are
            // each built alike.
            App.NarrowFive11X5Project.DinWei1 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow5D), 1, 11);
            App.NarrowFive11X5Project.DinWei2 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow5D), 1, 11);
            App.NarrowFive11X5Project.DinWei3 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow5D), 1, 11);
            App.NarrowFive11X5Project.DinWei4 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow5D), 1, 11);
            App.NarrowFive11X5Project.DinWei5 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow5D), 1, 11);
            App.NarrowFive11X5Project.DanMa1 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow5D), 1, 11);
            App.NarrowFive11X5Project.DanMa2 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow5D), 1, 11);
            App.NarrowFive11X5Project.DanMa3 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow5D), 1, 11);
            App.NarrowFive11X5Project.DanMa4 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow5D), 1, 11);
            App.NarrowFive11X5Project.DanMa5 = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow5D), 1, 11);
            // Four DanZou filters, each with the ball range 1 to 11 and the count range 0 to 5.
            App.NarrowFive11X5Project.DanZou1 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 5);
            App.NarrowFive11X5Project.DanZou2 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 5);
            App.NarrowFive11X5Project.DanZou3 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 5);
            App.NarrowFive11X5Project.DanZou4 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 5);
            // The bounds fit five different balls from 1 to 11: 1 + 2 + 3 + 4 + 5 = 15 and 7 + 8 +
            // 9 + 10 + 11 = 45.
            App.NarrowFive11X5Project.HeZhi = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow5D), 15, 45);
            // This builder passes HeWei as the numeric range 0 to 9. The sums 15 to 45 end in
            // every digit from 0 to 9, so each value in the list can occur.
            App.NarrowFive11X5Project.HeWei = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow5D), 0, 9);
            // The range 4 to 10 fits the gap between the largest and smallest of five different
            // balls. The tightest set, such as 1 to 5, gives 5 - 1 = 4, and the widest gives 11 -
            // 1 = 10.
            App.NarrowFive11X5Project.KuaDu = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow5D), 4, 10);
            App.NarrowFive11X5Project.XinTai = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow5D), "XinTai");
            App.NarrowFive11X5Project.LianHao = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow5D), "LianHao");
            App.NarrowFive11X5Project.DaXiaoBi = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow5D), "DaXiaoBi");
            App.NarrowFive11X5Project.JiOuBi = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow5D), "JiOuBi");
            App.NarrowFive11X5Project.ZhiHeBi = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow5D), "ZhiHeBi");
            App.NarrowFive11X5Project.ZiDaHaoMa = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow5D), 1, 11);
            App.NarrowFive11X5Project.ZhongJianHaoMa = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow5D), 1, 11);
            App.NarrowFive11X5Project.ZiXinHaoMa = NarrowHelpers.GetNarrowItem(typeof(C11X5.Enums.ENarrow5D), 1, 11);
            // Six compound filters with the ball range 1 to 11 and the count range 0 to 5.
            App.NarrowFive11X5Project.FuShiPiPen1 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 5);
            App.NarrowFive11X5Project.FuShiPiPen2 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 5);
            App.NarrowFive11X5Project.FuShiPiPen3 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 5);
            App.NarrowFive11X5Project.FuShiPiPen4 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 5);
            App.NarrowFive11X5Project.FuShiPiPen5 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 5);
            App.NarrowFive11X5Project.FuShiPiPen6 = NarrowHelpers.GetCompoundMatcLottType(typeof(C11X5.Enums.ENarrowNumMatc), 1, 11, 0, 5);
            App.NarrowFive11X5Project.ConnectNum2D_All = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 2);
            // Ten pairs among five positions give the counts 0 to 10.
            App.NarrowFive11X5Project.ConnectNum2D_All.ValueList = NarrowHelpers.GetChoiceValueList(typeof(C11X5.Enums.ENarrowNumMatc), 0, 10);
            App.NarrowFive11X5Project.ConnectNum2D_All.ValueList.ForEach(v => v.IsSelect = !v.EName.ToString().Equals(System.Enum.GetName(typeof(C11X5.Enums.ENarrowNumMatc), C11X5.Enums.ENarrowNumMatc.Num_0)));
            App.NarrowFive11X5Project.ConnectNum2D_12 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowFive11X5Project.ConnectNum2D_13 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 3 }, 2);
            App.NarrowFive11X5Project.ConnectNum2D_14 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 4 }, 2);
            App.NarrowFive11X5Project.ConnectNum2D_15 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 5 }, 2);
            App.NarrowFive11X5Project.ConnectNum2D_23 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 3 }, 2);
            App.NarrowFive11X5Project.ConnectNum2D_24 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 4 }, 2);
            App.NarrowFive11X5Project.ConnectNum2D_25 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 5 }, 2);
            App.NarrowFive11X5Project.ConnectNum2D_34 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 3, 4 }, 2);
            App.NarrowFive11X5Project.ConnectNum2D_35 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 3, 5 }, 2);
            App.NarrowFive11X5Project.ConnectNum2D_45 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 4, 5 }, 2);
            App.NarrowFive11X5Project.ConnectNum3D_All = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 3);
            // Ten triples among five positions give the counts 0 to 10.
            App.NarrowFive11X5Project.ConnectNum3D_All.ValueList = NarrowHelpers.GetChoiceValueList(typeof(C11X5.Enums.ENarrowNumMatc), 0, 10);
            App.NarrowFive11X5Project.ConnectNum3D_All.ValueList.ForEach(v => v.IsSelect = !v.EName.ToString().Equals(System.Enum.GetName(typeof(C11X5.Enums.ENarrowNumMatc), C11X5.Enums.ENarrowNumMatc.Num_0)));
            App.NarrowFive11X5Project.ConnectNum3D_123 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowFive11X5Project.ConnectNum3D_124 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 4 }, 3);
            App.NarrowFive11X5Project.ConnectNum3D_125 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 5 }, 3);
            App.NarrowFive11X5Project.ConnectNum3D_134 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 3, 4 }, 3);
            App.NarrowFive11X5Project.ConnectNum3D_135 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 3, 5 }, 3);
            App.NarrowFive11X5Project.ConnectNum3D_145 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 4, 5 }, 3);
            App.NarrowFive11X5Project.ConnectNum3D_234 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 3, 4 }, 3);
            App.NarrowFive11X5Project.ConnectNum3D_235 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 3, 5 }, 3);
            App.NarrowFive11X5Project.ConnectNum3D_245 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 4, 5 }, 3);
            App.NarrowFive11X5Project.ConnectNum3D_345 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 3, 4, 5 }, 3);
            App.NarrowFive11X5Project.ConnectNum4D_All = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 4);
            // Five groups of four among five positions give the counts 0 to 5.
            App.NarrowFive11X5Project.ConnectNum4D_All.ValueList = NarrowHelpers.GetChoiceValueList(typeof(C11X5.Enums.ENarrowNumMatc), 0, 5);
            App.NarrowFive11X5Project.ConnectNum4D_All.ValueList.ForEach(v => v.IsSelect = !v.EName.ToString().Equals(System.Enum.GetName(typeof(C11X5.Enums.ENarrowNumMatc), C11X5.Enums.ENarrowNumMatc.Num_0)));
            App.NarrowFive11X5Project.ConnectNum4D_1234 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4 }, 4);
            App.NarrowFive11X5Project.ConnectNum4D_1235 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 5 }, 4);
            App.NarrowFive11X5Project.ConnectNum4D_1245 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 4, 5 }, 4);
            App.NarrowFive11X5Project.ConnectNum4D_1345 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 3, 4, 5 }, 4);
            App.NarrowFive11X5Project.ConnectNum4D_2345 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 2, 3, 4, 5 }, 4);
            // Group size 5 with all five positions covers the whole five-ball result.
            App.NarrowFive11X5Project.DaDiHaoMa1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFive11X5Project.DaDiHaoMa2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFive11X5Project.DaDiHaoMa3 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFive11X5Project.DaDiHaoMa4 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFive11X5Project.DaDiHaoMa5 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFive11X5Project.DaDiHaoMa6 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFive11X5Project.DaDiJiHe1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            App.NarrowFive11X5Project.DaDiJiHe2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3, 4, 5 }, 5);
            // The last of the 11X5 builders to set IsSengleNum to false.
            App.NarrowFive11X5Project.NarrowResult = new NarrowResult() { IsSengleNum = false };
        }

        /// <summary>
        /// 分析两面混合类型(快乐十分)
        /// </summary>
        private void Narrow2D_KL10()
        {
            // KL10 position and single-code lists run from 1 to 20.
            App.NarrowTwoKL10Project.DinWei1 = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow2D), 1, 20);
            App.NarrowTwoKL10Project.DinWei2 = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow2D), 1, 20);
            App.NarrowTwoKL10Project.DanMa1 = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow2D), 1, 20);
            App.NarrowTwoKL10Project.DanMa2 = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow2D), 1, 20);
            // Two DanZou filters, each with the ball range 1 to 20 and the count range 0 to 2.
            App.NarrowTwoKL10Project.DanZou1 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(KL10.Enums.ENarrowNumMatc), 1, 20, 0, 2);
            App.NarrowTwoKL10Project.DanZou2 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(KL10.Enums.ENarrowNumMatc), 1, 20, 0, 2);
            // The bounds fit two different numbers from 1 to 20: 1 + 2 = 3 and 19 + 20 = 39.
            App.NarrowTwoKL10Project.HeZhi = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow2D), 3, 39);
            App.NarrowTwoKL10Project.HeWei = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow2D), "HeWei");
            App.NarrowTwoKL10Project.KuaDu = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow2D), "KuaDu");
            App.NarrowTwoKL10Project.LianHao = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow2D), "LianHao");
            App.NarrowTwoKL10Project.XinTai = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow2D), "XinTai");
            App.NarrowTwoKL10Project.DaXiao = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow2D), "DaXiao");
            App.NarrowTwoKL10Project.JiOu = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow2D), "JiOu");
            App.NarrowTwoKL10Project.ZhiHe = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow2D), "ZhiHe");
            App.NarrowTwoKL10Project.LouSou = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow2D), "LouSou");
            // ZhongFaBai is requested only by the two-position KL10 builder.
            App.NarrowTwoKL10Project.ZhongFaBai = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow2D), "ZhongFaBai");
            // Eight whole-number connection lists with both positions and group size 2. No
            // compound or per-pair connection lists are built for KL10.
            App.NarrowTwoKL10Project.DaDiHaoMa1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwoKL10Project.DaDiHaoMa2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwoKL10Project.DaDiHaoMa3 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwoKL10Project.DaDiHaoMa4 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwoKL10Project.DaDiHaoMa5 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwoKL10Project.DaDiHaoMa6 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwoKL10Project.DaDiJiHe1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwoKL10Project.DaDiJiHe2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2 }, 2);
            App.NarrowTwoKL10Project.NarrowResult = new NarrowResult();
        }

        /// <summary>
        /// 分析三面混合类型(快乐十分)
        /// </summary>
        private void Narrow3D_KL10()
        {
            // Three DinWei lists over 1 to 20. This builder fills only DanMa1 among the
            // single-code lists.
            App.NarrowThreeKL10Project.DinWei1 = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow3D), 1, 20);
            App.NarrowThreeKL10Project.DinWei2 = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow3D), 1, 20);
            App.NarrowThreeKL10Project.DinWei3 = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow3D), 1, 20);
            App.NarrowThreeKL10Project.DanMa1 = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow3D), 1, 20);
            // Two DanZou filters, each with the ball range 1 to 20 and the count range 0 to 3.
            App.NarrowThreeKL10Project.DanZou1 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(KL10.Enums.ENarrowNumMatc), 1, 20, 0, 3);
            App.NarrowThreeKL10Project.DanZou2 = NarrowHelpers.GetNumbGroupMatcLottType(typeof(KL10.Enums.ENarrowNumMatc), 1, 20, 0, 3);
            // HeWei and KuaDu come from member names, as in the other PK10 and 11X5 builders that
            // use names.
            App.NarrowThreeKL10Project.HeWei = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow3D), "HeWei");
            App.NarrowThreeKL10Project.KuaDu = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow3D), "KuaDu");
            App.NarrowThreeKL10Project.LianHao = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow3D), "LianHao");
            App.NarrowThreeKL10Project.XinTai = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow3D), "XinTai");
            App.NarrowThreeKL10Project.DaXiaoBi = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow3D), "DaXiaoBi");
            App.NarrowThreeKL10Project.JiOuBi = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow3D), "JiOuBi");
            App.NarrowThreeKL10Project.ZhiHeBi = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow3D), "ZhiHeBi");
            App.NarrowThreeKL10Project.DaXiao = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow3D), "DaXiao");
            App.NarrowThreeKL10Project.JiOu = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow3D), "JiOu");
            App.NarrowThreeKL10Project.ZhiHe = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow3D), "ZhiHe");
            App.NarrowThreeKL10Project.LouSou = NarrowHelpers.GetNarrowItem(typeof(KL10.Enums.ENarrow3D), "LouSou");
            // Group size 3 with all three positions for the eight whole-number lists.
            App.NarrowThreeKL10Project.DaDiHaoMa1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeKL10Project.DaDiHaoMa2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeKL10Project.DaDiHaoMa3 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeKL10Project.DaDiHaoMa4 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeKL10Project.DaDiHaoMa5 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeKL10Project.DaDiHaoMa6 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeKL10Project.DaDiJiHe1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeKL10Project.DaDiJiHe2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeKL10Project.NarrowResult = new NarrowResult();
        }

        /// <summary>
        /// 分析三面混合类型(快三)
        /// </summary>
        private void Narrow3D_K3()
        {
            // K3 position values run from 1 to 6, one per die face. ZiDaHao and ZiXiaoHao share
            // this range.
            App.NarrowThreeK3Project.ZiDaHao = NarrowHelpers.GetNarrowItem(typeof(K3.Enums.ENarrow3D), 1, 6);
            App.NarrowThreeK3Project.ZiXiaoHao = NarrowHelpers.GetNarrowItem(typeof(K3.Enums.ENarrow3D), 1, 6);
            App.NarrowThreeK3Project.DanMa1 = NarrowHelpers.GetNarrowItem(typeof(K3.Enums.ENarrow3D), 1, 6);
            App.NarrowThreeK3Project.DanMa2 = NarrowHelpers.GetNarrowItem(typeof(K3.Enums.ENarrow3D), 1, 6);
            App.NarrowThreeK3Project.DanMa3 = NarrowHelpers.GetNarrowItem(typeof(K3.Enums.ENarrow3D), 1, 6);
            // K3 uses the NumbType helper like SSC, so these four DanZou filters receive only the
            // count range 0 to 3 and no ball range.
            App.NarrowThreeK3Project.DanZou1 = NarrowHelpers.GetNumbGroupMatcNumbType(typeof(K3.Enums.ENarrowNumMatc), 0, 3);
            App.NarrowThreeK3Project.DanZou2 = NarrowHelpers.GetNumbGroupMatcNumbType(typeof(K3.Enums.ENarrowNumMatc), 0, 3);
            App.NarrowThreeK3Project.DanZou3 = NarrowHelpers.GetNumbGroupMatcNumbType(typeof(K3.Enums.ENarrowNumMatc), 0, 3);
            App.NarrowThreeK3Project.DanZou4 = NarrowHelpers.GetNumbGroupMatcNumbType(typeof(K3.Enums.ENarrowNumMatc), 0, 3);
            // HeZhiDaXiao and HeZhiJiOu are requested by name and appear only in the K3 builder.
            App.NarrowThreeK3Project.HeZhiDaXiao = NarrowHelpers.GetNarrowItem(typeof(K3.Enums.ENarrow3D), "HeZhiDaXiao");
            App.NarrowThreeK3Project.HeZhiJiOu = NarrowHelpers.GetNarrowItem(typeof(K3.Enums.ENarrow3D), "HeZhiJiOu");
            // The bounds allow repeated faces: 1 + 1 + 1 = 3 and 6 + 6 + 6 = 18. The
            // distinct-number games above start higher for that reason.
            App.NarrowThreeK3Project.HeZhi = NarrowHelpers.GetNarrowItem(typeof(K3.Enums.ENarrow3D), 3, 18);
            // The sums 3 to 18 end in every digit from 0 to 9, so each value of this range can
            // occur.
            App.NarrowThreeK3Project.HeWei = NarrowHelpers.GetNarrowItem(typeof(K3.Enums.ENarrow3D), 0, 9);
            // The gap between the largest and smallest of three faces runs from 0 (all equal) to 6
            // - 1 = 5.
            App.NarrowThreeK3Project.KuaDu = NarrowHelpers.GetNarrowItem(typeof(K3.Enums.ENarrow3D), 0, 5);
            // ErBuTongHao is requested only here. ChongHao follows, as in the three-position and
            // larger SSC builders.
            App.NarrowThreeK3Project.ErBuTongHao = NarrowHelpers.GetNarrowItem(typeof(K3.Enums.ENarrow3D), "ErBuTongHao");
            App.NarrowThreeK3Project.ChongHao = NarrowHelpers.GetNarrowItem(typeof(K3.Enums.ENarrow3D), "ChongHao");
            App.NarrowThreeK3Project.LianHao = NarrowHelpers.GetNarrowItem(typeof(K3.Enums.ENarrow3D), "LianHao");
            App.NarrowThreeK3Project.DaXiaoBi = NarrowHelpers.GetNarrowItem(typeof(K3.Enums.ENarrow3D), "DaXiaoBi");
            App.NarrowThreeK3Project.JiOuBi = NarrowHelpers.GetNarrowItem(typeof(K3.Enums.ENarrow3D), "JiOuBi");
            App.NarrowThreeK3Project.ZhiHeBi = NarrowHelpers.GetNarrowItem(typeof(K3.Enums.ENarrow3D), "ZhiHeBi");
            App.NarrowThreeK3Project.LouSou = NarrowHelpers.GetNarrowItem(typeof(K3.Enums.ENarrow3D), "LouSou");
            // Group size 3 with all three positions for the eight whole-number lists.
            App.NarrowThreeK3Project.DaDiHaoMa1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeK3Project.DaDiHaoMa2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeK3Project.DaDiHaoMa3 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeK3Project.DaDiHaoMa4 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeK3Project.DaDiHaoMa5 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeK3Project.DaDiHaoMa6 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeK3Project.DaDiJiHe1 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            App.NarrowThreeK3Project.DaDiJiHe2 = NarrowHelpers.GetConnectMatc(App.AppCoreProject.GameTypeGroup, new int[] { 1, 2, 3 }, 3);
            // Ends the K3 rebuild with a new result built by the parameterless constructor.
            App.NarrowThreeK3Project.NarrowResult = new NarrowResult();
        }
    }
}
