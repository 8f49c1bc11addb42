/*
 * Switches the application to a chosen game type and derives what depends on it: the game group,
 * how numbers and number groups are separated, and the default bonus list for plan tests.
 * SetGameModel runs these steps in order because the separator choice and the bonus setup both
 * read the group it has just stored. Groups and bonuses come from attributes on enum members,
 * which ToGameGroupStr and ToBonus read by reflection.
 */
using static zalvaVia.App;
using zenleNo.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using zenleNo.Enums;
using zenleNo.Classs;

namespace dradaVia.FunHelper
{
    class GameInitialization
    {

        /// <summary>
        /// 动态设置游戏类别
        /// </summary>
        /// <param name="eGameType"></param>
        /// <returns></returns>
        internal bool SetGameModel(EGameType eGameType)
        {
            // Any exception returns false, but assignments made before it stay in place. For
            // example, a game type without a GameGroupAttribute yields an empty group string, so
            // Enum.Parse throws after GameType has already changed, while the group and separators
            // keep their old values.
            try
            {
                AppCoreProject.GameType = eGameType;
                AppCoreProject.GameTypeGroup = (EGameTypeGroup)Enum.Parse(typeof(EGameTypeGroup), ToGameGroupStr(AppCoreProject.GameType), true);
                // LHC, SSC and SSL put no separator between numbers and split groups with one
                // string. All other groups use that same string between numbers and a second
                // string between groups.
                if (AppCoreProject.GameTypeGroup == EGameTypeGroup.LHC ||
                    AppCoreProject.GameTypeGroup == EGameTypeGroup.SSC ||
                    AppCoreProject.GameTypeGroup == EGameTypeGroup.SSL)
                {
                    AppCoreProject.NumbSpiltSet = new NumberSpiltSetItem
                    {
                        NumbSpiltChar = string.Empty,
                        NumbGroupSpiltChar = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(2250),
                        NumbGroupIsNewline = false,
                        NumbGroupIsCustom = true,
                    };
                }
                else
                {

                    AppCoreProject.NumbSpiltSet = new NumberSpiltSetItem
                    {
                        NumbSpiltChar = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(2250),
                        NumbGroupSpiltChar = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(2256),
                        NumbGroupIsNewline = false,
                        NumbGroupIsCustom = true,
                    };

                }
                SetGmaePlanTestDefaultBonus(AppCoreProject.GameTypeGroup);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 初始化奖金配置
        /// </summary>
        /// <param name="eGameTypeGroup"></param>
        private void SetGmaePlanTestDefaultBonus(EGameTypeGroup eGameTypeGroup)
        {
            Type bonusType = null;
            // Only SSC, PK10 and C11X5 have a bonus enum. For the other groups bonusType stays
            // null, and the existing BonusSetUps list is left as it is rather than cleared.
            switch (eGameTypeGroup)
            {
                case EGameTypeGroup.SSC:
                    bonusType = typeof(zenleNo.SSC.Enums.EPlanTestBonus);
                    break;
                case EGameTypeGroup.PK10:
                    bonusType = typeof(zenleNo.PK10.Enums.EPlanTestBonus);
                    break;
                case EGameTypeGroup.C11X5:
                    bonusType = typeof(zenleNo.C11X5.Enums.EPlanTestBonus);
                    break;
                case EGameTypeGroup.LHC:
                    break;
                case EGameTypeGroup.KL8:
                    break;
                case EGameTypeGroup.SSL:
                    break;
                case EGameTypeGroup.K3:
                    break;
            }
            if (bonusType != null)
            {
                // Each member name is parsed back to its enum value, and a fresh list gets one
                // entry per name, in the order Enum.GetNames returns them.
                var bonusItems = Enum.GetNames(bonusType).Select(item => (Enum)Enum.Parse(bonusType, item)).ToList();
                zalvaVia.App.PlanTestProject.BonusSetUps = new List<zalvaVia.CBonusSetUp>();

                bonusItems.ForEach(item =>
                {
                    zalvaVia.App.PlanTestProject.BonusSetUps.Add(new zalvaVia.CBonusSetUp
                    {
                        PlanTestBonusType = item,
                        BonusEdit = ToBonus(item)
                    });
                });
            }
        }

        /// <summary>
        /// Finds the member whose name matches the value's ToString. A member without
        /// DefaultBonusAttribute gives 0, and so does a value that names no member, such as an
        /// undefined number.
        /// </summary>
        double ToBonus(Enum en)
        {
            MemberInfo[] memInfo = en.GetType().GetMember(en.ToString());
            if (null != memInfo && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(DefaultBonusAttribute), false);
                if (null != attrs && attrs.Length > 0)
                {
                    return ((DefaultBonusAttribute)attrs[0]).DefaultBonus;
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses the same lookup as ToBonus, but for GameGroupAttribute. The empty string returned
        /// when the attribute is missing makes the Enum.Parse in SetGameModel fail.
        /// </summary>
        string ToGameGroupStr(Enum en)
        {
            MemberInfo[] memInfo = en.GetType().GetMember(en.ToString());
            if (null != memInfo && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(GameGroupAttribute), false);
                if (null != attrs && attrs.Length > 0)
                {
                    return ((GameGroupAttribute)attrs[0]).GameGroup;
                }
            }
            return string.Empty;
        }
    }
}
