/*
 * Builds the lists of SgameBoxItem entries that describe playable game types, each with its group,
 * enabled flag, schedule text, GameTime string and icon path. GetItemsFromSettings starts from the
 * game names saved in settings, and GetItemsByGroup starts from every EGameType value filtered by
 * group. Both paths map each type to an EGameBoxGroup by parsing the string from GetDescription,
 * fill schedule data through getItem, drop WFSC and finish in GetRunImg. Items are mutated in
 * place along the way, and the same list instance is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using zenleNo;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.Attributes;
using zendaRen;

namespace GameBoxLoader
{
    /// <summary>
    ///     游戏类型数据层
    /// </summary>
    internal partial class GameBoxProvider
    {

        /// <summary>
        ///     获取设置中的游戏列表
        /// </summary>
        internal List<SgameBoxItem> GetItemsFromSettings()
        {
            // A new settings object is created on every call, and GetMyBox yields strings that are
            // treated as EGameType names.
            zendaRen.ISetingInfo set = new zendaRen.SetingInfo();

            var gameBox = set.GetMyBox();
            var clist = new List<EGameType>();
            foreach (var gameBoxItem in gameBox)
            {
                // Enum.TryParse is case-sensitive here, so a saved name that differs only in case,
                // or is unknown, is skipped. A numeric string such as "3" parses to that
                // underlying value even when no member defines it.
                EGameType gameType;
                if (Enum.TryParse(gameBoxItem, out gameType))
                    clist.Add(gameType);
            }

            // If nothing parsed, because the saved box is empty or every name was unrecognised,
            // the user gets this fixed set of six default games instead of an empty box.
            if (clist.Count <= 0)
            {
                clist.Add(EGameType.CQSSC);
                clist.Add(EGameType.BJPK10);
                clist.Add(EGameType.FC3D);
                clist.Add(EGameType.PL3);
                clist.Add(EGameType.WFKL8);
                clist.Add(EGameType.PCDD);
            }
            if (clist.Count >= 1)
            {
                // For each type, GetDescription must return the exact name of an EGameBoxGroup
                // member, or Enum.Parse throws ArgumentException. Entries that GetEnabled rejects
                // are filtered out, so every item built here has IsEnabled set to true. Order and
                // duplicates from the settings list are kept as they are.
                var boxAll =
                    clist.Select(x => new { gameType = x, gameboxGroup = (EGameBoxGroup)Enum.Parse(typeof(EGameBoxGroup), this.GetDescription(x)) })
                        .Select(a => new { group = a, isEnd = this.GetEnabled(a.gameType) })
                        .Where(b => b.isEnd)
                        .Select(z => new { z, item = new SgameBoxItem() { GameType = z.group.gameType, GameBoxGroup = z.group.gameboxGroup, IsEnabled = z.isEnd } })
                       .Select(m => this.getItem(m.item))
                       .ToList();
                // WFSC is removed after getItem has run, so it never appears in this list, even
                // when it is saved and enabled.
                boxAll.RemoveAll(a => a.GameType == EGameType.WFSC);
                // GetRunImg fills ImgPath on these same objects and returns the same list.
                return GetRunImg(boxAll);
            }

            return new List<SgameBoxItem>();

        }

        /// <summary>
        ///     根据游戏分组获取游戏列表
        /// </summary>
        internal List<SgameBoxItem> GetItemsByGroup(int groupType)
        {
            // Walks every EGameType value and keeps those whose group's numeric value, taken
            // modulo 6, equals groupType. For example, a group value of 8 matches groupType 2,
            // while a groupType outside 0 to 5 matches nothing. Unlike the settings path, disabled
            // games are kept here, with IsEnabled false.
            var fun = Enum.GetValues(typeof(EGameType)).Cast<EGameType>().Select(a => new { gameType = a, gameboxGroup = (EGameBoxGroup)Enum.Parse(typeof(EGameBoxGroup), this.GetDescription(a)) })
                .Where(a => (int)a.gameboxGroup % 6 == groupType)
                .Select(fun_a => new { fun_a, item = new SgameBoxItem() { GameType = fun_a.gameType, GameBoxGroup = fun_a.gameboxGroup, IsEnabled = this.GetEnabled(fun_a.gameType) } })
                .Select(fun_b => this.getItem(fun_b.item))
                .ToList();
            // As in the settings path, WFSC is always excluded from the result, whatever its group
            // or enabled state.
            fun.RemoveAll(a => a.GameType == EGameType.WFSC);
            return GetRunImg(fun);

        }

        /// <summary>
        /// 获取图片
        /// </summary>
        private List<SgameBoxItem> GetRunImg(List<SgameBoxItem> boxAll)
        {
            string gamimg = string.Empty;

            // Each item's path is built from GetImgName for its GameType. The method overwrites
            // any ImgPath the item already had.
            for (int i = 0; i < boxAll.Count; i++)
            {
                gamimg = this.GetImgName(boxAll[i].GameType);
                // This produces a relative path. For example, a GetImgName result of "abc" gives
                // "../Models/Img/GameIcon/abc.png".
                boxAll[i].ImgPath = string.Format("../Models/Img/GameIcon/{0}.png", gamimg);
            }
            return boxAll;
        }

        /// <summary>
        /// 获取每封具体信息
        /// </summary>
        /// <param name="item"></param>
        private SgameBoxItem getItem(SgameBoxItem item)
        {
            // Fills the display schedule on the item passed in and returns that same instance.
            // GameTime is stored as a numeric string and GameCycle as free-form text shown as is.
            switch (item.GameType)
            {
                case EGameType.CQSSC:
                    item.GameTime = "120";
                    item.GameCycle = "每天10:00至23:55";
                    break;
                case EGameType.TJSSC:
                    item.GameCycle = "每天09:10至22:30";
                    item.GameTime = "90";
                    break;
                case EGameType.XJSSC:
                    item.GameCycle = "每天10:05至次日02:10";
                    item.GameTime = "60";
                    break;
                case EGameType.SSCWFC:
                    item.GameCycle = "10:00 - 21:40";
                    item.GameTime = "120";
                    break;
                case EGameType.SHSSL:
                    item.GameCycle = "每天09:00至22:00";
                    item.GameTime = "90";
                    break;
                case EGameType.FC3D:
                    item.GameTime = "30";
                    item.GameCycle = "每日21:30（北京时间）开奖";
                    break;
                case EGameType.PL5:
                    item.GameCycle = "20:30 - 21:30";
                    item.GameTime = "30";
                    break;
                case EGameType.PL3:
                    item.GameCycle = "每日21:30（北京时间）开奖";
                    item.GameTime = "30";
                    break;
                case EGameType.SSL:
                    item.GameCycle = "20:20 - 21:30";
                    item.GameTime = "30";
                    break;
                case EGameType.LHSC:
                    item.GameCycle = "每天21:30";
                    item.GameTime = "1440";
                    break;
                case EGameType.QXC:
                    item.GameCycle = "每周二、五 晚21:30 开奖";
                    item.GameTime = "7200";
                    break;
                case EGameType.DLC:
                    item.GameCycle = "每周六、日、三 晚21:30 开奖";
                    item.GameTime = "3600";
                    break;
                case EGameType.PKBJSC:
                    item.GameCycle = "09:09 - 23:57";
                    item.GameTime = "300";
                    break;
                case EGameType.JSPK10:
                    item.GameCycle = "每天07:10 - 03:02";
                    item.GameTime = "300";
                    break;
                case EGameType.XYFT:
                    item.GameCycle = "09:07 - 03:05";
                    item.GameTime = "300";
                    break;
                case EGameType.HK6:
                    item.GameCycle = "每周二、四、六 晚21:30";
                    item.GameTime = "2880";
                    break;
                // Only GameTime is set for this type, so GameCycle keeps whatever value the item
                // already had. The RP and SFC cases behave the same way.
                case EGameType.CQKLC:
                    item.GameTime = "20";
                    break;
                case EGameType.WFKL8:
                    item.GameTime = "30";
                    item.GameCycle = "每日21:30（北京时间）开奖";
                    break;
                case EGameType.WIN3:
                    item.GameCycle = "每天9:10至23:36";
                    item.GameTime = "30";
                    break;
                case EGameType.WIN4:
                    item.GameCycle = "每天9:13至23:53";
                    item.GameTime = "30";
                    break;
                case EGameType.QXFSSC:
                    item.GameTime = "30";
                    item.GameCycle = "每天9:07至23:55";
                    break;
                case EGameType.TWBINGO:
                    item.GameTime = "60";
                    item.GameCycle = "每天09:05至23:59";
                    break;
                case EGameType.HNBINGO:
                    item.GameTime = "60";
                    item.GameCycle = "每天07:07至次日01:59";
                    break;
                case EGameType.HBBINGO:
                    item.GameTime = "60";
                    item.GameCycle = "每天09:07 / 同步开奖";
                    break;
                case EGameType.CEKENO:
                    item.GameCycle = "周一至周六   09:05-23:59  ";
                    item.GameTime = "300";
                    break;
                case EGameType.TBET:
                    item.GameCycle = "09:09 - 23:59";
                    item.GameTime = "240";
                    break;
                case EGameType.LHP:
                    item.GameCycle = "周一至周五   09:15-20:15  ";
                    item.GameTime = "300";
                    break;
                case EGameType.KP:
                    item.GameCycle = "周一周二   13:15-18:15  ";
                    item.GameTime = "300";
                    break;
                case EGameType.CP:
                    item.GameCycle = "周一周二   13:15-18:15  ";
                    item.GameTime = "300";
                    break;
                case EGameType.HCP:
                    item.GameCycle = "09:01 - 21:56";
                    item.GameTime = "300";
                    break;
                case EGameType.FP:
                    item.GameCycle = "周一至周六    09:05-23:55  ";
                    item.GameTime = "300";
                    break;
                case EGameType.RP:
                    item.GameTime = "300";
                    break;
                case EGameType.BJPK10:
                    item.GameCycle = "每天09:04至23:59";
                    item.GameTime = "300";
                    break;
                case EGameType.SFC:
                    item.GameTime = "15";
                    break;

                // LHC carries the same values as LHSC above.
                case EGameType.LHC:
                    item.GameCycle = "每天21:30";
                    item.GameTime = "1440";
                    break;
                // The S-prefixed types in this run share one schedule, 10:00 to 4:00 the next day
                // with GameTime "300".
                case EGameType.SLM:
                    item.GameCycle = "10:00至次日4:00";
                    item.GameTime = "300";
                    break;
                case EGameType.SLHLHH:
                    item.GameCycle = "10:00至次日4:00";
                    item.GameTime = "300";
                    break;
                case EGameType.SYYDJ:
                    item.GameCycle = "10:00至次日4:00";
                    item.GameTime = "300";
                    break;
                case EGameType.SYLCP:
                    item.GameCycle = "10:00至次日4:00";
                    item.GameTime = "300";
                    break;
                case EGameType.SSXYFT:
                    item.GameCycle = "10:00至次日4:00";
                    item.GameTime = "300";
                    break;
                case EGameType.SBJPK:
                    item.GameCycle = "10:00至次日4:00";
                    item.GameTime = "300";
                    break;
                // Both callers remove WFSC items right after this step, so these values never
                // reach a returned list.
                case EGameType.WFSC:
                    item.GameTime = "30";
                    item.GameCycle = "每日21:30（北京时间）开奖";
                    break;
                case EGameType.WFSSC:
                    item.GameCycle = "每分钟提供投注，一直有车中奖该玩法开奖。";
                    item.GameTime = "120";
                    break;
                case EGameType.EBC:
                    item.GameCycle = "09:10-次日03:05";
                    item.GameTime = "300";
                    break;
                case EGameType.HJC:
                    item.GameCycle = "09:10 - 次日03:28 ";
                    item.GameTime = "300";
                    break;
                case EGameType.PCDD:
                    item.GameCycle = "每天09:04至23:59";
                    item.GameTime = "300";
                    break;
                case EGameType.BJKL8:
                    item.GameCycle = "09:10 - 次日0:35";
                    item.GameTime = "300";
                    break;
                case EGameType.BJKL10:
                    item.GameCycle = "09:10 - 次日03:28 ";
                    item.GameTime = "300";
                    break;
                // Any type without its own case, including values added to EGameType later, gets
                // this generic schedule with GameTime "300" rather than an error.
                default:
                    item.GameCycle = "09:10 - 次日02:21";
                    item.GameTime = "300";
                    break;
            }

            return item;
        }

    }
}
