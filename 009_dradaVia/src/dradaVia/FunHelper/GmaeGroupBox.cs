using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Attributes;
using zenleNo.Classs;
using zenleNo.Enums;
using zendaRen;

namespace dradaVia.FunHelper
{
    internal class GmaeGroupBox
    {
        /// <summary>
        /// 取得棋牌遊戲進入房間用的GmaeType
        /// </summary>
        internal List<SgameBoxItem> GetGameTypeBox(int groupType)
        {
            // Every EGameType member must carry a GameBoxGroupAttribute whose text is an
            // EGameBoxGroup name, or Enum.Parse throws and the whole list fails; an empty string
            // from ToGameGroupStr also throws.
            var boxList = Enum.GetValues(typeof(EGameType))
                .Cast<EGameType>()
                .Select(gameType => new {
                    gameType,
                    gameboxGroup = (EGameBoxGroup)Enum.Parse(typeof(EGameBoxGroup), ToGameGroupStr(gameType))
                })
                .Where(a => ((int)a.gameboxGroup % 6) == groupType)
                .Select(a => new {
                    a,
                    item = new SgameBoxItem { GameType = a.gameType, GameBoxGroup = a.gameboxGroup, IsEnabled = ToGameIsEnabled(a.gameType) }
                }).Select(a => SetGameInfo(a.item)).ToList();

            return GetGameImg(boxList);
        }

        /// <summary>
        /// 取得玩家選擇要顯示的遊戲清單
        /// </summary>
        /// <returns></returns>
        internal List<SgameBoxItem> GetGameTypeHot()
        {
            // Saved favourites come back as strings and are parsed by name; the order they are
            // saved in is the order the tiles are shown.
            var myBox = ((ISetingInfo)new SetingInfo()).GetMyBox();
            var enumList = new List<EGameType>();
            foreach (var mybox in myBox)
            {
                EGameType eBox;
                // Names that no longer parse are skipped rather than failing, so a renamed or
                // removed game just drops out of the favourites. Enum.TryParse is case-sensitive
                // here and also accepts numeric strings.
                if (Enum.TryParse(mybox, out eBox))
                {
                    // Duplicates are not removed, so a name saved twice gives two tiles.
                    enumList.Add(eBox);
                }
            }
            // The default set is used only when no saved name parsed, not when the saved games are
            // later filtered out as disabled; in that case the result is empty.
            if (enumList.Count <= 0)
            {
                enumList.Add(EGameType.BK3);
                enumList.Add(EGameType.BK28Chat);
                enumList.Add(EGameType.BK31Chat);
                enumList.Add(EGameType.WORLDC);
                enumList.Add(EGameType.BC);
                enumList.Add(EGameType.GAB3);
            }
            // Each game goes through the same attribute lookups as GetGameTypeBox, so the
            // GameBoxGroupAttribute rule applies to the favourites and the default set too.
            var boxList = enumList.Select(gameType => new
            {
                gameType,
                gameboxGroup = (EGameBoxGroup)Enum.Parse(typeof(EGameBoxGroup), ToGameGroupStr(gameType))
            }).Select(a => new
            {
                a,
                isEnd = ToGameIsEnabled(a.gameType)
            }).Where(a => a.isEnd).Select(a => new
            {
                a,
                item = new SgameBoxItem { GameType = a.a.gameType, GameBoxGroup = a.a.gameboxGroup, IsEnabled = a.isEnd }
            }).Select(a => SetGameInfo(a.item)).ToList();
            return GetGameImg(boxList);
        }


        /// <summary>
        /// 取得遊戲圖片
        /// </summary>
        /// <param name="boxList"></param>
        /// <returns></returns>
        private List<SgameBoxItem> GetGameImg(List<SgameBoxItem> boxList)
        {
            // Items are changed in place and the same list is returned, so callers holding the
            // input list see the image paths too.
            var imgName = string.Empty;
            for (var i = 0; i < boxList.Count; i++)
            {
                // A game without a GameImgNameAttribute gets an empty name, giving a path that
                // ends in the slash.
                imgName = ToGameImgName(boxList[i].GameType);
                boxList[i].ImgPath = string.Format("IMAGE_PATH_PLACEHOLDER/{0}", imgName);
            }
            return boxList;
        }

        /// <summary>
        /// Reads the group name from the enum member's GameBoxGroupAttribute; returns an empty
        /// string when the member or the attribute is absent.
        /// </summary>
        private string ToGameGroupStr(Enum en)
        {
            // GetMember by ToString works only for named members; a value with no name prints as a
            // number and finds no member.
            var memInfo = en.GetType().GetMember(en.ToString());
            if (memInfo == null || memInfo.Length == 0) return string.Empty;
            var attrs = memInfo[0].GetCustomAttributes(typeof(GameBoxGroupAttribute), false);
            return (attrs != null && attrs.Length != 0) ? ((GameBoxGroupAttribute)attrs[0]).GameBoxGroup : string.Empty;
        }

        /// <summary>
        /// A game counts as enabled unless it carries a GameIsEnabledAttribute set to false; no
        /// member or no attribute both mean enabled.
        /// </summary>
        private bool ToGameIsEnabled(Enum en)
        {
            var memInfo = en.GetType().GetMember(en.ToString());
            if (memInfo == null || memInfo.Length == 0) return true;
            var attrs = memInfo[0].GetCustomAttributes(typeof(GameIsEnabledAttribute), false);
            return (attrs == null || attrs.Length == 0) || (((GameIsEnabledAttribute)attrs[0]).GameIsEnabled);
        }

        /// <summary>
        /// Reads the image file name from GameImgNameAttribute, with the same empty-string fallback
        /// as ToGameGroupStr.
        /// </summary>
        private string ToGameImgName(Enum en)
        {
            var memInfo = en.GetType().GetMember(en.ToString());
            if (memInfo == null || memInfo.Length == 0) return string.Empty;
            var attrs = memInfo[0].GetCustomAttributes(typeof(GameImgNameAttribute), false);
            return (attrs != null && attrs.Length != 0) ? ((GameImgNameAttribute)attrs[0]).GameImgName : string.Empty;
        }

        /// <summary>
        /// Fills the draw-time and cycle labels as comma-separated text, or a range such as "3-7".
        /// Game types without a case keep whatever GameTime and GameCycle the item already had.
        /// </summary>
        private SgameBoxItem SetGameInfo(SgameBoxItem item)
        {
            switch (item.GameType)
            {
                case EGameType.Lohu:
                    item.GameTime = "150,155,160"; item.GameCycle = "3-7";
                    break;
                case EGameType.BC:
                    item.GameTime = "165,175,180"; item.GameCycle = "65,70";
                    break;
                case EGameType.BK28:
                // BK28 and BK28Chat share one case, so changing the labels of one changes both.
                case EGameType.BK28Chat:
                    item.GameTime = "200,210,220"; item.GameCycle = "200,210,220";
                    break;
                case EGameType.ER:
                case EGameType.BK3:
                // ER, BK3 and BK31Chat share this case; split them before giving any of them its
                // own labels.
                case EGameType.BK31Chat:
                    item.GameTime = "200,210,220"; item.GameCycle = "3-7";
                    break;
                case EGameType.BK6:
                    item.GameTime = "230,235,240"; item.GameCycle = "65,70";
                    break;
                case EGameType.BK16:
                    item.GameTime = "250,255"; item.GameCycle = "65,70";
                    break;
                case EGameType.BC1D:
                    item.GameTime = "165,175,180"; item.GameCycle = "65,70";
                    break;
                case EGameType.BC6M:
                    item.GameTime = "260,270,280"; item.GameCycle = "65,70";
                    break;
                case EGameType.BJONGDING:
                    item.GameTime = "150,155"; item.GameCycle = "65,70";
                    break;
                case EGameType.WORLDC:
                    item.GameTime = "150,155,160"; item.GameCycle = "65,70";
                    break;
                case EGameType.GAB3:
                    item.GameTime = "150,155,160"; item.GameCycle = "65,70";
                    break;
                case EGameType.GAB28:
                    item.GameTime = "205,210,215"; item.GameCycle = "65,70";
                    break;
                case EGameType.Football:
                    item.GameTime = "325"; item.GameCycle = "65,70";
                    break;
                case EGameType.AU10:
                    item.GameTime = "150,155"; item.GameCycle = "65,70";
                    break;
                case EGameType.AU20:
                    item.GameTime = "150,155"; item.GameCycle = "65,70";
                    break;
                case EGameType.Basket:
                    item.GameTime = "170,175,180"; item.GameCycle = "65,70";
                    break;
                case EGameType.Volleyball:
                    item.GameTime = "150,155,160"; item.GameCycle = "65,70";
                    break;
                case EGameType.RB:
                    item.GameTime = "150,155"; item.GameCycle = "65,70";
                    break;
                case EGameType.UKSC:
                    item.GameTime = "150,155"; item.GameCycle = "65,70";
                    break;
                case EGameType.BJDG:
                    item.GameTime = "150,155,160"; item.GameCycle = "65,70";
                    break;
                case EGameType.LAC:
                    item.GameTime = "150,155"; item.GameCycle = "65,70";
                    break;
                case EGameType.TACO:
                    item.GameTime = "150,155"; item.GameCycle = "65,70";
                    break;
                case EGameType.SPACE:
                    item.GameTime = "430"; item.GameCycle = "65,70";
                    break;
                case EGameType.Kingroyal:
                    item.GameTime = "150,155"; item.GameCycle = "65,70";
                    break;
                case EGameType.GOLD:
                    item.GameTime = "220,225"; item.GameCycle = "65,70";
                    break;
                case EGameType.PM:
                    item.GameTime = "235,240"; item.GameCycle = "65,70";
                    break;
                case EGameType.EENG:
                    item.GameTime = "150,155"; item.GameCycle = "65,70";
                    break;
                case EGameType.MATKA:
                    item.GameTime = "150,155"; item.GameCycle = "65,70";
                    break;
                case EGameType.DBC:
                    item.GameTime = "165,175,180"; item.GameCycle = "65,70";
                    break;
                case EGameType.BS28:
                    item.GameTime = "150,155"; item.GameCycle = "65,70";
                    break;
                case EGameType.BS3:
                    item.GameTime = "165,175,180"; item.GameCycle = "65,70";
                    break;
                case EGameType.BS6:
                    item.GameTime = "325"; item.GameCycle = "65,70";
                    break;
                case EGameType.BS16:
                    item.GameTime = "150,155"; item.GameCycle = "65,70";
                    break;
                case EGameType.BS1D:
                    item.GameTime = "165,175,180"; item.GameCycle = "65,70";
                    break;
                case EGameType.BS6M:
                    item.GameTime = "260,270,280"; item.GameCycle = "65,70";
                    break;
                case EGameType.BSC:
                    item.GameTime = "165,175,180"; item.GameCycle = "65,70";
                    break;
                case EGameType.ESPACE:
                    item.GameTime = "430"; item.GameCycle = "65,70";
                    break;
                case EGameType.Iyayt:
                    item.GameTime = "135,140"; item.GameCycle = "65,70";
                    break;
                case EGameType.BG:
                    item.GameTime = "165,175,180"; item.GameCycle = "65,70";
                    break;
                case EGameType.BI:
                    item.GameTime = "150,155,160"; item.GameCycle = "65,70";
                    break;
                case EGameType.BM:
                    item.GameTime = "150,155"; item.GameCycle = "65,70";
                    break;
                case EGameType.THANH:
                    item.GameTime = "150,155"; item.GameCycle = "65,70";
                    break;
                case EGameType.THJA:
                    item.GameTime = "150,155,160"; item.GameCycle = "65,70";
                    break;
                case EGameType.MD:
                    item.GameTime = "160,165"; item.GameCycle = "65,70";
                    break;
                case EGameType.NUDG:
                    item.GameTime = "250,255"; item.GameCycle = "65,70";
                    break;
                case EGameType.Nuweng:
                    item.GameTime = "150,155"; item.GameCycle = "65,70";
                    break;
                case EGameType.UTHC:
                    item.GameTime = "165,175,180"; item.GameCycle = "65,70";
                    break;
                case EGameType.MC:
                    item.GameTime = "160,165"; item.GameCycle = "65,70";
                    break;
                case EGameType.KRC:
                    item.GameTime = "155,160"; item.GameCycle = "65,70";
                    break;
                case EGameType.Sicbowweng:
                    item.GameTime = "150,155"; item.GameCycle = "65,70";
                    break;
                case EGameType.Dogtown:
                    item.GameTime = "135,140"; item.GameCycle = "65,70";
                    break;
                case EGameType.TDG:
                    item.GameTime = "200,210,220"; item.GameCycle = "65,70";
                    break;
                case EGameType.BFG:
                    item.GameTime = "145,150,155"; item.GameCycle = "65,70";
                    break;
                case EGameType.DEER:
                    item.GameTime = "130,135"; item.GameCycle = "65,70";
                    break;
                case EGameType.UBC:
                    item.GameTime = "165,175,180"; item.GameCycle = "155,160";
                    break;
                case EGameType.JFG:
                    item.GameTime = "165,175,180"; item.GameCycle = "155,160";
                    break;
                case EGameType.NBC:
                    item.GameTime = "165,175,180"; item.GameCycle = "155,160";
                    break;
                case EGameType.Football2:
                    item.GameTime = "325"; item.GameCycle = "325,330";
                    break;
            }
            // The same instance that was passed in is returned, after being changed.
            return item;
        }
    }
}
