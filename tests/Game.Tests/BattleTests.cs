using System.Linq;
using CardTypes;
using UnityEngine;
using UnityEngine.Headless;
using Xunit;

namespace Game.Tests
{
    /// <summary>The battle board: fields, units, buffs, element pools, the spell chain.</summary>
    public class BattleTests
    {
        static Field[] Bottom { get { return FieldManager.Inst.BottomUnitField; } }
        static Field[] Top { get { return FieldManager.Inst.TopUnitField; } }

        /// <summary>A unit of the card put on the field as a drop does.</summary>
        static UnitCard Unit(int sn, Field field)
        {
            var unit = ((GameObject)Object.Instantiate(GM.Inst.UnitPrefab)).GetComponent<UnitCard>();
            unit.SetData(DataManager.Inst.GetCardData(sn).ToCopy(), field.ThisUser);
            unit.NoMotionDrop(GM.Inst.FieldTransform, field);
            return unit;
        }

        static MagicCard Spell(int sn, bool user)
        {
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
                UnitCard mid = Unit(5, Bottom[2]), back = Unit(18, Bottom[3]), left = Unit(62, Bottom[0]);
                Unit(68, Bottom[5]);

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
                Assert.Same(back, fm.BottomOFFieldUnit[1, 1]);

                // A short unit goes to the one free front slot, then to back slots, then nowhere.
                Assert.Equal(4, fm.GetRangeByRandomFieldIndex(Bottom, RangeType.Short));
                Unit(92, Bottom[4]);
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
                var cast = new ArcaneActionSet { user = true, attacker = Spell(102, true) };
                GM.Inst.StartCoroutine(new Logics.LibrariansClasses().Use(cast));
                Engine.RunFor(1f);
                Assert.Equal(new StatsSet(3, 5, 2, 1), unit.BasicStats);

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
                Assert.False(grave.CostCheck(shot));

                Assert.True(grave.ThrowMagicCard(shot));
                Assert.False(grave.ThrowMagicCard(shot));
                grave.SetArcaneStack();
                Assert.True(grave.CostCheck(shot));
                grave.UseElementCost(shot);
                Assert.Equal("0", grave.TmNone.text);
                Assert.False(grave.CostCheck(shot));

                grave.SetArcaneStack();
                Assert.Equal(1, grave.CurStackNone);
            }
        }
    }
}
