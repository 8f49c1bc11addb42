/*
 * Maps a narrow tool type to a setup routine and holds two of those routines, which fill a
 * per-tool state object. ProcessToolType calls one Configure method for each enum value it lists
 * and does nothing for any other value. Each Configure method fetches its state object again for
 * every setter. It then writes numbers, levels, grades, keyed values and two-way choices drawn
 * from value tables, in the written order. It finishes by storing a new NarrowResult.
 */
namespace NarrowToolStateMachine {
    using System.Runtime.CompilerServices;

    internal partial class NarrowToolController {
        /// <summary>
        /// NoInlining keeps this method as a separate frame at run time, so the JIT never merges it
        /// into a caller. The same attribute appears on every method here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ProcessToolType(zenleNo.Enums.ENarrowToolType toolType) {
            // Each case calls exactly one Configure routine and then breaks, so a single call sets
            // up at most one tool's state.
            switch (toolType) {
                case zenleNo.Enums.ENarrowToolType.Block1:
                    ConfigureBlock1();
                    break;
                case zenleNo.Enums.ENarrowToolType.OrangeSafety:
                    ConfigureOrangeSafety();
                    break;
                case zenleNo.Enums.ENarrowToolType.BlockScreen:
                    ConfigureBlockScreen();
                    break;
                case zenleNo.Enums.ENarrowToolType.Base:
                    ConfigureBase();
                    break;
                case zenleNo.Enums.ENarrowToolType.Fate:
                    ConfigureFate();
                    break;
                case zenleNo.Enums.ENarrowToolType.BlockPipe1:
                    ConfigureBlockPipe1();
                    break;
                case zenleNo.Enums.ENarrowToolType.BlockCsflue:
                    ConfigureBlockCsflue();
                    break;
                case zenleNo.Enums.ENarrowToolType.Break:
                    ConfigureBreak();
                    break;
                case zenleNo.Enums.ENarrowToolType.Bleach:
                    ConfigureBleach();
                    break;
                case zenleNo.Enums.ENarrowToolType.BlockSafe:
                    ConfigureBleach();
                    break;
                case zenleNo.Enums.ENarrowToolType.SafetyDustLL:
                    ConfigureSafetyDustLL();
                    break;
                case zenleNo.Enums.ENarrowToolType.BlockHeatExchange:
                    ConfigureBlockHeatExchange();
                    break;
                case zenleNo.Enums.ENarrowToolType.SafetyDust:
                    ConfigureSafetyDust();
                    break;
                case zenleNo.Enums.ENarrowToolType.BlockTailGas:
                    ConfigureBlockTailGas();
                    break;
                case zenleNo.Enums.ENarrowToolType.SafetyValve:
                    ConfigureSafetyValve();
                    break;
                case zenleNo.Enums.ENarrowToolType.Blue:
                    ConfigureBlue();
                    break;
                case zenleNo.Enums.ENarrowToolType.Block2:
                    ConfigureBlockHeatExchange();
                    break;
                // Values with no case of their own land here and return without touching any
                // state.
                default:
                    break;
            }
        }

        /// <summary>
        /// Fills the Bleach state field by field: nine numbers, three levels, seven keyed values,
        /// three grades and eight choices. The result is set last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConfigureBleach() {
            // GetBleachState is called again for every setter instead of being cached, so each
            // write targets whatever it returns at that moment. The first four numbers share
            // bounds 0 and 9, with the flag set to true.
            SetBleachNumber1(GetBleachState(), PickNumber(GetValueTable(ResolveType(16777285)), 0, 9, true));
            SetBleachNumber2(GetBleachState(), PickNumber(GetValueTable(ResolveType(16777285)), 0, 9, true));
            SetBleachNumber3(GetBleachState(), PickNumber(GetValueTable(ResolveType(16777285)), 0, 9, true));
            SetBleachNumber4(GetBleachState(), PickNumber(GetValueTable(ResolveType(16777285)), 0, 9, true));
            // Levels read a table resolved from a different argument than the numbers, and pass
            // bounds 0 and 2 with no flag argument.
            SetBleachLevel1(GetBleachState(), PickLevel(GetValueTable(ResolveType(16777286)), 0, 2));
            SetBleachLevel2(GetBleachState(), PickLevel(GetValueTable(ResolveType(16777286)), 0, 2));
            SetBleachLevel3(GetBleachState(), PickLevel(GetValueTable(ResolveType(16777286)), 0, 2));
            // Number5 alone widens the upper bound to 18, twice the 9 used by every other Bleach
            // number.
            SetBleachNumber5(GetBleachState(), PickNumber(GetValueTable(ResolveType(16777285)), 0, 18, true));
            SetBleachNumber6(GetBleachState(), PickNumber(GetValueTable(ResolveType(16777285)), 0, 9, true));
            SetBleachNumber7(GetBleachState(), PickNumber(GetValueTable(ResolveType(16777285)), 0, 9, true));
            // Keyed picks look up a value by a string from TextTable.Reader. The seven ids 718
            // through 822 are the same ones Valve uses for its keys 3 to 9, in the same order.
            SetBleachKey1(GetBleachState(), PickByKey(GetValueTable(ResolveType(16777285)), TextTable.Reader.Get(718), true));
            SetBleachKey2(GetBleachState(), PickByKey(GetValueTable(ResolveType(16777285)), TextTable.Reader.Get(738), true));
            SetBleachKey3(GetBleachState(), PickByKey(GetValueTable(ResolveType(16777285)), TextTable.Reader.Get(756), true));
            SetBleachKey4(GetBleachState(), PickByKey(GetValueTable(ResolveType(16777285)), TextTable.Reader.Get(774), true));
            SetBleachKey5(GetBleachState(), PickByKey(GetValueTable(ResolveType(16777285)), TextTable.Reader.Get(788), true));
            SetBleachKey6(GetBleachState(), PickByKey(GetValueTable(ResolveType(16777285)), TextTable.Reader.Get(804), true));
            SetBleachKey7(GetBleachState(), PickByKey(GetValueTable(ResolveType(16777285)), TextTable.Reader.Get(822), true));
            // Numbers 8 and 9 go back to the 0 to 9 bounds after the keyed block.
            SetBleachNumber8(GetBleachState(), PickNumber(GetValueTable(ResolveType(16777285)), 0, 9, true));
            SetBleachNumber9(GetBleachState(), PickNumber(GetValueTable(ResolveType(16777285)), 0, 9, true));
            // Grades read a third table and use the same 0 and 2 bounds as the levels.
            SetBleachGrade1(GetBleachState(), PickGrade(GetValueTable(ResolveType(16777287)), 0, 2));
            SetBleachGrade2(GetBleachState(), PickGrade(GetValueTable(ResolveType(16777287)), 0, 2));
            SetBleachGrade3(GetBleachState(), PickGrade(GetValueTable(ResolveType(16777287)), 0, 2));
            // Each choice passes candidates 1 and 2, a count of 2 and the flag true to PickChoice.
            // The table comes from a fresh GetChoiceSource call. All eight choices use identical
            // arguments, so they differ only if PickChoice itself varies between calls.
            SetBleachChoice1(GetBleachState(), PickChoice(GetChoiceTable(GetChoiceSource()), new int[] {
                        1,
                        2
                    }, 2, true));
            SetBleachChoice2(GetBleachState(), PickChoice(GetChoiceTable(GetChoiceSource()), new int[] {
                        1,
                        2
                    }, 2, true));
            SetBleachChoice3(GetBleachState(), PickChoice(GetChoiceTable(GetChoiceSource()), new int[] {
                        1,
                        2
                    }, 2, true));
            SetBleachChoice4(GetBleachState(), PickChoice(GetChoiceTable(GetChoiceSource()), new int[] {
                        1,
                        2
                    }, 2, true));
            SetBleachChoice5(GetBleachState(), PickChoice(GetChoiceTable(GetChoiceSource()), new int[] {
                        1,
                        2
                    }, 2, true));
            SetBleachChoice6(GetBleachState(), PickChoice(GetChoiceTable(GetChoiceSource()), new int[] {
                        1,
                        2
                    }, 2, true));
            SetBleachChoice7(GetBleachState(), PickChoice(GetChoiceTable(GetChoiceSource()), new int[] {
                        1,
                        2
                    }, 2, true));
            SetBleachChoice8(GetBleachState(), PickChoice(GetChoiceTable(GetChoiceSource()), new int[] {
                        1,
                        2
                    }, 2, true));
            // The result slot gets a new NarrowResult only after every other Bleach field has been
            // written.
            SetBleachResult(GetBleachState(), new zenleNo.Classs.NarrowResult());
        }

        /// <summary>
        /// Fills the Valve state with the same pattern as Bleach: nine numbers and keys, two scaled
        /// levels, two scaled grades and eight choices. It draws from two tables of its own and
        /// uses different bounds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConfigureSafetyValve() {
            // Valve numbers use bounds 1 and 10, where the matching Bleach numbers use 0 and 9.
            SetValveNumber1(GetValveState(), PickNumber(GetValueTable(ResolveType(16777296)), 1, 10, true));
            SetValveNumber2(GetValveState(), PickNumber(GetValueTable(ResolveType(16777296)), 1, 10, true));
            SetValveNumber3(GetValveState(), PickNumber(GetValueTable(ResolveType(16777296)), 1, 10, true));
            SetValveNumber4(GetValveState(), PickNumber(GetValueTable(ResolveType(16777296)), 1, 10, true));
            // Scaled levels take two pairs of bounds, 1 to 10 and then 0 to 2, against the level
            // table.
            SetValveLevel1(GetValveState(), PickScaledLevel(GetValueTable(ResolveType(16777297)), 1, 10, 0, 2));
            SetValveLevel2(GetValveState(), PickScaledLevel(GetValueTable(ResolveType(16777297)), 1, 10, 0, 2));
            // Number5 uses bounds 3 and 19, the widest range in this method.
            SetValveNumber5(GetValveState(), PickNumber(GetValueTable(ResolveType(16777296)), 3, 19, true));
            // Keys 1 and 2 use ids 932 and 948, which appear only in this method. Keys 3 to 9
            // reuse Bleach's seven ids, giving Valve nine keyed values to Bleach's seven.
            SetValveKey1(GetValveState(), PickByKey(GetValueTable(ResolveType(16777296)), TextTable.Reader.Get(932), true));
            SetValveKey2(GetValveState(), PickByKey(GetValueTable(ResolveType(16777296)), TextTable.Reader.Get(948), true));
            SetValveKey3(GetValveState(), PickByKey(GetValueTable(ResolveType(16777296)), TextTable.Reader.Get(718), true));
            SetValveKey4(GetValveState(), PickByKey(GetValueTable(ResolveType(16777296)), TextTable.Reader.Get(738), true));
            SetValveKey5(GetValveState(), PickByKey(GetValueTable(ResolveType(16777296)), TextTable.Reader.Get(756), true));
            SetValveKey6(GetValveState(), PickByKey(GetValueTable(ResolveType(16777296)), TextTable.Reader.Get(774), true));
            SetValveKey7(GetValveState(), PickByKey(GetValueTable(ResolveType(16777296)), TextTable.Reader.Get(788), true));
            SetValveKey8(GetValveState(), PickByKey(GetValueTable(ResolveType(16777296)), TextTable.Reader.Get(804), true));
            SetValveKey9(GetValveState(), PickByKey(GetValueTable(ResolveType(16777296)), TextTable.Reader.Get(822), true));
            // Scaled grades read the same table as the scaled levels and pass the same bounds, 1
            // to 10 and 0 to 2.
            SetValveGrade1(GetValveState(), PickScaledGrade(GetValueTable(ResolveType(16777297)), 1, 10, 0, 2));
            SetValveGrade2(GetValveState(), PickScaledGrade(GetValueTable(ResolveType(16777297)), 1, 10, 0, 2));
            // The eight choices repeat Bleach's arguments exactly: candidates 1 and 2, count 2 and
            // flag true.
            SetValveChoice1(GetValveState(), PickChoice(GetChoiceTable(GetChoiceSource()), new int[] {
                        1,
                        2
                    }, 2, true));
            SetValveChoice2(GetValveState(), PickChoice(GetChoiceTable(GetChoiceSource()), new int[] {
                        1,
                        2
                    }, 2, true));
            SetValveChoice3(GetValveState(), PickChoice(GetChoiceTable(GetChoiceSource()), new int[] {
                        1,
                        2
                    }, 2, true));
            SetValveChoice4(GetValveState(), PickChoice(GetChoiceTable(GetChoiceSource()), new int[] {
                        1,
                        2
                    }, 2, true));
            SetValveChoice5(GetValveState(), PickChoice(GetChoiceTable(GetChoiceSource()), new int[] {
                        1,
                        2
                    }, 2, true));
            SetValveChoice6(GetValveState(), PickChoice(GetChoiceTable(GetChoiceSource()), new int[] {
                        1,
                        2
                    }, 2, true));
            SetValveChoice7(GetValveState(), PickChoice(GetChoiceTable(GetChoiceSource()), new int[] {
                        1,
                        2
                    }, 2, true));
            SetValveChoice8(GetValveState(), PickChoice(GetChoiceTable(GetChoiceSource()), new int[] {
                        1,
                        2
                    }, 2, true));
            // As in Bleach, the result is replaced with a new NarrowResult only after all other
            // Valve fields are set.
            SetValveResult(GetValveState(), new zenleNo.Classs.NarrowResult());
        }
    }
}
