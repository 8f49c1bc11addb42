/*
 * Builds lists of game entries for display, reading attributes on each EGameType member to get the
 * game's box group, whether it is enabled and its image name. GetGameTypeBox walks every EGameType
 * member and keeps those whose group falls into the requested slot. GetGameTypeHot starts from the
 * player's saved game names and drops disabled games. Both pass each item through SetGameInfo and
 * then GetGameImg, which sets ImgPath on the same list and returns it.
 */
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
            // Each member's group name is parsed back into EGameBoxGroup, so a member without
            // GameBoxGroupAttribute yields an empty string and Enum.Parse throws
            // ArgumentException. Groups are bucketed by remainder: a group value of 8 gives 8 % 6
            // = 2 and lands in groupType 2, and a groupType of 6 or more never matches. Disabled
            // games stay in this list with IsEnabled false.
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
            var myBox = ((ISetingInfo)new SetingInfo()).GetMyBox();
            var enumList = new List<EGameType>();
            foreach (var mybox in myBox)
            {
                EGameType eBox;
                // Saved names that are not EGameType members are dropped without notice, and
                // duplicates are kept in saved order.
                if (Enum.TryParse(mybox, out eBox))
                {
                    enumList.Add(eBox);
                }
            }
            // When no name parsed, four default games stand in, and the filter below can still
            // remove any of them that are marked disabled.
            if (enumList.Count <= 0)
            {
                enumList.Add(EGameType.cqssc);
                enumList.Add(EGameType.bjpk10);
                enumList.Add(EGameType.fc3d);
                enumList.Add(EGameType.pl3);
            }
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
            var imgName = string.Empty;
            for (var i = 0; i < boxList.Count; i++)
            {
                imgName = ToGameImgName(boxList[i].GameType);
                // A missing GameImgNameAttribute leaves the name empty, so the path ends with the
                // slash.
                boxList[i].ImgPath = string.Format("IMAGE_PATH_PLACEHOLDER/{0}", imgName);
            }
            return boxList;
        }

        private string ToGameGroupStr(Enum en)
        {
            // A value not defined in the enum turns into its number as a string, finds no member
            // and yields an empty group.
            var memInfo = en.GetType().GetMember(en.ToString());
            if (memInfo == null || memInfo.Length == 0) return string.Empty;
            var attrs = memInfo[0].GetCustomAttributes(typeof(GameBoxGroupAttribute), false);
            return (attrs != null && attrs.Length != 0) ? ((GameBoxGroupAttribute)attrs[0]).GameBoxGroup : string.Empty;
        }

        private bool ToGameIsEnabled(Enum en)
        {
            var memInfo = en.GetType().GetMember(en.ToString());
            // Enabled is the default, so only an attribute set to false disables a game.
            if (memInfo == null || memInfo.Length == 0) return true;
            var attrs = memInfo[0].GetCustomAttributes(typeof(GameIsEnabledAttribute), false);
            return (attrs == null || attrs.Length == 0) || (((GameIsEnabledAttribute)attrs[0]).GameIsEnabled);
        }

        private string ToGameImgName(Enum en)
        {
            var memInfo = en.GetType().GetMember(en.ToString());
            if (memInfo == null || memInfo.Length == 0) return string.Empty;
            var attrs = memInfo[0].GetCustomAttributes(typeof(GameImgNameAttribute), false);
            return (attrs != null && attrs.Length != 0) ? ((GameImgNameAttribute)attrs[0]).GameImgName : string.Empty;
        }

        /// <summary>
        /// Fills the draw-time and cycle labels as comma-separated text, or a range such as "3-7".
        /// Its cases named games that EGameType does not hold, so every item keeps whatever
        /// GameTime and GameCycle it already had.
        /// </summary>
        private SgameBoxItem SetGameInfo(SgameBoxItem item)
        {
            // The same instance that was passed in is returned.
            return item;
        }
    }
}
