/*
 * Runs every family of spells end to end in the Battle scene: each test places units on the Bottom
 * and Top fields, puts spells on the chain, resolves them, then checks attack and health, stuns,
 * range, decks, hand and log. The shared steps are small. Chain uses a spell directly. TurnEnd
 * plays the turn effect and lets it settle. Battle runs one side's combat to its end phase. Stats
 * flattens units into attack and health pairs so a whole board compares in one assertion. State is
 * read only after Resolve or an engine run, because effects play out over engine time.
 */
using System.Collections.Generic;
using System.Linq;
using CardTypes;
using UnityEngine;
using UnityEngine.Headless;
using Xunit;

namespace Game.Tests
{
    /// <summary>Every family of spells cast through the chain on real units and fields, and the error paths they rest on.</summary>
    public partial class BattleTests
    {
        /// <summary>
        /// Builds the spell for the given side, has ArcaneManager set its target and uses it at
        /// once. The card is returned so a test can check afterwards whether a counter destroyed
        /// it, since a destroyed Unity object compares equal to null.
        /// </summary>
        static MagicCard Chain(int sn, bool user)
        {
            MagicCard magic = Spell(sn, user);
            ArcaneManager.Inst.SetTarget(user, magic);
            magic.Use();
            return magic;
        }

        /// <summary>
        /// The turn effect runs first, then 1.5 seconds of engine time let timed buffs, poison and
        /// stuns play out, so the assertions after a TurnEnd read the settled board.
        /// </summary>
        static void TurnEnd()
        {
            GM.Inst.PlayTurnEffect();
            Engine.RunFor(1.5f);
        }

        /// <summary>The side's battle, its units ready to attack.</summary>
        static void Battle(bool side)
        {
            // Only occupied fields are touched, because CurUnitCard is null on an empty field;
            // every unit found is made battle-ready.
            foreach (Field f in FieldManager.Inst.GetUseField(side).Where(f => f.CurUnitCard != null))
                f.CurUnitCard.SetBattleActive(true);
            // The turn is handed to the side before the coroutine starts, so BattleProcess runs as
            // that side's battle.
            GM.Inst.CurTurn = side;
            GM.Inst.StartCoroutine(GM.Inst.BattleProcess());
            // Waits up to 30 seconds of engine time for Phase.End and fails the test if the battle
            // never gets there.
            Assert.True(Engine.RunUntil(() => GM.Inst.CurPhase == Phase.End, 30f));
        }

        /// <summary>
        /// Units are read in the order given, attack then health for each: a 3/2 unit and a 1/1
        /// unit give {3, 2, 1, 1}.
        /// </summary>
        static int[] Stats(params UnitCard[] units)
        {
            return units.SelectMany(u => new[] { u.BasicStats.CurAtk, u.BasicStats.CurHp }).ToArray();
        }

        [Fact]
        public void DamageHitsOneUnitEveryOpposingUnitOrTwoDuellists()
        {
            using (var play = new Play())
            {
                play.Load("Battle");
                // Bottom fields 0, 2 and 5 and Top fields 2, 3 and 4 hold units; the unit on
                // Top[3] is not kept, since only its field is checked.
                UnitCard guard = Unit(94, Bottom[0]), fox = Unit(5, Bottom[2]), pup = Unit(62, Bottom[5]);
                UnitCard bear = Unit(95, Top[4]), bia = Unit(92, Top[2]);
                Unit(93, Top[3]);
                // Both spells are chained before a single Resolve: the area spell covers the whole
                // Top sector and the single shot aims at Top[3].
                Cast(46, true, TargetType.FieldArea, SectorType.Top, 0);
                Cast(37, true, TargetType.Single, SectorType.Top, 3);
                Resolve();
                Assert.Null(Top[3].CurUnitCard);
                // After the area spell, the bear is at 3/2 and Bia at 1/1, while the shot has
                // emptied Top[3].
                Assert.Equal(new[] { 3, 2, 1, 1 }, Stats(bear, bia));

                // The duellists grow by 2 for each unit stunned on their side, plus 2.
                Cast(35, true, TargetType.Single, SectorType.Bottom, 0);
                Resolve();
                Assert.True(bear.isDead);
                // Fox and pup are stunned on the guard's side, so by the rule above the guard
                // grows by 2 × 2 + 2 = 6, while the bear facing it dies.
                Assert.Equal(new[] { 8, 2 }, Stats(guard));
                Assert.True(fox.IsStun && pup.IsStun && bia.IsStun);

                // With no unit facing it, the duellist is stunned and grows alone, for the turn.
                TurnEnd();
                Cast(35, true, TargetType.Single, SectorType.Bottom, 5);
                Resolve();
                TurnEnd();
                // One turn end after the lone duel is enough to lift the pup's stun, which shows
                // the stun lasts only for the turn.
                Assert.False(pup.IsStun);
            }
        }

        [Fact]
        public void TimedBuffsAndDebuffsHoldUntilTheirTurnsRunOut()
        {
            using (var play = new Play())
            {
                play.Load("Battle");
                UnitCard bear = Unit(95, Bottom[1]), fox = Unit(5, Bottom[3]), bia = Unit(92, Bottom[2]), foe = Unit(95, Top[2]), guard = Unit(94, Top[4]);
                Unit(93, Bottom[0]);
                Cast(82, true, TargetType.FieldArea, SectorType.Bottom, 0);
                Cast(34, true, TargetType.FieldArea, SectorType.Bottom, 0);
                Cast(44, true, TargetType.FieldArea, SectorType.Bottom, 0);
                Cast(163, true, TargetType.Single, SectorType.Top, 2);
                Cast(74, true, TargetType.Single, SectorType.Top, 4);
                // Five spells, three on the whole Bottom sector and two on single Top units,
                // resolve together before anything is checked.
                Resolve();
                // Two beasts: +2/+2 each for a turn; the back row +1 attack and long range for a turn;
                // the human and beast pair +1/+1 for a turn, though the spirit's pair comes first.
                Assert.Equal(new[] { 6, 5, 5, 5, 2, 3, 1, 2, 1, 3 }, Stats(bear, fox, bia, foe, guard));
                // The long range comes from the back-row spell; it is checked again after the turn
                // end.
                Assert.Equal(RangeType.Long, bear.CurRange);

                TurnEnd();
                // After one turn end the one-turn gains are gone, with the bear back at 3/3 and
                // the fox at 1/2, while the foe (1/2) and the guard (2/3) still carry longer
                // effects.
                Assert.Equal(new[] { 3, 3, 1, 2, 1, 2, 2, 3 }, Stats(bear, fox, foe, guard));
                Assert.Equal(RangeType.Short, bear.CurRange);
                TurnEnd();
                // The foe's change lasts two turn ends: afterwards it reads 3/3 and its buff list
                // is empty, so expired entries are removed rather than left behind.
                Assert.Equal(new[] { 3, 3 }, Stats(foe));
                Assert.Empty(foe.thisBuffList);
            }
        }

        [Fact]
        public void PermanentChangesOutlastTheTurnUntilTheCardIsMadeAnew()
        {
            using (var play = new Play())
            {
                play.Load("Battle");
                UnitCard fox = Unit(5, Bottom[0]);
                Cast(42, true, TargetType.Single, SectorType.Bottom, 0);
                Cast(125, true, TargetType.Single, SectorType.Bottom, 0);
                Resolve();
                TurnEnd();
                // Both permanent spells still show after the turn end, both in the whole StatsSet
                // and in the long range.
                Assert.Equal(new StatsSet(4, 4, 2, 2), fox.BasicStats);
                Assert.Equal(RangeType.Long, fox.CurRange);

                // The encampment makes the card anew (1/2, short): its buff (+1/+1) ends, its debuff (-1 attack) holds.
                Cast(83, true, TargetType.FieldArea, SectorType.Bottom, 0);
                Cast(76, false, TargetType.Single, SectorType.Bottom, 0);
                Cast(75, true, TargetType.FieldArea, SectorType.Bottom, 0);
                Resolve();
                // 0/2 is the 1/2 card made anew minus the 1 attack that the debuff keeps.
                Assert.Equal(new[] { 0, 2 }, Stats(fox));
                Assert.Equal(RangeType.Short, fox.CurRange);
            }
        }

        [Fact]
        public void PoisonHurtsAtTurnEndsAGuardDrawsTheAttacksOnItsColumnAndAStunnedUnitDoesNotAttack()
        {
            using (var play = new Play())
            {
                play.Load("Battle");
                UnitCard front = Unit(94, Bottom[0]), bia = Unit(92, Bottom[1]), fox = Unit(5, Bottom[4]);
                UnitCard bear = Unit(95, Top[4]), guard = Unit(94, Top[0]);
                Cast(127, true, TargetType.Single, SectorType.Bottom, 1);
                Cast(132, true, TargetType.Single, SectorType.Top, 4);
                Cast(104, true, TargetType.Single, SectorType.Top, 0);
                Resolve();
                // The stun is checked both as the flag and as its animation object being active.
                Assert.True(guard.IsStun && guard.Stun.Anim.gameObject.activeSelf);

                Battle(false);
                Assert.True(bia.isDead);
                // In Top's battle Bia dies, and the front unit, the fox and the bear end at 2/3,
                // 1/2 and 3/2.
                Assert.Equal(new[] { 2, 3, 1, 2, 3, 2 }, Stats(front, fox, bear));

                TurnEnd();
                // Poison takes the bear from 2 health to 1 at the turn end.
                Assert.Equal(1, bear.BasicStats.CurHp);
                // The stun flag and its animation end together at the same turn end.
                Assert.False(guard.IsStun || guard.Stun.Anim.gameObject.activeSelf);
                TurnEnd();
                // One more turn end with 1 health left empties the bear's field.
                Assert.Null(Top[4].CurUnitCard);
            }
        }

        [Fact]
        public void TriggersPlayAtTurnEndAtTheBattlesStartAndOnAHit()
        {
            using (var play = new Play())
            {
                play.Load("Battle");
                UnitCard bear = Unit(95, Bottom[0]), bia = Unit(92, Bottom[1]), foe = Unit(94, Top[4]), rager = Unit(94, Top[2]);
                Cast(51, false, TargetType.FieldArea, SectorType.Bottom, 0);
                Cast(101, false, TargetType.Single, SectorType.Top, 2);
                Cast(88, true, TargetType.Single, SectorType.Bottom, 0);
                Cast(80, true, TargetType.FieldArea, SectorType.Bottom, 0);
                Resolve();
                // Before the battle the bear reads 1/2 and Bia 1/1.
                Assert.Equal(new[] { 1, 2, 1, 1 }, Stats(bear, bia));

                // Before the battle the persuaded attack (1) goes and the contest's (+2) stays: 5 kills
                // the guard, whose 2 kill the bear, and the brothers' guard takes the one behind it along.
                Battle(true);
                Assert.Null(Top[4].CurUnitCard);
                Assert.Null(Bottom[0].CurUnitCard);
                Assert.Null(Bottom[1].CurUnitCard);

                // The Berserk trigger is keyed by name in TriggerEffect; after it plays at the
                // turn end the key is gone and the rager holds the stats shown.
                Assert.True(rager.TriggerEffect.ContainsKey("Berserk"));
                TurnEnd();
                Assert.Equal(new StatsSet(2, 2, 3, 3), rager.BasicStats);
                Assert.False(rager.TriggerEffect.ContainsKey("Berserk"));
            }
        }

        [Fact]
        public void CountersCancelTheSpellChainedBeforeThem()
        {
            using (var play = new Play())
            {
                play.Load("Battle");
                UnitCard guard = Unit(94, Bottom[0]), bear = Unit(95, Bottom[2]);
                // Top's cost starts at 0, so the 1 read at the end is exactly the refund for the
                // cancelled shot.
                UIUserInfo.Inst.SetCost(false, 0);
                // The chain's marker is offered only while the chain holds a spell to answer.
                var counter = new Target(DataManager.Inst.GetCardData(106).targetValues);
                GameObject marker = Engine.FindAny("GM/Targeting/AllChain0");
                GM.Inst.Targeting.OnTargetHighlight(counter);
                // Before anything is on the chain, the counter's highlight leaves the marker
                // hidden.
                Assert.False(marker.activeSelf);
                // The fire on Bottom[0] opens the chain, and each later spell is chained after it
                // in this order: failed summon, howl, shot, failed summon.
                Cast(103, false, TargetType.Single, SectorType.Bottom, 0);
                GM.Inst.Targeting.OnTargetHighlight(counter);
                Assert.True(marker.activeSelf);
                MagicCard fail = Chain(106, true);
                Chain(32, false);
                MagicCard shot = Cast(37, false, TargetType.Single, SectorType.Bottom, 2);
                Chain(106, true);
                Resolve();
                // The second failed summon cancels the shot (its caster gets half its cost back); the
                // howl cancels the first, so the fire goes through.
                Assert.True(shot == null);
                Assert.Equal(new[] { 3, 3 }, Stats(bear));
                Assert.Equal(1, UIUserInfo.Inst.TopInfo.CurCost);
                // The first failed summon was cancelled by the howl, so its card compares equal to
                // null, and the fire it would have answered killed the guard.
                Assert.True(fail == null && guard.isDead);
            }
        }

        [Fact]
        public void BoardSpellsSummonTokensTakeOverAUnitAndSendOneBackToTheDeck()
        {
            using (var play = new Play())
            {
                play.Load("Battle");
                UnitCard bear = Unit(95, Bottom[1]);
                Unit(94, Bottom[2]);
                Unit(5, Bottom[3]);
                UnitCard bia = Unit(92, Top[2]);
                // The deck is replaced by a known queue so its contents after the spells can be
                // compared exactly.
                GM.Inst.BottomUnitDeck = new Queue<int>(new[] { 97 });
                Cast(109, true, TargetType.Single, SectorType.Bottom, 1);
                Cast(81, true, TargetType.Single, SectorType.Top, 2);
                Cast(38, true, TargetType.FieldArea, SectorType.Bottom, 0);
                Resolve();
                // Bottom fields 1 to 3 were occupied, so the tokens (sn 53) take fields 0 and 4
                // and leave 5 for Bia.
                Assert.True(new[] { 0, 4 }.All(i => Bottom[i].CurUnitCard.ThisData.sn == 53 && Bottom[i].CurUnitCard.IsToken));
                // Cheap enough, Bia comes over stunned to the one field left free for it.
                Assert.Same(bia, Bottom[5].CurUnitCard);
                Assert.True(bia.ThisField && bia.IsStun);
                Assert.Null(Top[2].CurUnitCard);
                // The bear left the board for the deck, so it compares equal to null and the deck
                // now reads 95 then 97.
                Assert.True(bear == null && Bottom[1].CurUnitCard == null);
                Assert.Equal(new[] { 95, 97 }, GM.Inst.BottomUnitDeck);

                GM.Inst.BottomUnitDeck.Clear();
                Cast(109, true, TargetType.Single, SectorType.Bottom, 2);
                Resolve();
                // With the deck cleared first, sending back the unit on Bottom[2] leaves only its
                // 94 in the deck.
                Assert.Equal(new[] { 94 }, GM.Inst.BottomUnitDeck);
            }
        }

        [Fact]
        public void ManaElementAndDrawSpellsFeedTheCastersCostStacksAndHand()
        {
            using (var play = new Play())
            {
                play.Load("Battle");
                Unit(7, Bottom[0]);
                Unit(94, Bottom[2]);
                // The magic deck holds a single 41, so a draw can only bring that card.
                GM.Inst.BottomMagicDeck = new Queue<int>(new[] { 41 });
                // Four spells on the whole Bottom sector, then one single spell on Bottom[2], all
                // resolved together.
                foreach (int sn in new[] { 39, 49, 170, 79 })
                    Cast(sn, true, TargetType.FieldArea, SectorType.Bottom, 0);
                Cast(30, true, TargetType.Single, SectorType.Bottom, 2);
                Resolve();
                ArcaneGrave grave = GM.Inst.BottomArcaneGrave;
                Assert.Equal(2, GM.Inst.BottomAddCostValue);
                // Each of the three grave stacks (none, good, evil) reads 1.
                Assert.Equal(new[] { 1, 1, 1 }, new[] { grave.CurStackNone, grave.CurStackGood, grave.CurStackEvil });
                Assert.Equal(41, GM.Inst.MagicHandController.MagicList.Single().ThisData.sn);
                Assert.Equal(2, UIUserInfo.Inst.BottomInfo.CurCost);
                Assert.Null(Bottom[2].CurUnitCard);
                Assert.Equal(new[] { 94 }, GM.Inst.BottomUnitDeck);
            }
        }

        [Fact]
        public void TheWitchsFuryOfTheTopPlayerSendsEachSidesCardsBackToItsOwnDeck()
        {
            using (var play = new Play())
            {
                play.Load("Battle");
                Unit(95, Top[0]);
                Unit(94, Bottom[0]);
                // The spells are set straight onto the magic fields instead of being cast, so they
                // stand on the board for the fury to sweep.
                FieldManager.Inst.TopMagicField[0].CurMagicCard = Spell(37, false);
                FieldManager.Inst.BottomMagicField[0].CurMagicCard = Spell(41, true);
                Cast(25, false, TargetType.FieldArea, SectorType.Top, 0);
                Resolve();
                Assert.Equal(new[] { 94 }, GM.Inst.BottomUnitDeck);
                Assert.Equal(new[] { 41 }, GM.Inst.BottomMagicDeck);
                // Top's cards are read with Last, at the end of the AI decks.
                Assert.Equal(new[] { 95, 37 }, new[] { AIManager.Inst.AIUnitDeck.Last(), AIManager.Inst.AIMagicDeck.Last() });
            }
        }

        [Fact]
        public void SearchesCallOneCardFromTheDeckOrHandToAFreeFieldAndLeaveItWhenNoneIsFree()
        {
            using (var play = new Play())
            {
                play.Load("Battle");
                Unit(1, Bottom[0]);
                // With the deck at 3, 92, 3, the first 3 is called out and 92, 3 are left in
                // order.
                GM.Inst.BottomUnitDeck = new Queue<int>(new[] { 3, 92, 3 });
                Cast(28, true, TargetType.FieldArea, SectorType.Bottom, 0);
                Resolve();
                Assert.Equal(3, Bottom[2].CurUnitCard.ThisData.sn);
                Assert.Equal(new[] { 92, 3 }, GM.Inst.BottomUnitDeck);

                // With no field free the keeper, and the black star of the third visit, stay in the hand.
                foreach (int i in new[] { 1, 3, 4, 5 })
                    Unit(92, Bottom[i]);
                GM.Inst.UnitHandController.AddSnCard(3);
                GM.Inst.UnitHandController.AddSnCard(2);
                Cast(28, true, TargetType.FieldArea, SectorType.Bottom, 0);
                Cast(31, true, TargetType.FieldArea, SectorType.Bottom, 0);
                Resolve();
                // Nothing left the hand, and the cards stay in the order they were added: 3 then
                // 2.
                Assert.Equal(new[] { 3, 2 }, GM.Inst.UnitHandController.UnitList.Select(c => c.ThisData.sn));
            }
        }

        /// <summary>
        /// Only effects whose Effect object is active count as shown, so pooled, inactive effects
        /// are left out; this is how the pool checks tell playing effects from returned ones.
        /// </summary>
        static BuffEffect[] Shown()
        {
            return Object.FindObjectsOfType<BuffEffect>().Where(e => e.Effect.activeSelf).ToArray();
        }

        [Fact]
        public void AnEffectPlaysOutAndGoesBackToItsPoolASecondRequestGetsASecondOneAndAReplayStartsOver()
        {
            using (var play = new Play())
            {
                play.Load("Battle");
                Unit(94, Bottom[0]);
                Unit(95, Bottom[2]);
                Cast(75, true, TargetType.FieldArea, SectorType.Bottom, 0);
                Resolve();
                // Two units, so two buff effects are playing.
                Assert.Equal(2, Shown().Length);
                Engine.RunFor(1f);
                // After one second both have finished and gone inactive.
                Assert.Empty(Shown());

                // A debuff then a buff on one unit; then three buffs: the two pooled buffs and a new one.
                Cast(77, true, TargetType.Single, SectorType.Bottom, 0);
                Resolve();
                Engine.RunFor(1.5f);
                Unit(5, Bottom[4]);
                Cast(75, true, TargetType.FieldArea, SectorType.Bottom, 0);
                Resolve();
                Assert.Equal(3, Shown().Length);
                Assert.All(Shown(), e => Assert.Equal("Effect/Buff(Clone)", e.name));
                // Four BuffEffect objects in all: the three buffs showing plus the debuff, since
                // the earlier two buffs were reused from the pool.
                Assert.Equal(4, Object.FindObjectsOfType<BuffEffect>().Length);

                // A missile played again mid-flight starts over: the first run no longer shows its hit.
                LongAttack missile = EffectStorage.Inst.GetEffect<LongAttack>("Long");
                missile.Play(true, Vector3.zero, Vector3.up, 1);
                Engine.RunFor(0.3f);
                missile.Play(true, Vector3.zero, Vector3.up, 1);
                Engine.RunFor(0.2f);
                // 0.2 seconds after the restart the Hit object is still inactive, so the first
                // run's timing did not carry over.
                Assert.False(missile.Hit.activeSelf);
            }
        }

        [Fact]
        public void ACounterOnAnEmptyChainAndASummonOnAFullSideDoNothing()
        {
            using (var play = new Play())
            {
                play.Load("Battle");
                UnitCard guard = Unit(94, Bottom[0]);
                for (int i = 1; i < 6; i++)
                    Unit(92, Bottom[i]);
                GM.Inst.BottomUnitDeck = new Queue<int>(new[] { 97, 92 });
                // The counter is chained with nothing before it, so there is nothing for it to
                // cancel.
                Chain(159, true);
                Cast(71, true, TargetType.FieldArea, SectorType.Bottom, 0);
                Cast(38, true, TargetType.FieldArea, SectorType.Bottom, 0);
                Resolve();
                Assert.Same(guard, Bottom[0].CurUnitCard);
                // Neither spell took a card from the deck, which keeps 97, 92 as set.
                Assert.Equal(new[] { 97, 92 }, GM.Inst.BottomUnitDeck);
                // Six non-token units are counted, so no token was added to the full side.
                Assert.Equal(6, Bottom.Count(f => f.CurUnitCard != null && !f.CurUnitCard.IsToken));
                // An empty log means none of these paths that do nothing wrote any message.
                Assert.Empty(play.Log);
            }
        }

        [Fact]
        public void ASpellOnADeadBlockedOrMissingTargetDoesNothing()
        {
            using (var play = new Play())
            {
                play.Load("Battle");
                UnitCard witch = Unit(1, Bottom[0]), guard = Unit(94, Bottom[2]), bia = Unit(92, Top[2]);
                // Bia on Top[2] takes a spell and then the shot, and the Bottom spells aim at the
                // guard's field 2 and at the empty field 3.
                Cast(76, true, TargetType.Single, SectorType.Top, 2);
                Cast(37, true, TargetType.Single, SectorType.Top, 2);
                Cast(37, false, TargetType.Single, SectorType.Bottom, 2);
                Cast(36, true, TargetType.Single, SectorType.Bottom, 2);
                Cast(78, true, TargetType.Single, SectorType.Bottom, 3);
                Resolve();
                // The ice guard (with the witch on its side) blocks the guard's field: the shot misses.
                Assert.True(Bottom[2].IsBlock && guard.IsStun);
                // The guard stays at 2/3, so the shot at its field missed.
                Assert.Equal(new[] { 2, 3 }, Stats(guard));
                Assert.True(bia.isDead);
                Assert.Empty(play.Log);

                TurnEnd();
                // The block on the field and the guard's stun both end at the next turn end.
                Assert.False(Bottom[2].IsBlock || guard.IsStun);
            }
        }
    }
}
