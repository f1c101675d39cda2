/*
 * Drives the battle scene headless and checks the board's rules through the game's own singletons.
 * It covers FieldManager's slot lookups, a unit's timed buff, an ArcaneGrave's element pool and
 * the spell chain of ArcaneManager. Units and spells are built by the Unit and Spell helpers from
 * a copy of their card data. Cast and Resolve put spells on the chain and run it to its end. Every
 * test loads the Battle scene inside its own Play before touching any manager. Game time moves
 * only through Engine.RunFor or RunUntil, so coroutines run only when a test lets them.
 */
using System.Linq;
using CardTypes;
using UnityEngine;
using UnityEngine.Headless;
using Xunit;

namespace Game.Tests
{
    /// <summary>The battle board: fields, units, buffs, element pools, the spell chain.</summary>
    public partial class BattleTests
    {
        /// <summary>
        /// The side's slots 0 to 5 as FieldManager holds them. The asserts below fit slot = 2 ×
        /// column + row, with even slots in the front row and odd ones behind.
        /// </summary>
        static Field[] Bottom { get { return FieldManager.Inst.BottomUnitField; } }
        static Field[] Top { get { return FieldManager.Inst.TopUnitField; } }

        /// <summary>A unit of the card put on the field as a drop does.</summary>
        static UnitCard Unit(int sn, Field field)
        {
            // The unit gets its own copy of the card's data, so changes it takes in battle leave
            // DataManager's table alone. Its owner comes from the field's ThisUser, so a unit put
            // on Top belongs to that side.
            var unit = ((GameObject)Object.Instantiate(GM.Inst.UnitPrefab)).GetComponent<UnitCard>();
            unit.SetData(DataManager.Inst.GetCardData(sn).ToCopy(), field.ThisUser);
            // Data is set before NoMotionDrop places the unit under the field transform, and the
            // searches below find it right after this call without any time being run.
            unit.NoMotionDrop(GM.Inst.FieldTransform, field);
            return unit;
        }

        static MagicCard Spell(int sn, bool user)
        {
            // A spell is only built here, not placed or chained; user says which side casts it,
            // and Cast or a direct Use puts it on the chain.
            var magic = ((GameObject)Object.Instantiate(GM.Inst.MagicPrefab)).GetComponent<MagicCard>();
            magic.SetData(DataManager.Inst.GetCardData(sn).ToCopy(), user);
            return magic;
        }

        [Fact]
        public void FieldManagerFindsUnitsBySlotOnBothSides()
        {
            using (var play = new Play())
            {
                play.Load("Battle");
                var fm = FieldManager.Inst;
                // Bottom now holds units at slots 0, 2, 3 and 5. In the front row 4 is the only
                // free slot, and in the back row only 1 is free.
                UnitCard mid = Unit(5, Bottom[2]), back = Unit(18, Bottom[3]), left = Unit(62, Bottom[0]);
                Unit(68, Bottom[5]);

                // Slot 2's neighbours in its row are slots 0 and 4, and only 0 holds a unit, so
                // the search returns true with that one field. SameColField gives the slot behind,
                // 3, and BackendUnit counts the back-row units at 3 and 5.
                Assert.True(fm.SearchUnitFields(mid, FieldManager.FieldPosition.BothSidesField));
                Assert.Equal(new[] { Bottom[0] }, fm.ResultFields);
                fm.SearchUnitFields(mid, FieldManager.FieldPosition.SameColField);
                Assert.Equal(new[] { Bottom[3] }, fm.ResultFields);
                fm.SearchUnitFields(mid, FieldManager.FieldPosition.BackendUnit);
                Assert.Equal(2, fm.ResultUnits.Count);

                // Column 0 faces the top's column 2: its back unit until a front one stands there.
                Assert.False(fm.SearchUnitFields(left, FieldManager.FieldPosition.OppositeUnit));
                UnitCard topBack = Unit(93, Top[5]);
                fm.SearchUnitFields(left, FieldManager.FieldPosition.OppositeUnit);
                Assert.Same(topBack, fm.ResultUnits[0]);
                UnitCard topFront = Unit(94, Top[4]);
                fm.SearchUnitFields(left, FieldManager.FieldPosition.OppositeUnit);
                Assert.Same(topFront, fm.ResultUnits[0]);
                // Slot 3 is column 1, row 1 in the [row, column] grid, so back sits at [1, 1].
                Assert.Same(back, fm.BottomOFFieldUnit[1, 1]);

                // A short unit goes to the one free front slot, then to back slots, then nowhere.
                Assert.Equal(4, fm.GetRangeByRandomFieldIndex(Bottom, RangeType.Short));
                Unit(92, Bottom[4]);
                // With slot 4 filled no front slot is free, so a short unit falls back to the only
                // free back slot, 1. Once 1 is filled all six slots hold units, and even a long
                // unit gets -1.
                Assert.Equal(1, fm.GetRangeByRandomFieldIndex(Bottom, RangeType.Short));
                Unit(92, Bottom[1]);
                Assert.Equal(-1, fm.GetRangeByRandomFieldIndex(Bottom, RangeType.Long));
            }
        }

        [Fact]
        public void ATimedBuffOfLibraryGuardsEndsAndGivesTheStatsBack()
        {
            using (var play = new Play())
            {
                play.Load("Battle");
                UnitCard unit = Unit(94, Bottom[2]);
                // The spell logic runs as a coroutine on GM with the cast set as its only input.
                // The set names the caster side and spell card 102 but no target, yet unit 94 is
                // the one changed.
                var cast = new ArcaneActionSet { user = true, attacker = Spell(102, true) };
                GM.Inst.StartCoroutine(new Logics.LibrariansClasses().Use(cast));
                Engine.RunFor(1f);
                // One second of game time lets the coroutine finish. The stats now differ from
                // those UpdateBuff gives back below only in their second and fourth values.
                Assert.Equal(new StatsSet(3, 5, 2, 1), unit.BasicStats);

                // One UpdateBuff(true) is enough to end this buff: the buff list empties and
                // BasicStats returns to (3, 3, 2, 2).
                unit.UpdateBuff(true);
                Assert.Equal(new StatsSet(3, 3, 2, 2), unit.BasicStats);
                Assert.Empty(unit.thisBuffList);
            }
        }

        [Fact]
        public void AGravesElementPoolIsPaidAndRefilledFromThrownSpells()
        {
            using (var play = new Play())
            {
                play.Load("Battle");
                ArcaneGrave grave = GM.Inst.BottomArcaneGrave;
                CardData shot = DataManager.Inst.GetCardData(37);
                // The pool of a fresh grave cannot pay for card 37.
                Assert.False(grave.CostCheck(shot));

                // The same card thrown twice is taken only once, and it counts toward the pool
                // only after SetArcaneStack. Paying then brings TmNone to 0, and the card cannot
                // be afforded again.
                Assert.True(grave.ThrowMagicCard(shot));
                Assert.False(grave.ThrowMagicCard(shot));
                grave.SetArcaneStack();
                Assert.True(grave.CostCheck(shot));
                grave.UseElementCost(shot);
                Assert.Equal("0", grave.TmNone.text);
                Assert.False(grave.CostCheck(shot));

                grave.SetArcaneStack();
                Assert.Equal(1, grave.CurStackNone);

                // A grave that awakes with a filled pool plays its stack effect through.
                grave.StackGood = 1;
                // Object.Instantiate clones the grave with StackGood already set to 1, so the
                // clone starts from a filled pool. One second is enough for its stack effects to
                // finish and for both effect objects to be inactive.
                ArcaneGrave filled = Object.Instantiate(grave);
                Engine.RunFor(1f);
                Assert.False(filled.EffStackGood.activeSelf || filled.EffStackNone.activeSelf);
            }
        }

        /// <summary>Casts the spell on the side's marker of the target kind (index: its field, row or column) as the chain takes it.</summary>
        static MagicCard Cast(int sn, bool user, TargetType type, SectorType sector, int index)
        {
            MagicCard magic = Spell(sn, user);
            // The panel comes from the targeting manager's own lookup, so its data, positions and
            // position are the ones a tap on that marker would give.
            TargetPanel panel = GM.Inst.Targeting.GetTargetPanel(new TargetPanelData { TargetType = type, Sector = sector, Index = index });
            // The target is set before Use, so the spell sits on the chain with its target already
            // in place when Resolve starts it.
            ArcaneManager.Inst.SetTarget(user, magic, panel.TPData, panel.thisPositions, panel.ThisTransform.position);
            magic.Use();
            return magic;
        }

        static void Resolve()
        {
            // StartChain only begins the resolution. RunUntil advances game time until
            // IsArcanePhase drops, for at most 30 seconds, and the assert fails the test if the
            // chain is still running then.
            ArcaneManager.Inst.StartChain();
            Assert.True(Engine.RunUntil(() => !ArcaneManager.Inst.IsArcanePhase, 30f));
        }

        [Fact]
        public void SpellsFoundByTheirNumbersResolveFromTheTopOfTheChain()
        {
            using (var play = new Play())
            {
                play.Load("Battle");
                UnitCard guard = Unit(94, Top[2]), bear = Unit(95, Top[4]);
                // Spell 76 goes on the chain first, aimed at the bear at Top[4].
                Cast(76, true, TargetType.Single, SectorType.Top, 4);
                // Card 37 then takes the player's path: into the hand, selected, with 5 cost set
                // for the bottom side, and dropped on the guard's marker through TargetProcess.
                GM.Inst.MagicHandController.AddSnCard(37);
                MagicCard shot = GM.Inst.MagicHandController.MagicList[0];
                GM.Inst.SelectCard.SetMagic(shot);
                UIUserInfo.Inst.SetCost(true, 5);
                GM.Inst.TargetProcess(GM.Inst.Targeting.GetTargetPanel(new TargetPanelData { TargetType = TargetType.Single, Sector = SectorType.Top, Index = 2 }));
                // TargetProcess removes the card from the hand and takes 1 off the cost, 5 − 1 =
                // 4. It also chains the card as the second entry.
                Assert.Empty(GM.Inst.MagicHandController.MagicList);
                Assert.Equal(4, UIUserInfo.Inst.BottomInfo.CurCost);
                Assert.Equal(2, ArcaneManager.Inst.ChainCardList.Count);

                // Resolving both spells kills the guard. Its slot and its OFFieldUnit cell [0, 1]
                // are emptied (Top[2] is row 0, column 1), and the unit goes back to GM's
                // UnitCardPool.
                Resolve();
                Assert.True(guard.isDead);
                Assert.Null(Top[2].CurUnitCard);
                Assert.Null(FieldManager.Inst.TopOFFieldUnit[0, 1]);
                Assert.Contains(guard, GM.Inst.UnitCardPool);
                Assert.Equal(2, bear.BasicStats.CurAtk);
                // The caster's grave gains one None and one Evil stack from the two resolved
                // spells.
                Assert.Equal(new[] { 1, 1 }, new[] { GM.Inst.BottomArcaneGrave.StackNone, GM.Inst.BottomArcaneGrave.StackEvil });

                // The bear's attack of 2 lasts only until the turn effect plays; half a second
                // after it, the attack reads 3.
                GM.Inst.PlayTurnEffect();
                Engine.RunFor(0.5f);
                Assert.Equal(3, bear.BasicStats.CurAtk);
            }
        }

        [Fact]
        public void InformantCancelsTheSpellChainedBeforeItAndCostsItsCastersStrongestUnit()
        {
            using (var play = new Play())
            {
                play.Load("Battle");
                UnitCard guard = Unit(94, Bottom[0]), bear = Unit(95, Bottom[2]);
                // The top side chains 37 at the guard in Bottom[0] before the informant comes.
                MagicCard shot = Cast(37, false, TargetType.Single, SectorType.Bottom, 0);
                MagicCard informant = Spell(159, true);
                // SetTarget with no panel gives the informant no target, and Use chains it after
                // the shot.
                ArcaneManager.Inst.SetTarget(true, informant);
                informant.Use();

                Resolve();
                // The shot is destroyed, so Unity's overloaded == reports it as null even though
                // the C# reference remains, which Assert.Null would not see.
                Assert.True(shot == null);
                // The guard keeps HP 3 and its slot, so the shot never landed. The bear at
                // Bottom[2], a unit of the informant's own caster side, dies instead.
                Assert.Equal(3, guard.BasicStats.CurHp);
                Assert.Same(guard, Bottom[0].CurUnitCard);
                Assert.True(bear.isDead);
                Assert.Null(Bottom[2].CurUnitCard);
            }
        }

        [Fact]
        public void RecallSummonsTheDecksLastUnitOnAFreeFieldOfItsRange()
        {
            using (var play = new Play())
            {
                play.Load("Battle");
                Unit(94, Bottom[0]);
                Unit(95, Bottom[2]);
                // The deck is a queue with 97 at its head and 92 last.
                GM.Inst.BottomUnitDeck = new System.Collections.Generic.Queue<int>(new[] { 97, 92 });
                Cast(71, true, TargetType.FieldArea, SectorType.Bottom, 0);

                Resolve();
                // Recall takes 92, the last entry, and leaves 97. With slots 0 and 2 taken, 4 is
                // the one free front slot, and 92 lands there.
                Assert.Equal(92, Bottom[4].CurUnitCard.ThisData.sn);
                // The unit's CurField is set to the same field that holds it, so the unit and the
                // field point at each other.
                Assert.Same(Bottom[4], Bottom[4].CurUnitCard.CurField);
                Assert.Equal(new[] { 97 }, GM.Inst.BottomUnitDeck);
            }
        }
    }
}
