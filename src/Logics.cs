/*
 * Holds spell card effects, each a nested BaseMagic subclass tagged with a BaseMagic number and
 * run as a coroutine through Use(ArcaneActionSet). Use methods read the caster's side from
 * aaData.user (true goes with the Bottom fields, decks, grave and info, false with the Top ones),
 * the chosen units from aaData.targets, and their tuning numbers from
 * aaData.attacker.ThisData.values. Most effects first pass a unit through
 * FieldManager.MagicTargetCheck, then change stats, play an EffectStorage visual, and wait with
 * WaitForSeconds so each animation ends before the next step starts. Lasting effects pair a
 * BuffData with a callback and hand both to AddBuff, to thisBuffList or to a unit Trigger; many
 * Use methods also call that callback once themselves so the change begins at once. Counter spells
 * pop the pending action off ArcaneManager.ChainCardList and destroy its card.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BitStrap;
using Magic;
using CardTypes;
using DG.Tweening;
using UniRx;

/// <summary>
/// Declares no members of its own; it only contains the spell classes below, each of which supplies
/// its own Use coroutine.
/// </summary>
public class Logics {

	//정보전달기
	[BaseMagic (159)]
	public class InformAgainstFalse : BaseMagic {
		// 반격 이펙트 이름
		string EffName = "eff_159";
		
		/// <summary>
		/// Counters the newest chained spell and then destroys the caster's own strongest unit. The
		/// chained card is tweened to the centre, struck by the effect, given a death effect and
		/// destroyed. The same effect object is then replayed on the highest attack unit on the
		/// caster's side, and that unit's Death is awaited before the effect goes back to the pool.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {

			// With nothing chained the spell does nothing, because both the counter and the
			// sacrifice of an own unit sit inside this check.
			if (ArcaneManager.Inst.ChainCardList.Count > 0) {

				var targetMagic = ArcaneManager.Inst.ChainCardList.Pop();
				// CenterPostion is copied into a local Vector3, so the z change below moves only
				// the effect and not the point the card is tweened to.
				Vector3 targetPosition = EffectStorage.Inst.CenterPostion;

				//우선 카드를 중앙으로 이동 시킨다
				targetMagic.attacker.CachedTransform.DOMove (targetPosition, 0.3f);

				//크기도 원래대로.. 
				targetMagic.attacker.CachedTransform.DOScale (Vector3.one, 0.3f);

				//카드 이펙트를 불러옴.
				EffInformAgainstFalse effect = EffectStorage.Inst.GetEffect<EffInformAgainstFalse> (EpisodeType.BLACKSTAR_EXTROVERSION, EffName);
				
				// The -0.1 z offset keeps the effect off the card's depth; the same offset is
				// applied again when the effect is moved to the second target.
				targetPosition.z = targetPosition.z - 0.1f;
				
				effect.cachedTransform.position = targetPosition;
				effect.Play();
				
				//이펙트가 적중이 될때까지 기다렸다가
				yield return new WaitForSeconds(effect.HitTime);
				
				//강대리의 정보를 입수한 나진이가 충격과 함께 사라지는 연출을 하고
				//적 카드를 파괴 시킨다.

				EffectStorage.Inst.ShowDeathEffect(targetPosition, false);
				// The card object is destroyed as soon as the death effect starts; afterwards
				// targetMagic is only cleared, never read.
				GameObject.Destroy(targetMagic.attacker.cachedGameObject);
				
				//그리고 이펙트가 종료될 때까지 기다린다.
				yield return effect.CurCoroutine;

				//타겟을 지우고
				targetMagic = null;

				//자신의 필드에 카드 중 가장 높은 공격력을 가진 카드를 체크한다.
				UnitCard targetUnit = null;

				// GetUseField is given aaData.user itself, so the second target is picked from the
				// caster's own fields, not the opponent's.
				Field[] userField = FieldManager.Inst.GetUseField(aaData.user);
				
				for (int i = 0; i < userField.Length; ++i) {
					// Empty fields are skipped; when every field is empty targetUnit stays null
					// and the second half of the spell is skipped.
					if (userField [i].CurUnitCard != null) {
						if (targetUnit == null) {
							targetUnit = userField [i].CurUnitCard;
						} else {
							// On a tie the earlier field keeps its place, because >= prefers the
							// current pick; with attacks 3, 5, 5 the unit in the second field is
							// chosen.
							targetUnit = (targetUnit.BasicStats.CurAtk >= userField [i].CurUnitCard.BasicStats.CurAtk) ? targetUnit : userField [i].CurUnitCard;
						}
					}
				}

				//가장 높은 공격력을 가진 카드가 있을 경우 처리
				if (targetUnit != null) {
				
					// The effect from the first hit is reused rather than fetched again, so it
					// must still be out of the pool here; it is only returned to the pool after
					// this second play.
					targetPosition = targetUnit.CachedTransform.position;
					targetPosition.z = targetPosition.z - 0.1f;
					effect.cachedTransform.position = targetPosition;
					effect.Play();

					//이펙트가 적중이 될때까지 기다렸다가.
					yield return new WaitForSeconds(effect.HitTime);

					// 해당 유닛을 파괴시킨다
					yield return Observable.FromCoroutine (() => targetUnit.Death (false)).StartAsCoroutine ();

					//이펙트는 pool에 넣어서 재활용한다.
					EffectStorage.Inst.SetEffectPool (EffName, effect.cachedGameObject);
				
				}
			}

		}
	}




	//엄격한 부하
	[BaseMagic (160)]
	public class AnyoneRemember : Magic.BaseMagic {
		/// <summary>
		/// Raises the target's base attack by values[0] and attaches a DamageIncrease ability whose
		/// payload is values[1]. The -1, -1 arguments go to AddAbility as given. If
		/// MagicTargetCheck rejects the target, nothing changes and no wait happens.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			// Only targets[0] is examined; any further entries in targets are ignored by this
			// spell.
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				
				//대상 카드의 기본 공격력을 증가 시킴(공격력)
				//라운드 종료시 대상 카드의 아군 데미지를 증가 시킴.(어빌리티)
				aaData.targets [0].IncreaseBaseAtk (aaData.attacker.ThisData.values [0]);
				
				// The buff visual is shown between the stat change and the ability, both taken
				// from the same target.
				EffectStorage.Inst.ShowBuff (true, aaData.targets [0].CachedTransform.position);
				
				// The ability payload is a new one-element array, so values[1] becomes index 0 of
				// the ability's values; PainfulDazzle differs by passing 1 rather than -1 as the
				// first number.
				aaData.targets [0].AddAbility (AbilityType.DamageIncrease, -1, -1, new int[]{ aaData.attacker.ThisData.values [1] });
				
				yield return new WaitForSeconds (0.3f);
			}
		}
	}




	//삐걱이는 부하
	[BaseMagic (161)]
	public class ClumsyPiece : Magic.BaseMagic {
		/// <summary>
		/// Plays the Berserker effect on the target, waits 0.3 s, then adds values[0] to attack and
		/// removes values[1] from health through the non-base IncreaseAtk and DecreaseHp calls.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				// The position is read before the wait, so the effect plays where the unit stood
				// when the spell resolved.
				Vector3 pos = aaData.targets [0].CachedTransform.position;
				EffectStorage.Inst.GetEffect<Berserker> ("Berserker").Play (pos);
				yield return new WaitForSeconds (0.3f);
				aaData.targets [0].IncreaseAtk (aaData.attacker.ThisData.values [0]);
				// Health drops after attack rises: with values 3 and 2, a 4/5 unit ends at 7/3.
				aaData.targets[0].DecreaseHp (aaData.attacker.ThisData.values[1]);
			}
		}
	}




	//최비서의 현혹
	[BaseMagic (162)]
	public class PainfulDazzle : Magic.BaseMagic {
		/// <summary>
		/// Forces the target's attack to values[0] with SetAtk, shows a debuff visual, and after
		/// 0.3 s adds a DamageIncrease ability with 1 as its first number and values[1] as its
		/// payload.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				// SetAtk sets rather than subtracts, so a 2-attack unit with values[0] = 5 ends at
				// 5 while the debuff visual is still shown.
				aaData.targets [0].SetAtk (aaData.attacker.ThisData.values [0]);
				
				EffectStorage.Inst.ShowBuff (false, aaData.targets [0].CachedTransform.position);
				
				//대상 카드의 공격력을 지정값으로 맞춤 (공격력)
				//턴이 종료시 대상 카드에게 데미지 증가 적용 (어빌리티)
				yield return new WaitForSeconds (0.3f);
				
				aaData.targets [0].AddAbility (AbilityType.DamageIncrease, 1, -1, new int[]{ aaData.attacker.ThisData.values [1] });
				
				yield return new WaitForSeconds (0.3f);
			}
		}
	}




	//귀걸이 
	[BaseMagic (163)]
	public class ImpFire : Magic.BaseMagic {
		/// <summary>
		/// Lowers the target's attack by values[1] and health by values[2] at once, then registers
		/// a buff lasting values[0] whose callback OnBuff works the same two stats through
		/// VariableAtk and VariableHp.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				aaData.targets [0].DecreaseAtk (aaData.attacker.ThisData.values [1]);
				aaData.targets [0].DecreaseHp (aaData.attacker.ThisData.values [2]);
				EffectStorage.Inst.ShowBuff (false, aaData.targets [0].CachedTransform.position);

				// The BuffData keeps the whole values array, so OnBuff reads indices 1 and 2 from
				// it; index 0 is the duration, given to AddBuff separately.
				BuffData buff = new BuffData (aaData.targets [0], true, aaData.attacker.ThisData.values);

				//트리거 이벤트를 설정한다.
				//유닛 버프에서 isSwitch(true) 일 때 unit.VariableAtk(false)
				//즉 adjustment 를 감소시킴.
				aaData.targets [0].AddBuff (aaData.attacker.ThisData, aaData.attacker.ThisData.values [0], buff, OnBuff);


				yield return new WaitForSeconds (0.3f);
			}
		}

		/// <summary>
		/// Each stat uses the same index that Use applied directly, values[1] for attack and
		/// values[2] for health, so the stored change and the immediate one are the same amount.
		/// </summary>
		void OnBuff (BuffData data) {
			//해당 카드 데미지 감소
			data.unit.VariableAtk (!data.isSwitch, data.values [1]);
			//해당 카드 체력 감
			data.unit.VariableHp (!data.isSwitch, data.values [2]);
		}
	}



	//배신감
	[BaseMagic (164)]
	public class Revenge : Magic.BaseMagic {
		/// <summary>
		/// Destroys the target and, if a unit faced it, fires a projectile at that opposing unit
		/// that deals twice the destroyed unit's current attack.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			// When the check fails, nothing is destroyed and no damage is dealt.
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {

				//카드가 가진 2배의 데미지 
				int dmg = aaData.targets [0].BasicStats.CurAtk * 2;

				//고유 선택자가 있을 경우 일단 데이터를 때놓음.
				UnitCard target = null;
				// The opposite unit has to be found before Death, because the search starts from
				// the target's field; ResultUnits is shared FieldManager state and is copied into
				// target at once.
				if (FieldManager.Inst.SearchUnitFields (aaData.targets [0], FieldManager.FieldPosition.OppositeUnit, true)) {
					// Only the first search result is kept, even if the search fills more entries.
					target = FieldManager.Inst.ResultUnits [0];
				}

				//시작 포지션 재 조정
				Vector3 startPos = aaData.targets [0].CachedTransform.position;

				//해당 유저의 phaseinfo의 y 위치
				startPos.y = UIUserInfo.Inst.GetUserInfo (aaData.user).TmLife.transform.position.y;

				//대상 카드를 파괴한다.
				yield return Observable.FromCoroutine (() => aaData.targets [0].Death (true)).StartAsCoroutine ();

				//타겟의 위치가 null 이 아닐 경우에만
				if (target != null) {

					//효과 풀링에서 해당 이펙트를 가져옴
					EffRevenge effect = EffectStorage.Inst.GetEffect <EffRevenge> ("EffRevenge");

					//목표지점 설정.
					effect.SetTarget (startPos, target.CachedTransform.position);

					//사용한 이펙트는 자동으로 풀로 반환
					effect.SetCompleteByPool("EffRevenge");
					// The effect was told to return itself to the EffRevenge pool when done, so
					// nothing later in this method releases it.
					effect.Play ();

					//이펙트가 발사되는 시간
					yield return new WaitForSeconds (effect.ShotDuration);

					//히트 이펙트 띄우고
					ArcaneManager.Inst.ShowHitEffect (target.CachedTransform);

					//적 패배에 데미지 2배만큼 데미지 
					yield return Observable.FromCoroutine (() => GM.Inst.DmgAndText (dmg, target, null, aaData.attacker)).StartAsCoroutine ();
				}
			}
		}
	}





	//추격자의 다초리
	[BaseMagic (165)]
	public class PursuingDeterrence : Magic.BaseMagic {
		/// <summary>
		/// Lowers attack by values[0] on units of both boards, bottom fields first and then top.
		/// Each half is run through ArcaneManager.CoroutineLoop, given a filter (occupied and
		/// passing MagicTargetCheck) and LoopSubscribe as the per-field step.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {

			//아래쪽 유닛 필드를 모두 검색한다. 
			yield return Observable.FromCoroutine (() =>
				ArcaneManager.CoroutineLoop<Field> (FieldManager.Inst.BottomUnitField, 
					(Field field) => { return field.CurUnitCard != null && FieldManager.Inst.MagicTargetCheck (field.CurUnitCard, aaData.user, true); }, 
					(Field field) => { return LoopSubscribe (field.CurUnitCard, aaData.attacker.ThisData.values [0]); })
			).StartAsCoroutine ();

			// The first loop is awaited with StartAsCoroutine before this one starts, so every
			// bottom unit is handled before any top unit; the null test comes first in the filter,
			// so MagicTargetCheck never sees an empty field.
			yield return Observable.FromCoroutine (() =>
				ArcaneManager.CoroutineLoop<Field> (FieldManager.Inst.TopUnitField, 
					(Field field) => { return field.CurUnitCard != null && FieldManager.Inst.MagicTargetCheck (field.CurUnitCard, aaData.user, true); }, 
					(Field field) => { return LoopSubscribe (field.CurUnitCard, aaData.attacker.ThisData.values [0]); })
			).StartAsCoroutine ();
		}


		/// <summary>
		/// The debuff lands before the wait, so the stat has already changed while the ShowBuff
		/// visual plays.
		/// </summary>
		IEnumerator LoopSubscribe (UnitCard unit, int value) {
			unit.DecreaseAtk (value);

			EffectStorage.Inst.ShowBuff (false, unit.CachedTransform.position);

			// The 0.3 s wait per unit spaces the visuals out one unit at a time.
			yield return new WaitForSeconds (0.3f);
		}
	}


	//한밤의 파티
	[BaseMagic (166)]
	public class MidnightParty : Magic.BaseMagic {
		/// <summary>
		/// Raises base health by values[0] on each unit that targets.Each() yields, with a 0.3 s
		/// pause per unit. No MagicTargetCheck is made, so the targets are used as given.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			foreach (UnitCard unit in aaData.targets.Each ()) {
				unit.IncreaseBaseHp (aaData.attacker.ThisData.values [0]);

				EffectStorage.Inst.ShowBuff (true, unit.CachedTransform.position);

				yield return new WaitForSeconds (0.3f);

			}
		}
	}



	//에스더의 가르침
	[BaseMagic (167)]
	public class TeachingsOfJungyeong : Magic.BaseMagic {
		/// <summary>
		/// Gives the unit in the target's same-column field extra attack equal to the target's
		/// current cost. Both the target check and the field search must succeed, or nothing
		/// happens.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			// && short-circuits, so SearchUnitFields runs only after MagicTargetCheck passes, and
			// its result fills ResultFields, which is read below.
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true) && FieldManager.Inst.SearchUnitFields (aaData.targets [0], FieldManager.FieldPosition.SameColField, true)) {
				
				// The amount is cost, not attack: a target that costs 3 gives +3 attack to its
				// same-column partner.
				int atk = aaData.targets [0].CurCost;
				
				// Only the first search result gets the attack, even if more fields are found.
				FieldManager.Inst.ResultFields [0].CurUnitCard.IncreaseAtk (atk);
				EffectStorage.Inst.ShowBuff (true, FieldManager.Inst.ResultFields [0].CurUnitCard.CachedTransform.position);
				
				yield return new WaitForSeconds (0.3f);
			}
		}
	}




	//재회의 약속
	[BaseMagic (168)]
	public class ReunionPromises : Magic.BaseMagic {
		/// <summary>
		/// Stuns the target for values[0] turns, then for each occupied field on the caster's side
		/// adds values[1] health and a buff of the same length whose callback OnBuff_2 adjusts that
		/// health through VariableHp.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				// isRemovePlay is set only on this stun buff, not on the per-unit health buffs
				// below.
				BuffData buff = new BuffData (aaData.targets [0], true);
				buff.isRemovePlay = true;
				
				//재회 약속은 일회성 스턴임.
				OnBuff (buff);
				// OnBuff is called by hand just before AddBuff, so the stun is in place at once
				// instead of waiting for AddBuff to run its stored callback.
				aaData.targets [0].AddBuff (aaData.attacker.ThisData, aaData.attacker.ThisData.values [0], buff, OnBuff);
				
				yield return new WaitForSeconds (0.35f);
				
				// Each occupied field on the caster's side gets the health buff, including the
				// stunned target if it stands there; this loop makes no MagicTargetCheck.
				foreach (Field field in FieldManager.Inst.GetUseField(aaData.user)) {
					if (field.CurUnitCard != null) {
						field.CurUnitCard.IncreaseHp (aaData.attacker.ThisData.values [1]);

						EffectStorage.Inst.ShowBuff (true, field.CurUnitCard.CachedTransform.position);
						
						BuffData buff2 = new BuffData (field.CurUnitCard, true, aaData.attacker.ThisData.values);

						field.CurUnitCard.AddBuff (aaData.attacker.ThisData, aaData.attacker.ThisData.values [0], buff2, OnBuff_2);

						yield return new WaitForSeconds (0.3f);
					}
				}
			}
		}

		/// <summary>
		/// Passes isSwitch straight through, so a call with true stuns and a call with false lifts
		/// the stun.
		/// </summary>
		void OnBuff (BuffData data) {
			data.unit.SetStun (data.isSwitch);
		}
		
		
		
		/// <summary>
		/// Uses values[1], the same index as the IncreaseHp in Use, so the stored amount matches
		/// the immediate one.
		/// </summary>
		void OnBuff_2 (BuffData data) {
			data.unit.VariableHp (data.isSwitch, data.values [1]);
		}
	}




	//검은 카네이션 적일 때 선물 + 붉은장미 선물(다른 이펙트)
	[BaseMagic (169)]
	public class BlackAndRedGift : Magic.BaseMagic {
		/// <summary>
		/// Branches on FieldManager.IsForward: a forward target gains values[0] base health, any
		/// other target gains values[1] base attack and values[2] base health.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				
				//전방 후방에 따른 분기 처리
				if (FieldManager.IsForward (aaData.targets [0])) {
					// With values {3, 1, 2}, a forward unit gets +3 health, while a back unit gets
					// +1 attack and +2 health.
					aaData.targets [0].IncreaseBaseHp (aaData.attacker.ThisData.values [0]);
				} else {
					aaData.targets [0].IncreaseBaseAtk (aaData.attacker.ThisData.values [1]);
					aaData.targets [0].IncreaseBaseHp (aaData.attacker.ThisData.values [2]);
				}
				
				EffectStorage.Inst.ShowBuff (true, aaData.targets [0].CachedTransform.position);
				
				yield return new WaitForSeconds (0.3f);
			}
		}
	}






	//사소한 장난
	[BaseMagic (170)]
	public class SillyPrank : Magic.BaseMagic {
		/// <summary>
		/// Adds values[0] to the caster's ArcaneGrave evil stack by reading CurStackEvil and
		/// writing back the sum with SetCurEvil; no unit is involved and no check is made.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			//소소한 장난 마법진 추가
			FieldManager.Inst.GetArcaneGrave (aaData.user).SetCurEvil (FieldManager.Inst.GetArcaneGrave (aaData.user).CurStackEvil + aaData.attacker.ThisData.values [0]);
			// A single null yield ends the coroutine after one frame.
			yield return null;
		}
	}



	//빨간색 선물 
	[BaseMagic (171)]
	public class RedFalse : Magic.BaseMagic {
		/// <summary>
		/// Attaches a DamageIncrease ability whose payload is the card's entire values array,
		/// unlike the spells that wrap one value in a new array.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				// 턴이 종료시 해당 대상에게 데미지 적용
				aaData.targets [0].AddAbility (AbilityType.DamageIncrease, -1, -1, aaData.attacker.ThisData.values);
				yield return new WaitForSeconds (0.3f);
			}
		}
	}



	//에스더의 계략
	[BaseMagic (172)]
	public class TrickOfJungyeong : Magic.BaseMagic {
		/// <summary>
		/// Plays an effect on the target and gives it a Revive ability with values[0]. If a unit
		/// with sn 145 stands on the caster's side, the target also gains values[1] base attack and
		/// values[2] base health with a buff visual.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				
				//이펙트 시작부터 끝까지 해당 유닛에 붙어서 진행됨.
				//따라서 캐싱하지 않고 풀에 추가하여 재사용하도록 처리.
				
				string effectName = "EffTrickOfJungyeong";
				
				// The same effectName is used both to fetch the effect and, through
				// SetCompleteByPool, to return it when it completes.
				SimpleEffect effect = EffectStorage.Inst.GetEffect <SimpleEffect> (effectName);
				
				effect.cachedTransform.position = aaData.targets [0].CachedTransform.position;
				effect.SetCompleteByPool(effectName);
				effect.Play();
				
				//1 막대가 적군에게는 특수능력 1 부여 (어빌리티)
				aaData.targets [0].AddAbility (AbilityType.Revive, 0, aaData.attacker.ThisData.values [0]);
				
				// UnitFieldSnCheck is given aaData.user, so the bonus depends on the caster's
				// board, not the target's.
				if (FieldManager.Inst.UnitFieldSnCheck (aaData.user, 145)) {
					
					//145번 카드가 필드에 있으면 공격력N 상승 + 체력N 상승 (공격력 + 체력)
					
					aaData.targets [0].IncreaseBaseAtk (aaData.attacker.ThisData.values [1]);
					aaData.targets [0].IncreaseBaseHp (aaData.attacker.ThisData.values [2]);
					
					EffectStorage.Inst.ShowBuff (true, aaData.targets [0].CachedTransform.position);
				}
				
				// The 1.3 s wait runs whether or not the bonus was applied.
				yield return new WaitForSeconds (1.3f);
			}
		}
	}





	//늦어버린 상봉
	[BaseMagic (173)]
	public class BelatedReunion : Magic.BaseMagic {
		/// <summary>
		/// Deals values[0] damage to the target. If the target is dead afterwards, each occupied,
		/// living field on the caster's side gains values[1] attack, one unit at a time.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				ArcaneManager.Inst.ShowHitEffect (aaData.targets [0].CachedTransform);
				
				// DmgAndText is awaited, so isDead is read only after the damage has resolved.
				yield return Observable.FromCoroutine (() => GM.Inst.DmgAndText (aaData.attacker.ThisData.values [0], aaData.targets [0], null, aaData.attacker)).StartAsCoroutine (); 
				
				//대상이 데미지를 입고 사망시 
				
				if (aaData.targets [0].isDead) {
					foreach (Field field in FieldManager.Inst.GetUseField(aaData.user)) {
						// Units already marked dead in this same resolution are skipped.
						if (field.CurUnitCard != null && !field.CurUnitCard.isDead) {
							//자신의 필드에 존재하는 모든 카드에 공격력N 만큼 증가 시킴.(공격력)
							field.CurUnitCard.IncreaseAtk (aaData.attacker.ThisData.values [1]);
							EffectStorage.Inst.ShowBuff (true, field.CurUnitCard.CachedTransform.position);
							yield return new WaitForSeconds (0.3f);
						}
					}
				}
			}
			// This trailing null yield makes the method take one more frame, even when the target
			// check fails.
			yield return null;
		}
	}
	
	#region 단원 제외

	// 달검 
	[BaseMagic(188)]
	public class MoonSword : Magic.BaseMagic {
		
		/// <summary>
		/// Raises the target's cost by values[0], makes its base range short and gives it
		/// DoubleAttack with 2. If the target's sn is 174, each occupied opposing field is also
		/// stunned for values[1] turns.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			UnitCard target = aaData.targets[0];
			
			if (FieldManager.Inst.MagicTargetCheck(target, aaData.user, true)) {
				EffectStorage.Inst.ShowBuff(true, target.CachedTransform.position);
				
				//대상 카드를 Cost만큼 비용을 증가!
				target.IncreaseCost(aaData.attacker.ThisData.values[0]);
				//대상 카드를 근거리로 변환!
				target.RangeBaseChange(RangeType.Short);
				//대상 카드의 공격횟수를 2번으로 만든다	!
				target.AddAbility(AbilityType.DoubleAttack, 0, 2);
				
				// The 0.3 s pause separates the buff from the optional mass stun.
				yield return new WaitForSeconds(0.3f);
				
				// The sn test is on the target, not the caster, so only that one card brings the
				// mass stun.
				if (target.ThisData.sn == 174) {
					//상대 필드의 모든 유닛을 스턴시킴
					
					foreach (Field f in FieldManager.Inst.GetUseField(!aaData.user)) {
						if (f.CurUnitCard != null) {
							// The stun is set at once; the lambda given to AddBuff passes isSwitch
							// through, so a later call with false lifts it.
							f.CurUnitCard.SetStun(true);
							
							f.CurUnitCard.AddBuff(aaData.attacker.ThisData, aaData.attacker.ThisData.values[1], 
							                      new BuffData(f.CurUnitCard, true), (BuffData data) => {
								data.unit.SetStun(data.isSwitch);
							});
						}
					}
				}
			}
		}
	}

	// 우주 파괴 
	[BaseMagic (100)]
	public class DestructionOfTheUniverse : BaseMagic {
		/// <summary>
		/// Clears units from both boards behind a darkened screen. Each unit that FieldUnitCheck
		/// accepts is tweened to the centre and shrunk, added to UnitCardPool, marked dead, unbound
		/// and taken off its field. Each side's AddCostValue then grows by the number of units it
		/// lost. Finally the darkening is lifted and InitCardPool is called.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			// One count per removed unit on each side: three bottom units and one top unit add 3
			// and 1.
			int botAddCost = 0;
			int topAddCost = 0;

			//화이트 
			EffectStorage.Inst.EffectBlackSprite.DOFade (0.85f, 0.5f);
			// The 0.5 s wait matches the fade's own duration.
			yield return new WaitForSeconds (0.5f);

			//카드 이펙트를 불러옴.
			SimpleEffect effect = EffectStorage.Inst.GetEffect<SimpleEffect> ("DestructionOfTheUniverse");

			effect.cachedTransform.position = EffectStorage.Inst.CenterPostion;
			// This effect is destroyed on completion rather than pooled.
			effect.SetCompleteByDestroy ();
			effect.Play ();

			yield return new WaitForSeconds (1.5f);
			
			Vector3 pos = EffectStorage.Inst.CenterPostion;
			// The gather point is shifted 1.5 along z from the centre, while the effect itself
			// plays at the centre.
			pos.z = pos.z + 1.5f;

			//unit 카드를 모두 중앙에 클리어 시킴.
			for (int i = 0; i < FieldManager.Inst.BottomUnitField.Length; ++i) {
				// One index walks both arrays, so TopUnitField is read with the bottom array's
				// length.
				if (FieldManager.Inst.FieldUnitCheck (FieldManager.Inst.BottomUnitField [i], aaData.user)) {
					botAddCost += 1;
					FieldManager.Inst.BottomUnitField [i].CurUnitCard.CachedTransform.DOMove (pos, 0.8f);
					// The shrink is delayed 0.8 s, the same as the bottom move's length; top moves
					// take 0.3 s but use the same delay.
					FieldManager.Inst.BottomUnitField [i].CurUnitCard.CachedTransform.DOScale (Vector3.zero, 0.3f).SetDelay (0.8f);
					GM.Inst.UnitCardPool.Add (FieldManager.Inst.BottomUnitField [i].CurUnitCard);
					
					//토큰이 아닐경우에만 실제한다.
					if (!FieldManager.Inst.BottomUnitField[i].CurUnitCard.IsToken) {
						// Only non-token bottom units go back into BottomUnitDeck by sn; top units
						// are pooled without a deck entry.
						GM.Inst.BottomUnitDeck.Enqueue (FieldManager.Inst.BottomUnitField [i].CurUnitCard.ThisData.sn);
					}
					
					FieldManager.Inst.BottomUnitField [i].CurUnitCard.isDead = true;
					
					// CancelBind reads the unit's ThisField and ThisData.sn, so it must run before
					// CurUnitCard is cleared on the next line.
					FieldManager.Inst.CancelBind (FieldManager.Inst.BottomUnitField [i].CurUnitCard.ThisField, FieldManager.Inst.BottomUnitField [i].CurUnitCard.ThisData.sn);
					FieldManager.Inst.BottomUnitField [i].CurUnitCard = null;
				}
				
				if (FieldManager.Inst.FieldUnitCheck (FieldManager.Inst.TopUnitField [i], aaData.user)) {
					topAddCost += 1;
					FieldManager.Inst.TopUnitField [i].CurUnitCard.CachedTransform.DOMove (pos, 0.3f);
					FieldManager.Inst.TopUnitField [i].CurUnitCard.CachedTransform.DOScale (Vector3.zero, 0.3f).SetDelay (0.8f);
					GM.Inst.UnitCardPool.Add (FieldManager.Inst.TopUnitField [i].CurUnitCard);
					FieldManager.Inst.TopUnitField [i].CurUnitCard.isDead = true;
					
					FieldManager.Inst.CancelBind (FieldManager.Inst.TopUnitField [i].CurUnitCard.ThisField, FieldManager.Inst.TopUnitField [i].CurUnitCard.ThisData.sn);
					FieldManager.Inst.TopUnitField [i].CurUnitCard = null;
				}
			}
			
			// Totals are added once after the loop, not per unit.
			GM.Inst.BottomAddCostValue += botAddCost;
			GM.Inst.TopAddCostValue += topAddCost;
			
			// The 2.3 s wait is longer than the 0.8 s moves plus the 0.3 s shrinks, so every card
			// is gone before the screen comes back.
			yield return new WaitForSeconds (2.3f);

			//다시 화이트 
			EffectStorage.Inst.EffectBlackSprite.DOFade (0f, 0.5f);

			//전체 카드 데이터를 초기화
			GM.Inst.InitCardPool ();
		}
	}

	//가슴 찢는 헤어짐 
	[BaseMagic (101)]
	public class RememberFarewell : Magic.BaseMagic {
		/// <summary>
		/// Gives the target a Berserk effect and a TurnEnd trigger, Trigger_92, which raises base
		/// attack by values[0] and lowers base health by values[1] each time it runs. A buff entry
		/// with -1 as its duration carries BuffRememberFarewell, which removes the effect.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				// 광전사 이펙트
				EffectStorage.Inst.GetEffect<Berserker>("Berserker").Play (aaData.targets[0].CachedTransform.position);

				// Waits 0.5 s for the Berserker visual before the buff visual and the lasting
				// effect follow.
				yield return new WaitForSeconds (0.5f);

				// 부여 이펙트
				EffectStorage.Inst.ShowBuff(true, aaData.targets[0].CachedTransform.position);

				//마력에 이펙트를 참조시킴. & 마력이 이펙티브에 플레이해야할경우가 있기 때문
				SimpleEffect berserk = EffectStorage.Inst.GetEffect<SimpleEffect>("Berserk");
				// Parenting the effect to the unit at zero local position makes it follow the
				// unit.
				berserk.cachedTransform.SetParent(aaData.targets[0].CachedTransform);
				berserk.cachedTransform.localPosition = Vector3.zero;
				
				//버프 선언. 매번 수식 떄문에 재 할당해서는 안됨.
				BuffData bfs = new BuffData(aaData.targets[0]);
				
				//현재 유닛 카드에서 이펙트를 담게 만들고,
				aaData.targets[0].AddTriggerEffect("Berserk", berserk.cachedGameObject);
				// Set after AddTriggerEffect but before the buff entry is built, so the entry gets
				// a BuffData with isRemovePlay already true.
				bfs.isRemovePlay = true;

				
				//리스트에서 관리하지 않고 이벤트만 등록 되어진후 종료되므로 직접 추가
				aaData.targets[0].thisBuffList.Add(
					new UnitBuffData(
						aaData.attacker.ThisData,
						-1,
						bfs,
						BuffRememberFarewell)
				);

				// The trigger gets the whole values array, so Trigger_92 reads index 0 for attack
				// and index 1 for health.
				aaData.targets[0].Trigger.AddTrigger(
					new UnitTrigger.UnitTriggerData(
						UnitTrigger.UnitTriggerData.TriggerType.TurnEnd,
						Trigger_92,
						aaData.attacker.ThisData.values
					)
				);

				// Nothing here waits; the cast visual and the registration happen in the same
				// frames.
				yield return null;
			}
		}
		/// <summary>
		/// Only removes the Berserk visual; the stat changes come from the trigger, which this
		/// callback does not touch.
		/// </summary>
		void BuffRememberFarewell (BuffData bfs) {
			//이펙트만 한턴만 적용
			bfs.unit.DeleteTriggerEffect ("Berserk");
		}
		
		/// <summary>
		/// Attack rises before health falls, with 0.3 s between them: with values {2, 1}, a 3/4
		/// unit becomes 5/3 at one turn end.
		/// </summary>
		IEnumerator Trigger_92 (UnitCard self, UnitTrigger.UnitTriggerData data) {
			
			//해당 카드 공격력 증가
			EffectStorage.Inst.ShowBuff (true, self.CachedTransform.position);
			self.IncreaseBaseAtk (data.Values [0]);
			
			yield return new WaitForSeconds (0.3f);
			
			EffectStorage.Inst.ShowBuff (false, self.CachedTransform.position);
			self.DecreaseBaseHp (data.Values [1]);

			yield return null;
		}
	}

	//도서관지기의 수비대 
	[BaseMagic (102)]
	public class LibrariansClasses : Magic.BaseMagic {
		/// <summary>
		/// For each own unit that passes MagicTargetCheck, lowers attack by values[0], raises
		/// health by values[1], and registers a one-turn buff whose callback makes the same two
		/// changes with false as the second argument.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {

			Field[] userField = FieldManager.Inst.GetUseField(aaData.user);
			for (int i = 0; i < userField.Length; ++i) {
				// MagicTargetCheck is the only test before CurUnitCard is used here, as in the
				// other loops of this file.
				if (FieldManager.Inst.MagicTargetCheck (userField[i].CurUnitCard, aaData.user, true)) {
					EffectStorage.Inst.ShowBuff (false, userField[i].CurUnitCard.CachedTransform.position);

					// The immediate calls pass true and BuffLibrariansClasses passes false; the
					// amounts are the same, only the flag differs.
					userField[i].CurUnitCard.DecreaseAtk (aaData.attacker.ThisData.values [0], true);

					EffectStorage.Inst.ShowBuff (true, userField[i].CurUnitCard.CachedTransform.position);
					userField[i].CurUnitCard.IncreaseHp (aaData.attacker.ThisData.values [1], true);
					
					userField[i].CurUnitCard.AddBuff (
						aaData.attacker.ThisData,
						1,
						new BuffData (userField [i].CurUnitCard, aaData.attacker.ThisData.values),
						BuffLibrariansClasses
						);
					
					// One 0.3 s pause per buffed unit.
					yield return new WaitForSeconds (0.3f);
				}
			}
		}

		/// <summary>
		/// Reads values[0] and values[1] from the full array stored in BuffData, the same amounts
		/// Use applies.
		/// </summary>
		void BuffLibrariansClasses (BuffData bfs) {
			//도서관지기의 수비대 마법이 나가도 버프가 유지되는 버프 로직
			bfs.unit.DecreaseAtk (bfs.values[0], false);
			bfs.unit.IncreaseHp (bfs.values[1], false);
		}
	}

	//원소 소환 : 불	
	[BaseMagic (103)]
	public class ElementalSummonFire : Magic.BaseMagic {
		/// <summary>
		/// Plays a fire effect from the caster's magic start position toward the target, waits 1.6
		/// s, and then deals values[0] damage. The wait and the damage happen even when no effect
		/// was found.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				
				//이펙트
				var eff = EffectStorage.Inst.GetEffect<EffSummonFire>(aaData.attacker.ThisData.epi, "SummonFire");
				
				// The effect lookup may yield null; only the visual is skipped then.
				if(eff != null){
					eff.cachedTransform.position = EffectStorage.Inst.GetMagicStartPos(aaData.user);
					
					//사용한 이펙트는 기본적으로 카드선택창을 제거함. 따라서 카드 위치를 조정 시킨다.
					eff.SetCompleteByDestroy();
					eff.Play (aaData.targets [0].CachedTransform);
				}
				
				// This wait lies outside the null check, so the damage is delayed even without the
				// visual.
				yield return new WaitForSeconds (1.6f);

				yield return Observable.FromCoroutine
					(() => GM.Inst.DmgAndText (aaData.attacker.ThisData.values [0], aaData.targets[0], null, aaData.attacker)).StartAsCoroutine ();
			}
		}
	}

	//원소 소환 : 얼음 
	[BaseMagic (104)]
	public class ElementalSummonIce : Magic.BaseMagic {
		/// <summary>
		/// Deals values[0] damage, then stuns the target for values[1] turns.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				//이펙트
				EffSummonIce eff = EffectStorage.Inst.GetEffect<EffSummonIce>(EpisodeType.SOU_EP0, "SummonIce");
				
				// The 1.55 s wait sits inside the null check, so without an effect the damage
				// comes at once.
				if(eff != null){
					eff.cachedTransform.position = EffectStorage.Inst.GetMagicStartPos(aaData.user);
					
					//사용한 이펙트는 기본적으로 카드선택창을 제거함. 따라서 카드 위치를 조정 시킨다.
					eff.Play(aaData.targets [0].CachedTransform);
					
					yield return new WaitForSeconds (1.55f);
				}

				yield return Observable.FromCoroutine
					(() => GM.Inst.DmgAndText (aaData.attacker.ThisData.values [0], aaData.targets[0], null, aaData.attacker)).StartAsCoroutine ();
				
				//추가로 스턴을 걸어준다!
				BuffData bfs = new BuffData (aaData.targets [0], true);
				bfs.isRemovePlay = true;
				// The stun callback runs once here with isSwitch true; the entry is then added to
				// thisBuffList directly rather than through AddBuff.
				BuffSummonIce_Stun(bfs);
				aaData.targets [0].thisBuffList.Add (new UnitBuffData (aaData.attacker.ThisData, aaData.attacker.ThisData.values [1], bfs, BuffSummonIce_Stun));
			}
		}
		
		void BuffSummonIce_Stun (BuffData bfs) {
			bfs.unit.SetStun (bfs.isSwitch);
		}
	}

	//무기 소환 : 검	 
	[BaseMagic (105)]
	public class WeaponSummonSword : Magic.BaseMagic {
		/// <summary>
		/// Plays the short range effect, waits 0.6 s, sets the target's base range to short and
		/// shows a buff, then after 0.7 s adds values[0] base attack.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {

				SimpleEffect eff = EffectStorage.Inst.GetEffect<SimpleEffect>("Magic/Public/RangeShort");
				
				if(eff != null){
					eff.cachedTransform.position = aaData.targets[0].CachedTransform.position;
					eff.SetCompleteByDestroy();
					eff.Play();
				}

				yield return new WaitForSeconds (0.6f);			

				// RangeBaseChange is used here, as in the other summons that set a range;
				// BreakoutOfTheWild and LossBefore use RangeChange instead.
				aaData.targets [0].RangeBaseChange(RangeType.Short); 
				
				EffectStorage.Inst.ShowBuff (true, aaData.targets [0].CachedTransform.position);
				
				yield return new WaitForSeconds (0.7f);
				
				aaData.targets [0].IncreaseBaseAtk (aaData.attacker.ThisData.values [0]);
			}
			yield return null;
		}
	}



	//소환 실패 
	[BaseMagic (106)]
	public class SummonFail : Magic.BaseMagic {

		/// <summary>
		/// Counters the newest chained action. An animation plays at the centre while the countered
		/// card is pulled to the centre, grown, shrunk and sent off. The side opposite the caster
		/// is refunded half the card's cost, rounded up. The card and the animation are destroyed,
		/// and a battle log entry is written.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			//대상자가 없을 경우
			if (ArcaneManager.Inst.ChainCardList.Count == 0) {
				// Leaves before any effect is fetched, so nothing is taken from storage when there
				// is nothing to counter.
				yield break;
			}
			
			//선정된 대상자
			ArcaneActionSet targetData = ArcaneManager.Inst.ChainCardList.Pop ();
			
			Animator anim = EffectStorage.Inst.GetEffect<Animator> ("SummonFail");

			//소환 실패가 적용될 경우 180도 전환 해줌.
			if (!aaData.user) {
				// The animation is turned 180 degrees when the top side casts and left unrotated
				// for the bottom side.
				anim.transform.localRotation = Quaternion.Euler (0, 0, 180);
			} else {
				anim.transform.localRotation = Quaternion.Euler (0, 0, 0);
			}
			
			anim.transform.position = EffectStorage.Inst.CenterPostion;

			//이펙트에서 시각을 조정
			yield return new WaitForSeconds (1.27f);
			
			//체인을 사용한 카드는 죽인다! 소환실패를 중앙으로 끌어 모으고 스케일을 키운다 줄인다 사라진다 !
			
			Vector3 pos = EffectStorage.Inst.CenterPostion;
			// The card is brought 1.25 along z from the centre, so it sits at a different depth
			// from the animation placed at the centre.
			pos.z = pos.z - 1.25f;

			targetData.attacker.CachedTransform.DOMove (pos, 0.27f);
			yield return new WaitForSeconds (0.27f);
			
			// The scale first grows to 1.5 over 0.15 s and then shrinks to 0.4 over 0.5 s; each
			// tween is waited out before the next.
			targetData.attacker.CachedTransform.DOScale (new Vector3 (1.5f, 1.5f, 1f), 0.15f);
			yield return new WaitForSeconds (0.15f);
			
			targetData.attacker.CachedTransform.DOScale (new Vector3 (0.4f, 0.4f, 1f), 0.5f);
			yield return new WaitForSeconds (0.5f);
			
			// The move is relative: +6 on y when the countered action's user is false, -6 when it
			// is true.
			targetData.attacker.CachedTransform.DOMoveY (!targetData.user ? 6 : -6, 0.3f).SetRelative ();
			
			//Ai 인 경우에는 유닛의 카드를 가져와서 컨트롤 한다.
			if (!aaData.user) {
				// When the top side casts, the countered card's sn is added to the hand managed by
				// MagicHandController and Execute is called.
				GM.Inst.MagicHandController.AddSnCard (targetData.attacker.ThisData.sn);
				GM.Inst.MagicHandController.Execute ();
			}

			//소환실패로 인해 필살기 게이지 시전 카드 소모량의 절반을 깍음
			UIUserInfo.Inst.AddCurCost (!aaData.user, Mathf.CeilToInt (targetData.attacker.CurCost / 2f));
	
			// The refund above goes to !aaData.user and is Mathf.CeilToInt of half the countered
			// card's CurCost: cost 5 refunds 3, cost 4 refunds 2.
			yield return new WaitForSeconds (0.3f);
			
			// The card and the animation are destroyed here; the log line after them reads only
			// the cards' names.
			GameObject.Destroy (targetData.attacker.gameObject);
			GameObject.Destroy (anim.gameObject);

			//로그에 자동 실행 시킴. : 각 유저, 표기될 카드명, 시전 카드명
			BattleLog.AddBattleLog (aaData.user, targetData.attacker.ThisData.name, aaData.attacker.ThisData.name, BattleLog.LogType.USE_MAGIC_AND_INVALIDITY);
		}
	}



	//숲 속의 재생 
	[BaseMagic (107)]
	public class ReproductionSomewhereInTheWoods : Magic.BaseMagic {
		/// <summary>
		/// Raises the target's health by values[0], with a one-turn buff repeating it, and then
		/// raises the caster's life by values[1]. The life gain happens even when the target check
		/// fails.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			//대상이 되지 못할 경우 
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				
				EffectStorage.Inst.ShowBuff (true, aaData.targets [0].CachedTransform.position);
				
				// The immediate change passes true and BuffInTheWoods passes false, the same
				// pairing as in the other stat buffs here.
				aaData.targets [0].IncreaseHp (aaData.attacker.ThisData.values [0], true);
				
				//버프 액션 수행
				//유닛 버프 리스트에 추가 ( 대상자의 체력이 증가 된다 )
				aaData.targets [0].AddBuff (aaData.attacker.ThisData, 1, new BuffData (aaData.targets [0], aaData.attacker.ThisData.values), BuffInTheWoods);
				
				yield return new WaitForSeconds (0.3f);
			}
			
			// Bottom info for a bottom-side caster and top info otherwise, both with the same
			// values[1].
			if (aaData.user) {
				//해당 유저의 생명력을 증가시킴. 
				UIUserInfo.Inst.BottomInfo.IncreaseLife (aaData.attacker.ThisData.values [1]);
			} else {
				UIUserInfo.Inst.TopInfo.IncreaseLife (aaData.attacker.ThisData.values [1]);
			}
			yield return null;
		}

		/// <summary>
		/// Reads values[0] from the stored array, the same amount Use added.
		/// </summary>
		void BuffInTheWoods (BuffData bfs) {
			//숲 속의 재생이 나가도 버프가 유지되는 버프 로직 
			bfs.unit.IncreaseHp (bfs.values [0], false);
		}
	}



	//재생 학살 
	[BaseMagic (108)]
	public class ReproductionSlaughter : Magic.BaseMagic {
		/// <summary>
		/// Banishes the target and gives its current health to units on both boards that
		/// FieldUnitCheck accepts. Each of them also gets a one-turn buff that applies that amount
		/// again.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				
				// Health is captured before banishment, and Banned()'s return value sets the wait
				// below: with CurHp 6, each accepted unit gets +6.
				int hp = aaData.targets [0].BasicStats.CurHp;

				//대상 카드를 추방시킴.
				yield return new WaitForSeconds (aaData.targets [0].Banned ());
				
				//아래쪽 유닛 필드를 모두 검색한다. 
				for (int i = 0; i < FieldManager.Inst.BottomUnitField.Length; ++i) {

					//필드에 대한 체력 증진 조건
					if (FieldManager.Inst.FieldUnitCheck (FieldManager.Inst.BottomUnitField [i], aaData.user)) {
						
						// The bottom fields are scanned first and the top fields after a 0.4 s
						// pause; the one captured hp value is used for both.
						EffectStorage.Inst.ShowBuff (true, FieldManager.Inst.BottomUnitField [i].CurUnitCard.CachedTransform.position);
						
						// The same captured hp goes into a new one-element array for each unit's
						// buff.
						FieldManager.Inst.BottomUnitField [i].CurUnitCard.IncreaseHp (hp, true);
						
						FieldManager.Inst.BottomUnitField [i].CurUnitCard.AddBuff (
							aaData.attacker.ThisData,
							1,
							new BuffData (FieldManager.Inst.BottomUnitField [i].CurUnitCard, new int[]{ hp }),
							BuffSlaughter
							);
					}
				}

				// A 0.4 s pause between the bottom and top passes.
				yield return new WaitForSeconds (0.4f);

				//위쪽 유닛 필드를 모두 검색한다. 
				for (int i = 0; i < FieldManager.Inst.TopUnitField.Length; ++i) {

					if (FieldManager.Inst.FieldUnitCheck (FieldManager.Inst.TopUnitField [i], aaData.user)) {

						EffectStorage.Inst.ShowBuff (true, FieldManager.Inst.TopUnitField [i].CurUnitCard.CachedTransform.position);

						FieldManager.Inst.TopUnitField [i].CurUnitCard.IncreaseHp (hp, true);
						
						FieldManager.Inst.TopUnitField [i].CurUnitCard.AddBuff (aaData.attacker.ThisData,
						                                                        1, 
						                                                        new BuffData (FieldManager.Inst.TopUnitField [i].CurUnitCard, new int[]{ hp }), 
						                                                        BuffSlaughter
						                                                        );
					}
				}

				// A last 0.4 s pause after the top pass.
				yield return new WaitForSeconds (0.4f);
			}
		}

		/// <summary>
		/// Reads the captured hp from index 0 of the one-element array built in Use.
		/// </summary>
		void BuffSlaughter (BuffData bfs) {
			//재생 학살이 나가도 버프가 유지되는 버프 로직 
			bfs.unit.IncreaseHp (bfs.values [0], false);
		}
	}



	//재생 도망수단 
	[BaseMagic (109)]
	public class ReproductionTheInstrumentOfEscape : Magic.BaseMagic {
		/// <summary>
		/// Returns the target to a deck. It is tweened toward a dead card spot, unbound and taken
		/// off its field. When the caster is the bottom side, a non-token card's sn is put at the
		/// front of BottomUnitDeck and a token is killed instead. The card object is then
		/// destroyed.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				//데드 카드로 유닛을 이동시킴 (하단방 기준이므로 주의)
				aaData.targets [0].CachedTransform.DOMove (!aaData.user ? GM.Inst.TopDeadCardTransform.position : GM.Inst.BottomDeadCardTransform.position, 0.5f);
			
				//유닛을 비활성화 시킴
				FieldManager.Inst.CancelBind (aaData.targets [0].ThisField, aaData.targets [0].ThisData.sn);
				
				// CurField is cleared after CancelBind, which still needs ThisField and the sn.
				aaData.targets [0].CurField.CurUnitCard = null;

				// sn is saved before the card is cleared and destroyed, because the deck rebuild
				// below needs it.
				int sn = aaData.targets[0].ThisData.sn;
				Debug.Log (DataManager.Inst.GetCardData(sn).range);

				// For a top-side caster nothing is added to any deck; the card is only destroyed.
				if (aaData.user) {
					if (!aaData.targets[0].IsToken) {
						// An empty deck simply takes the sn; otherwise the deck is rebuilt.
						if (GM.Inst.BottomUnitDeck.Count > 0) {
							
							// A Queue cannot insert at its head, so the deck is rebuilt as sn
							// followed by the old contents: with deck [4, 9] and sn 7 the result
							// is [7, 4, 9], and 7 is dequeued next.
							List<int> tempList = new List<int> ();
							
							tempList.Add (sn);
							
							tempList.AddRange (GM.Inst.BottomUnitDeck.ToArray ());

							GM.Inst.BottomUnitDeck.Clear ();
							
							GM.Inst.BottomUnitDeck = new Queue<int> (tempList);
						} else {
							GM.Inst.BottomUnitDeck.Enqueue (sn);
						}
					}

					//토큰일 경우에는 핸드에 추가하지 않고 죽인다.
					else {
						yield return ArcaneManager.Inst.StartCoroutine (aaData.targets [0].Death ());
					}
				}
				
				yield return null;
				// Destroy runs one frame after the null yield above.
				GameObject.Destroy (aaData.targets [0].gameObject);
			}
		}
	}


	//급진파 + 테러범 : 119
	[BaseMagic (119)]
	public class Revolution : Magic.BaseMagic {
		
		/// <summary>
		/// If the field mirroring the target on the other side is empty, moves the target there
		/// behind a smoke effect. It then deals the target's current attack to each other unit on
		/// that side that FieldUnitCheck accepts.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			// GetUseField is given the negation of the target's ThisField, so the destination side
			// is opposite the target, whichever side casts.
			Field[] otherField = FieldManager.Inst.GetUseField (!aaData.targets [0].ThisField);
			
			//실제 타겟의 같은 필드로 이동 적용
			int targetFieldIndex = FieldManager.Inst.GetMirrorFieldIndex (aaData.targets [0].ThisIndex);
			
			//비어있는 필드인 경우
			if (otherField [targetFieldIndex].CurUnitCard == null) {				
				//카드를 확대시키고
				aaData.targets [0].CachedTransform.DOScale (new Vector3 (1.2f, 1.2f, 1f), 0.3f);
				
				//연기를 사용한다.
				Transform smoke = EffectStorage.Inst.GetEffect<Transform> ("Smoke");
				
				smoke.gameObject.SetActive (true);
				
				Vector3 pos = aaData.targets [0].CachedTransform.position;
				// Both smoke positions use z 2, a fixed depth, rather than the card's own z.
				pos.z = 2;
				
				smoke.position = pos;
				
				pos = otherField [targetFieldIndex].thisTransform.position;
				pos.z = 2;
				
				yield return new WaitForSeconds (0.5f);
				// The smoke starts moving after 0.5 s, while the hijack below runs.
				smoke.DOMove (pos, 0.3f);	//스모크를 타겟의 다른쪽으로 이동시키고
				
				//유져 카드를 탈취시킨다
				yield return Observable.FromCoroutine
					(() => FieldManager.Inst.UnitHiJacking (aaData.targets [0], otherField [targetFieldIndex])).StartAsCoroutine ();	

				yield return new WaitForSeconds (0.3f);
				aaData.targets [0].CachedTransform.DOScale (Vector3.one, 0.3f);
				
				yield return new WaitForSeconds (0.3f);
				// The smoke is deactivated first and then returned to the Smoke pool.
				smoke.gameObject.SetActive (false);
				
				//통합이펙트에서 관리되는 연기 이펙트 (잔상의 연기 처리)
				EffectStorage.Inst.SetEffectPool ("Smoke", smoke.gameObject);
				
				// The Treason animator is shown over the target panel picked below.
				tk2dSpriteAnimator eff = EffectStorage.Inst.GetEffect<tk2dSpriteAnimator> ("Treason");

				TargetPanelData tpdata = new TargetPanelData();
				// The panel is in the caster's sector: Top when the top side casts, Bottom
				// otherwise.
				tpdata.Sector = !aaData.user ? SectorType.Top : SectorType.Bottom;
				tpdata.TargetType = CardTypes.TargetType.Field;

				eff.cachedTransform.position = GM.Inst.Targeting.GetTargetPanel(tpdata).ThisTransform.position;

				eff.SetAniActive (true);
				// On completion the animator switches itself off and goes back to the Treason
				// pool, so nothing later in this method releases it.
				eff.AnimationCompleted = (t1, t2) => {
					t1.SetAniActive(false);
					EffectStorage.Inst.SetEffectPool("Treason", t1.cachedGameObject);
				};

				// Attack is read after the hijack, so any change the move made is included.
				int dmg = aaData.targets [0].BasicStats.CurAtk;
				
				//타겟 이외의 모든 유닛카드에 직접 데미지로 가함
				for (int i = 0; i < otherField.Length; ++i) {
					// The moved unit is skipped by index, since after the move it stands at
					// targetFieldIndex on this side.
					if (FieldManager.Inst.FieldUnitCheck (otherField [i], aaData.user) && i != targetFieldIndex) {
						yield return Observable.FromCoroutine (() => GM.Inst.DmgAndText (dmg, otherField [i].CurUnitCard, null, aaData.attacker)).StartAsCoroutine ();
					}
				}				
			}
			yield return null;
		}
	}


	//붉은 달	
	[BaseMagic (121)]
	public class RedMoon : Magic.BaseMagic {
		/// <summary>
		/// Deals the target its own current attack as damage, then lowers the caster side's
		/// AddCostValue by values[0]. The damage coroutine is started with Subscribe and not
		/// awaited, so the sound and the value change follow after 0.15 s either way.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			// Count is tested first, so an empty target list skips everything.
			if (aaData.targets.Count > 0 && FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				SimpleEffect eff = EffectStorage.Inst.GetEffect<SimpleEffect> (EpisodeType.SOU_EP0, "RedMoon");
				
				if (eff != null) {
					eff.cachedTransform.position = aaData.targets [0].CachedTransform.position;
					
					//비주얼을 앞쪽으로 올림.
					//수치만큼 비주얼이 클리핑 되어지기 때문에 반드시 필요
					eff.cachedTransform.Translate (0, 0, -1);
					
					eff.SetCompleteByDestroy ();
					eff.Play ();
					
					yield return new WaitForSeconds (0.4f);
				}

				// Subscribe starts DmgAndText and carries on at once; only the 0.15 s wait below
				// separates it from the mana step.
				Observable.FromCoroutine(
					() =>
					{
						return GM.Inst.DmgAndText
							(
								aaData.targets [0].BasicStats.CurAtk, 
								aaData.targets [0],
								null,
								aaData.attacker
							);
					}
				).Subscribe();


				yield return new WaitForSeconds (0.15f);
				
				SoundManager.Inst.PlayEff("Heal");
				EffectStorage.Inst.GetEffect<InfoBurst>("InfoBurst").Play(InfoBurst.Type.Mp, EffectStorage.Inst.GetMpPosition(aaData.user));

				// values[0] is subtracted: with BottomAddCostValue 3 and values[0] 2, it becomes
				// 1.
				if (aaData.user) {
					//코스트 성장 높은값으로 차감시키기 위해 마나*증식 폰 계수 차감
					GM.Inst.BottomAddCostValue -= aaData.attacker.ThisData.values [0];
				} else {
					GM.Inst.TopAddCostValue -= aaData.attacker.ThisData.values [0];
				}
			}
			yield return null;
		}
	}



	//궁수 소환 
	[BaseMagic (125)]
	public class SummonArrow : Magic.BaseMagic {
		/// <summary>
		/// Plays the long range effect, waits 0.3 s, sets the target's base range to long, adds
		/// values[0] base attack and shows a buff.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				SimpleEffect eff = EffectStorage.Inst.GetEffect <SimpleEffect> ("Magic/Public/RangeLong");
				
				if (eff != null) {
					eff.cachedTransform.position = aaData.targets [0].CachedTransform.position;
					eff.SetCompleteByDestroy ();
					eff.Play ();
				}

				yield return new WaitForSeconds (0.3f);
				
				aaData.targets [0].RangeBaseChange(RangeType.Long);
				
				aaData.targets [0].IncreaseBaseAtk (aaData.attacker.ThisData.values [0]);
				EffectStorage.Inst.ShowBuff (true, aaData.targets [0].CachedTransform.position);
				yield return new WaitForSeconds (0.3f);
			}
		}
	}



	//기사 소환 
	[BaseMagic (126)]
	public class SummonArmor : Magic.BaseMagic {
		/// <summary>
		/// Works like SummonArrow but with short range, a 0.6 s wait, and values[0] going to base
		/// health.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {				
				SimpleEffect eff = EffectStorage.Inst.GetEffect <SimpleEffect> ("Magic/Public/RangeShort");
				
				if (eff != null) {
					eff.cachedTransform.position = aaData.targets [0].CachedTransform.position;
					eff.SetCompleteByDestroy ();
					eff.Play ();
				}

				yield return new WaitForSeconds (0.6f);
				
				aaData.targets [0].RangeBaseChange(RangeType.Short);
				
				aaData.targets [0].IncreaseBaseHp (aaData.attacker.ThisData.values [0]);
				
				EffectStorage.Inst.ShowBuff (true, aaData.targets [0].CachedTransform.position);
				yield return new WaitForSeconds (0.3f);
			}
			
			yield return null;
		}
	}


	//방패 소환 
	[BaseMagic (127)]
	public class SummonShield : Magic.BaseMagic {
		
		/// <summary>
		/// Adds a Guard ability with 0 and values[0] as its numbers and waits 0.5 s; no buff visual
		/// is shown.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				
				aaData.targets [0].AddAbility (AbilityType.Guard, 0, aaData.attacker.ThisData.values [0]);
				yield return new WaitForSeconds (0.5f);
			}
		}
	}

	//창 소환 
	[BaseMagic (128)]
	public class SummonSpear : Magic.BaseMagic {
		
		/// <summary>
		/// Adds a Charge ability with both numbers 0 and shows a buff visual.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {

				aaData.targets [0].AddAbility (AbilityType.Charge, 0, 0);
				EffectStorage.Inst.ShowBuff (true, aaData.targets [0].CachedTransform.position);
				
				yield return new WaitForSeconds (0.3f);
			}
			yield return null;
		}
	}




	//번개 소환 
	[BaseMagic (130)]
	public class SummonLightning : Magic.BaseMagic {
		/// <summary>
		/// Plays a spark on the target, deals values[0] damage, waits 0.5 s, then attaches
		/// DamageIncrease with values[1] as its first number and values[2] as its payload.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				SimpleEffect spark = EffectStorage.Inst.GetEffect<SimpleEffect>(aaData.attacker.ThisData.epi, "Spark");
				spark.cachedTransform.position = aaData.targets[0].CachedTransform.position;

				spark.SetCompleteByDestroy();
				spark.Play();
				
				yield return Observable.FromCoroutine (() => GM.Inst.DmgAndText (aaData.attacker.ThisData.values [0], aaData.targets [0], null, aaData.attacker)).StartAsCoroutine ();
				yield return new WaitForSeconds (0.5f);
				
				EffectStorage.Inst.ShowBuff (false, aaData.targets [0].CachedTransform.position);
				
				// Here the first AddAbility number comes from the card data, not a fixed 1 or -1
				// as in the spells above.
				aaData.targets [0].AddAbility (AbilityType.DamageIncrease, aaData.attacker.ThisData.values[1], -1, new int[]{ aaData.attacker.ThisData.values [2] });
				
				yield return new WaitForSeconds (0.3f);
			}
		}
	}




	//바람 소환
	[BaseMagic (131)]
	public class SummonWind : Magic.BaseMagic {
		/// <summary>
		/// Drops targets that fail MagicTargetCheck, plays one wind effect down the column of the
		/// first remaining target, then deals values[0] damage to each remaining target in order.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			
			// Walking backward lets RemoveAt run without skipping the element that slides into the
			// freed slot.
			for (int i = aaData.targets.Count - 1; i >= 0; --i) {
				
				if (!FieldManager.Inst.MagicTargetCheck (aaData.targets[i], aaData.user, true)) {
					// This edits aaData.targets itself, so anything that reads the list after Use
					// sees only the units kept.
					aaData.targets.RemoveAt(i);
				}
			}
			
			if (aaData.targets.Count > 0) {
				
				EffSummonWind eff = EffectStorage.Inst.GetEffect<EffSummonWind> (EpisodeType.SOU_EP0, "SummonWind");
				
				if (eff != null) {	
					Vector3 startPos = aaData.targets [0].CachedTransform.position;
					// y 5.78 and z 0 are fixed; only x comes from the first target.
					startPos.y = 5.78f;
					startPos.z = 0f;
					
					eff.cachedTransform.position = startPos;
					
					Vector3 destPos = startPos;
					// The end y is -1.3 when the top side casts and 11.3 when the bottom side
					// does.
					destPos.y = !aaData.user ? -1.3f : 11.3f;
					
					eff.SetCompleteByDestroy ();
					eff.Play (destPos);
					
					// WaitDuration plus 0.2 s lets the wind pass before any damage is dealt.
					yield return new WaitForSeconds(eff.WaitDuration + 0.2f);
				}
				
				// Each call is awaited, so the lambda reads targets[i] within the same iteration.
				for (int i = 0; i < aaData.targets.Count; ++i)
					yield return Observable.FromCoroutine (() => GM.Inst.DmgAndText (aaData.attacker.ThisData.values [0], aaData.targets [i], null, aaData.attacker)).StartAsCoroutine ();
			}
		}
	}

	//배신 
	[BaseMagic (98)]
	public class Treason : BaseMagic {
        /// <summary>
        /// After a cutscene, deals the target's current attack to units on the opposing side. The
        /// unit at the target's index is spared, unless a unit with sn 89 stands on the caster's
        /// side.
        /// </summary>
        public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				
				// isSirk becomes true at the first own field holding sn 89, and the loop stops
				// there.
				bool isSirk = false;
				
				Field[] userField = FieldManager.Inst.GetUseField(aaData.user);
				for (int i = 0; i < userField.Length; i ++) {
					if (userField[i].CurUnitCard != null && userField[i].CurUnitCard.ThisData.sn == 89) {
						isSirk = true;
						break;
					}
				}
				
				SimpleEffect cutScene = EffectStorage.Inst.GetEffect<SimpleEffect> ("CutSceneTreason");
				Vector3 cutPos = EffectStorage.Inst.CenterPostion;
				// The cutscene sits 1.3 below the centre.
				cutPos.y -= 1.3f;
				cutScene.cachedTransform.position = cutPos;
				cutScene.SetCompleteByDestroy();
				cutScene.Play();
				// The wait uses the cutscene's own Duration.
				yield return new WaitForSeconds(cutScene.Duration);
				
				tk2dSpriteAnimator eff = EffectStorage.Inst.GetEffect<tk2dSpriteAnimator> ("Treason");

				TargetPanelData tpdata = new TargetPanelData();
				// As in Revolution, the panel is in the caster's sector.
				tpdata.Sector = !aaData.user ? SectorType.Top : SectorType.Bottom;
				tpdata.TargetType = CardTypes.TargetType.Field;

				eff.cachedTransform.position = GM.Inst.Targeting.GetTargetPanel(tpdata).ThisTransform.position;

				eff.SetAniActive (true);
				// The animator pools itself on completion, as in Revolution.
				eff.AnimationCompleted = (t1, t2) => {
					t1.SetAniActive(false);
					EffectStorage.Inst.SetEffectPool("Treason", t1.cachedGameObject);
				};

				// The target's attack is read once: with CurAtk 4, each hit deals 4.
				int dmg = aaData.targets [0].BasicStats.CurAtk;
				
				// GetUseField(!aaData.user) is the opposing side, whichever side the target is on.
				Field[] otherField = FieldManager.Inst.GetUseField(!aaData.user);
				for (int i = 0; i < otherField.Length; ++i) {
					if (FieldManager.Inst.MagicTargetCheck (otherField [i].CurUnitCard, aaData.user, true)) {
						// The target's ThisIndex is compared with the opposing array's index, so
						// the spared slot is the one with the target's index.
						if (!isSirk && i == aaData.targets [0].ThisIndex) {
							continue;
						}
						yield return Observable.FromCoroutine (() => GM.Inst.DmgAndText (dmg, otherField [i].CurUnitCard, null, aaData.attacker)).StartAsCoroutine ();
					}
				}
			}
		}
	}

	
	//부하 파견
	[BaseMagic (99)]
	public class DispatchToBuy : BaseMagic {
		/// <summary>
		/// Own units from episode SOU_EP0 gain values[0] attack and values[1] health. Opposing
		/// units that pass MagicTargetCheck lose values[2] attack and values[3] health. Each
		/// affected unit gets a one-turn buff that applies its change again.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			Field[] userField = FieldManager.Inst.GetUseField(aaData.user);
			Field[] otherField = FieldManager.Inst.GetUseField(!aaData.user);

			//자신의 필드를 스캔해서 소속이 같은 에피차량인 경우에만 적용 
			for (int i = 0; i < userField.Length; ++i) {
				
				//유닛카드가 널이 아니고 자신의 카드가 적용 되어진 에피차량으로 적용/
				if (userField [i].CurUnitCard != null && userField [i].CurUnitCard.ThisData.epi == EpisodeType.SOU_EP0) {
					
					// Own units are filtered by episode with a null test, not with
					// MagicTargetCheck.
					EffectStorage.Inst.ShowBuff (true, userField [i].CurUnitCard.CachedTransform.position);
					
					userField[i].CurUnitCard.IncreaseAtk (aaData.attacker.ThisData.values [0], true);
					userField[i].CurUnitCard.IncreaseHp (aaData.attacker.ThisData.values [1], true);
					
					userField[i].CurUnitCard.AddBuff (
						aaData.attacker.ThisData, 
						1, 
						new BuffData (userField [i].CurUnitCard, aaData.attacker.ThisData.values),
						BuffDispatchToBuy_User
						);
				}
			}
			
			// One 0.3 s pause separates the two passes, rather than one per unit.
			yield return new WaitForSeconds (0.3f);

			//모든 상대 필드유닛카드에 대하여 데미지/체력감소
			for (int i = 0; i < otherField.Length; ++i) {
				if (FieldManager.Inst.MagicTargetCheck (otherField[i].CurUnitCard, aaData.user, true)) {
					EffectStorage.Inst.ShowBuff (false, otherField[i].CurUnitCard.CachedTransform.position);
					
					otherField[i].CurUnitCard.DecreaseAtk (aaData.attacker.ThisData.values [2], true);
					otherField[i].CurUnitCard.DecreaseHp (aaData.attacker.ThisData.values [3], true);

					otherField[i].CurUnitCard.AddBuff (
						aaData.attacker.ThisData,
						1,
						new BuffData (otherField [i].CurUnitCard, aaData.attacker.ThisData.values),
						BuffDispatchToBuy_Other
						);
				}
			}
			yield return new WaitForSeconds (0.3f);
		}
		
		// 자신의 카드 에피소드 버프 (공격,체력)
		void BuffDispatchToBuy_User (BuffData bfs) {
			// Reads the first two entries, the ally amounts.
			bfs.unit.IncreaseAtk (bfs.values[0], false);
			bfs.unit.IncreaseHp (bfs.values[1], false);
		}

		// 상대의 유닛 카드 버프 (공격,체력)
		void BuffDispatchToBuy_Other (BuffData bfs) {
			// Reads indices 2 and 3, the enemy amounts, from the same shared values array.
			bfs.unit.DecreaseAtk (bfs.values[2], false);
			bfs.unit.DecreaseHp (bfs.values[3], false);
		}
	}

	//빛의 축복 
	[BaseMagic(124)]
	public class LightBless : Magic.BaseMagic {
		/// <summary>
		/// Adds an AntiVision ability with values[0] as its first number and 0 as its second.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				aaData.targets[0].AddAbility(AbilityType.AntiVision, aaData.attacker.ThisData.values[0], 0);
			}
			
			yield return null;
		}
	}

	//독 화살 
	[BaseMagic (132)]
	public class PoisonArrow : Magic.BaseMagic {
		/// <summary>
		/// Adds a Poison debuff whose Ability is built from values[0], values[1] and the whole
		/// values array.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				aaData.targets [0].AddDebuff (AbilityType.Poison, new Ability (aaData.attacker.ThisData.values [0], aaData.attacker.ThisData.values [1], aaData.attacker.ThisData.values));
				
				yield return new WaitForSeconds (0.3f);
			}
		}
	}

	//가로 절단
	[BaseMagic (133)]
	public class LateralCut : Magic.BaseMagic {
		/// <summary>
		/// Finds the units in the row opposite the target, plays a slash across the screen at their
		/// height, then deals the target's current attack to each found unit in turn.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true) && FieldManager.Inst.SearchUnitFields (aaData.targets [0], FieldManager.FieldPosition.OppositeForwordRowUnit, true)) {
				// The slash takes its y from the first found unit; x and z come from the screen
				// centre.
				float posY = FieldManager.Inst.ResultUnits [0].CachedTransform.position.y;
				
				string effectName = "CostSlash";
				SimpleEffect effect = EffectStorage.Inst.GetEffect<SimpleEffect> (EpisodeType.CHUNGYA, effectName);
				
				Vector3 pos = EffectStorage.Inst.CenterPostion;
				pos.y = posY;
				effect.cachedTransform.position = pos;
				// The slash returns itself to the CostSlash pool when done.
				effect.SetCompleteByPool (effectName);
				effect.Play ();
				
				// 함수를 실행 시켜서 프레임의 관여.
				for (int i = 0; i < FieldManager.Inst.ResultUnits.Count; ++i) {
					// Each DmgAndText is started on GM and awaited, and the target's attack is
					// read again on each pass, so a change to it during the loop alters the later
					// hits.
					yield return GM.Inst.StartCoroutine
						(GM.Inst.DmgAndText (aaData.targets [0].BasicStats.CurAtk, FieldManager.Inst.ResultUnits [i], null, aaData.attacker));
				}
			}
		}
	}

	//무작위 저격
	[BaseMagic (134)]
	public class RandomSnipe : Magic.BaseMagic {
		/// <summary>
		/// Replaces aaData.targets with the opposing units that pass MagicTargetCheck, picks one at
		/// random and deals values[0] damage to it.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {

			//상대 필드의 대상 중에 무작위 1장
			Field[] otherField = FieldManager.Inst.GetUseField (!aaData.user);

			// Clearing the list discards any targets chosen before the spell ran.
			aaData.targets.Clear();

			for (int i = 0; i < otherField.Length; ++i) {
				if (FieldManager.Inst.MagicTargetCheck (otherField [i].CurUnitCard, aaData.user, true)) {
					aaData.targets.Add(otherField[i].CurUnitCard);
				}
			}
			
			if (StaticManager.IsOnlineBattle) {
				// In online play the global Unity random seed is set from BattleFieldID, so the
				// pick depends only on that ID and the target count.
				UnityEngine.Random.seed = (int)SOUWebService.Inst.MyData.BattleFieldID;
			}

			if (aaData.targets.Count == 0) {
				yield break;
			}

			// Random.Range with int bounds excludes the upper bound: with 3 targets the index is
			// 0, 1 or 2.
			UnitCard target = aaData.targets [Random.Range (0, aaData.targets.Count)];
			
			ArcaneManager.Inst.ShowHitEffect (target.CachedTransform);
			
			yield return
				Observable.FromCoroutine
					(() => GM.Inst.DmgAndText (aaData.attacker.ThisData.values [0], target, null, aaData.attacker)).StartAsCoroutine ();
		}
	}

	//강탈
	[BaseMagic (135)]
	public class Plunder : Magic.BaseMagic {
		/// <summary>
		/// Lowers the attack of the unit facing the target by the target's current cost, through
		/// VariableAtk, for values[0] turns.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true) && FieldManager.Inst.SearchUnitFields (aaData.targets [0], FieldManager.FieldPosition.OppositeUnit, true)) {
				
				// The opposing unit from the search becomes the one that loses attack; the chosen
				// target itself is unchanged.
				UnitCard target = FieldManager.Inst.ResultUnits [0];
				
				// The cost is stored at cast time in this BuffData's values, so later cost changes
				// do not alter the amount.
				BuffData bfs = new BuffData (target, true, new int[]{ aaData.targets[0].CurCost });
				
				BuffPlunder (bfs);
				
				target.AddBuff (
					aaData.attacker.ThisData,
					aaData.attacker.ThisData.values [0],
					bfs, BuffPlunder
					);
				
				EffectStorage.Inst.ShowBuff (false, target.CachedTransform.position);
				
				yield return new WaitForSeconds (0.3f);
			}
		}

		void BuffPlunder (BuffData bfs) {
			// Negates isSwitch, as in ImpFire and Incubation, so the direct call from Use passes
			// false to VariableAtk.
			bfs.unit.VariableAtk (!bfs.isSwitch, bfs.values [0]);
		}
	}



	[BaseMagic (140)]
	public class Incubation : Magic.BaseMagic {
		/// <summary>
		/// Applies VariableAtk with values[1] for values[0] turns, then after 0.3 s adds values[2]
		/// to the caster side's AddCostValue with a sound and an MP burst.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				EffectStorage.Inst.ShowBuff (false, aaData.targets [0].CachedTransform.position);

				// The fields are set one by one on an empty BuffData rather than through a
				// constructor.
				BuffData buff = new BuffData ();
				buff.unit = aaData.targets [0];
				buff.isSwitch = true;
				buff.values = aaData.attacker.ThisData.values;

				// The callback runs once at cast and is then stored with AddBuff.
				OnBuff (buff);
	
				aaData.targets [0].AddBuff (aaData.attacker.ThisData, aaData.attacker.ThisData.values [0], buff, OnBuff);
				
				yield return new WaitForSeconds (0.3f);
				
				//유저가 마력 획득
				if (aaData.user) {
					GM.Inst.BottomAddCostValue += aaData.attacker.ThisData.values [2];
				} else {
					GM.Inst.TopAddCostValue += aaData.attacker.ThisData.values [2];
				}
				
				SoundManager.Inst.PlayEff("Heal");
				EffectStorage.Inst.GetEffect<InfoBurst>("InfoBurst").Play(InfoBurst.Type.Mp, EffectStorage.Inst.GetMpPosition(aaData.user));
			}
		}
		
		
		/// <summary>
		/// The negated isSwitch makes the cast-time call pass false to VariableAtk.
		/// </summary>
		void OnBuff (BuffData data) {
			// 버프가 끝나면 감소 시킨다.
			data.unit.VariableAtk (!data.isSwitch, data.values [1]);
		}
	}
	
	
	
	
	
	
	//기습 공격
	[BaseMagic (141)]
	public class SurpriseAttack : Magic.BaseMagic {
		/// <summary>
		/// Does nothing but yield one frame.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			yield return null;
			
			//아무 효과 없이 발동하면 시전카드와 체인에 연쇄한 카드가 파괴된다.
		}
	}
	
	
	
	//구매
	[BaseMagic (142)]
	public class Buying : Magic.BaseMagic {
		/// <summary>
		/// Same as SurpriseAttack: one empty frame.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			yield return null;
			
			//아무 효과 없이 발동하면 시전카드와 체인에 연쇄한 카드가 파괴된다.
		}
	}

	#endregion 
	
	
	
	//마녀소녀의 분노
	[BaseMagic(25)]
	public class ConfuseMgAngry : Magic.BaseMagic {
		/// <summary>
		/// Clears both boards after a wave effect. Opposing units and spells move up, own units and
		/// spells move down. Each is pooled, its field is emptied, and non-token sns go back to a
		/// deck. An own unit with sn 1 stays in place and has AntiVision recovered.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			Field[] userField = FieldManager.Inst.GetUseField(aaData.user);
			Field[] userMagicField = FieldManager.Inst.GetUseMagicField(aaData.user);
			
			Field[] otherUnitField = FieldManager.Inst.GetUseField(!aaData.user);
			Field[] otherMagicField = FieldManager.Inst.GetUseMagicField(!aaData.user);
			
			EffMGAngry eff = EffectStorage.Inst.GetEffect<EffMGAngry> ("MgAngry");
			
			// The effect is placed at aaData.effectposition rather than at a target.
			eff.cachedTransform.position = aaData.effectposition;
			eff.Play ();
			
			// Waiting WaveTime lets the wave reach the board before any card moves.
			yield return new WaitForSeconds (eff.WaveTime);
			
			// Opposing units are sent up off screen and pooled; their sn is given back to their
			// owner's deck: the bottom player's, or in offline play the AI's unit deck.
			for (int i = 0; i < otherUnitField.Length; ++i) {
				if (FieldManager.Inst.MagicTargetCheck (otherUnitField [i].CurUnitCard, aaData.user, true)) {
					// Moves are relative: +10 on y for the opposing side, -10 for the caster's
					// side.
					otherUnitField [i].CurUnitCard.CachedTransform.DOMoveY (10f, 0.5f).SetRelative ();
					
					GM.Inst.UnitCardPool.Add (otherUnitField [i].CurUnitCard);
					
					if (!aaData.user) {
						if (!otherUnitField [i].CurUnitCard.IsToken)
							GM.Inst.BottomUnitDeck.Enqueue (otherUnitField [i].CurUnitCard.ThisData.sn);
					} else if (!StaticManager.IsOnlineBattle) {
						AIManager.Inst.AIUnitDeck.Add (otherUnitField [i].CurUnitCard.ThisData.sn);
					}
					
					// The field is cleared in the same pass, so later loops see it empty.
					otherUnitField [i].CurUnitCard = null;
				}
			}
			
			// The opposing spell cards are added back to the bottom player's magic deck, or to the
			// AI's, whatever kind of battle this is.
			for (int i = 0; i < otherMagicField.Length; ++i) {
				if (otherMagicField [i].CurMagicCard != null) {
					
					otherMagicField [i].CurMagicCard.CachedTransform.DOMoveY (10f, 0.5f).SetRelative ();
					
					// The cover is hidden and the rotation reset, so the card goes into the pool
					// without its cover shown and with zero rotation.
					otherMagicField [i].CurMagicCard.CardCover.SetActive (false);
					
					GM.Inst.MagicCardPool.Add (otherMagicField [i].CurMagicCard);
					
					if (!aaData.user) {
						if (!otherMagicField [i].CurMagicCard.IsToken)
							GM.Inst.BottomMagicDeck.Enqueue (otherMagicField [i].CurMagicCard.ThisData.sn);
					} else {
						AIManager.Inst.AIMagicDeck.Add (otherMagicField [i].CurMagicCard.ThisData.sn);
					}
					
					otherMagicField [i].CurMagicCard.CachedTransform.rotation = Quaternion.Euler (Vector3.zero);
					
					otherMagicField [i].CurMagicCard = null;
				}
			}
			
			for (int i = 0; i < userField.Length; ++i) {
				//자신의 필드에서 모두 제거하고 카드 컬렉터에 반환. - 어리소녀의 경우는 제외함.
				if (FieldManager.Inst.MagicTargetCheck (userField [i].CurUnitCard, aaData.user, true) && userField [i].CurUnitCard.ThisData.sn != 1) {
					
					// The own units here, and the spells in the next loop, move -10 on y, the
					// opposite of the opposing side's +10.
					userField [i].CurUnitCard.CachedTransform.DOMoveY (-10f, 0.5f).SetRelative ();
					
					GM.Inst.UnitCardPool.Add (userField [i].CurUnitCard);
				
					//토큰일 경우 실제 횟수에 포함시키지 않음.
					if (!userField [i].CurUnitCard.IsToken) {
						// Returned units go into the caster's deck: BottomUnitDeck, or in offline
						// play the AI's unit deck for the top player.
						if (aaData.user)
							GM.Inst.BottomUnitDeck.Enqueue (userField [i].CurUnitCard.ThisData.sn);
						else if (!StaticManager.IsOnlineBattle)
							AIManager.Inst.AIUnitDeck.Add (userField [i].CurUnitCard.ThisData.sn);
					}
					
					userField [i].CurUnitCard = null;
				}
				//어리소녀인 경우 묵시적 출현을 초기화
				else if(userField [i].CurUnitCard != null && userField [i].CurUnitCard.ThisData.sn == 1){
					//충격폭발일 경우 묵시적 출현을 초기화 해준다.
					userField[i].CurUnitCard.RecoveryAbility(AbilityType.AntiVision);
				}
			}
			
			// Own spell cards are cleared with only a null test; no MagicTargetCheck is made.
			for (int i = 0; i < userMagicField.Length; ++i) {
				if (userMagicField [i].CurMagicCard != null) {
					//자신의 필드에서 모두 제거하고 카드 컬렉터에 반환.
					userMagicField [i].CurMagicCard.CachedTransform.DOMoveY (-10f, 0.5f).SetRelative ();
					
					GM.Inst.MagicCardPool.Add (userMagicField [i].CurMagicCard);
					
					if(!userMagicField [i].CurMagicCard.IsToken){
						// Returned spell cards likewise go into the caster's magic deck.
						if (aaData.user)
							GM.Inst.BottomMagicDeck.Enqueue(userMagicField [i].CurMagicCard.ThisData.sn);
						else
							AIManager.Inst.AIMagicDeck.Add(userMagicField [i].CurMagicCard.ThisData.sn);
					}
					
					userMagicField [i].CurMagicCard.CachedTransform.rotation = Quaternion.Euler (Vector3.zero);
					
					userMagicField [i].CurMagicCard = null;
				}
			}
		}
	}
	
	//흑성이 
	[BaseMagic(26)]
	public class BlackStar : Magic.BaseMagic {
		/// <summary>
		/// Works by ownership and sn. An own unit with sn 2 gains values[1] base attack, AntiVision
		/// with values[2] and a UnitDamage active skill. Any other valid target loses values[0]
		/// base attack.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {

			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				// ThisField is compared with aaData.user, so an sn 2 unit on the opposing side
				// takes the debuff.
				if (aaData.user == aaData.targets [0].ThisField && aaData.targets [0].ThisData.sn == 2) {
					//적용 대상인 흑성이 하렘룩 의 데미지를 증가 			
					aaData.targets [0].IncreaseBaseAtk (aaData.attacker.ThisData.values[1]);
					
					//적용 대상인 흑성이 하렘룩 의 묵시 적용
					aaData.targets [0].AddAbility (AbilityType.AntiVision, aaData.attacker.ThisData.values[2], 0);
					
					// A new ActiveSkill is built for each cast.
					aaData.targets[0].SetActiveSkill(new ActiveSkill(ActiveSkillType.UnitDamage));
				}
				else{
					//반대로 적용이 되는 간섭 처리.
					aaData.targets [0].DecreaseBaseAtk  (aaData.attacker.ThisData.values[0]);
				}
			}
			
			yield return null;
		}
	}
	
	//을사늑약 잔차 공격
	[BaseMagic(27)]
	public class DamageVillageAttack : Magic.BaseMagic {
		/// <summary>
		/// Plays an effect, then deals values[0] damage to each opposing unit that passes
		/// MagicTargetCheck, one after another, with 0.5 s at the end.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			EffVillageAttack eff = EffectStorage.Inst.GetEffect<EffVillageAttack> (aaData.attacker.ThisData.epi, "VillageAttack");		
			
			// Without an effect the 0.5 s wait is skipped and damage starts at once.
			if(eff != null){
				eff.cachedTransform.position = aaData.effectposition;
				
				//사용한 이펙트는 기본적으로 카드선택창을 제거함. 따라서 카드 위치를 조정 시킨다.
				eff.SetCompleteByDestroy();
				eff.Play();
				
				yield return new WaitForSeconds (0.5f);
			}
			
			Field[] otherField = FieldManager.Inst.GetUseField (!aaData.user);
			
			for (int i = 0; i < otherField.Length; ++i) {
				if (FieldManager.Inst.MagicTargetCheck (otherField [i].CurUnitCard, aaData.user, true)) {
					yield return Observable.FromCoroutine
						(() => GM.Inst.DmgAndText (aaData.attacker.ThisData.values [0], otherField [i].CurUnitCard, null, aaData.attacker)).StartAsCoroutine ();
				}
			}
			yield return new WaitForSeconds(0.5f);
		}
	}


	//혼희를 테러범 행위로 현혹시킴.
	[BaseMagic(28)]
	public class ConfuseHunho : Magic.BaseMagic {		
		
		/// <summary>
		/// Stuns each unit on both sides that passes MagicTargetCheck for values[0] turns. If the
		/// bottom player had an sn 1 unit among its own and has a free field, an sn 3 card taken
		/// from the hand, or else from the deck, is then put onto the board.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			bool isMGChecked = false;
			
			// The new Queue is replaced at once, so useUnitDeck points to the live deck and the
			// clear and enqueue below edit GM's or the AI's queue directly.
			Queue<int> useUnitDeck = new Queue<int>();
			int[] SearchDeck = null;
			Field[] userField = null;
			Field[] otherField = null;
			
			if(aaData.user){
				useUnitDeck = GM.Inst.BottomUnitDeck;
				
				userField = FieldManager.Inst.BottomUnitField;
				otherField = FieldManager.Inst.TopUnitField;
			}
			else{
				useUnitDeck = AIManager.Inst.AIUnitQueue;
				
				userField = FieldManager.Inst.TopUnitField;
				otherField = FieldManager.Inst.BottomUnitField;
			}
				
			for(int i = 0; i < userField.Length; ++i){
				// Each stun callback runs once here and is then added to thisBuffList directly.
				if(FieldManager.Inst.MagicTargetCheck(userField[i].CurUnitCard, aaData.user, true)){
					BuffData bfs = new BuffData(userField[i].CurUnitCard, true);
					bfs.isRemovePlay = true;	//일회성
					
					BuffConfuseHunho_Stun(bfs);
					
					userField[i].CurUnitCard.thisBuffList.Add(new UnitBuffData(aaData.attacker.ThisData,
						aaData.attacker.ThisData.values[0], bfs,
						BuffConfuseHunho_Stun
						));
					
					// Only the caster's side is checked for sn 1, so an enemy sn 1 does not count.
					if(userField[i].CurUnitCard.ThisData.sn == 1){
						isMGChecked = true;
					}
					
					yield return new WaitForSeconds(0.1f);
				}
			}
			
			for(int i = 0; i < otherField.Length; ++i){
				if(FieldManager.Inst.MagicTargetCheck(otherField[i].CurUnitCard, aaData.user, true)){
					BuffData bfs = new BuffData(otherField[i].CurUnitCard, true);
					bfs.isRemovePlay = true;	//일회성
					
					BuffConfuseHunho_Stun(bfs);
					
					otherField[i].CurUnitCard.thisBuffList.Add(new UnitBuffData(aaData.attacker.ThisData,
						aaData.attacker.ThisData.values[0], bfs,
						BuffConfuseHunho_Stun
						));
					
					yield return new WaitForSeconds(0.1f);
				}
			}
			
			bool isSearch = false;
			UnitCard SearchCard = null;
			
			//귀걀이를 현혹 시키고 귀걀이 시전자가 사용자일 때
			// (and a field is free for the card, which otherwise stays where it is)
			if(isMGChecked && aaData.user && userField.Any(f => f.CurUnitCard == null)){
				// The hand is searched first, and the first sn 3 card found is taken out of
				// UnitList.
				for(int i = 0; i < GM.Inst.UnitHandController.UnitList.Count; ++i){
					if(GM.Inst.UnitHandController.UnitList [i].ThisData.sn == 3){
						isSearch = true;
						SearchCard = GM.Inst.UnitHandController.UnitList [i];
						
						GM.Inst.UnitHandController.UnitList.Remove(SearchCard);
						
						break;
					}
				}
				
				if(!isSearch){
					// The deck is emptied and refilled without its first sn 3 entry, which becomes
					// SearchCard; later copies stay in the deck.
					SearchDeck = useUnitDeck.ToArray();
					useUnitDeck.Clear();
					
					for(int i = 0; i < SearchDeck.Length; ++i){
						int sn = SearchDeck[i];
						
						// Once isSearch is true, each later entry, sn 3 included, is enqueued
						// again: deck [5, 3, 8, 3] becomes [5, 8, 3].
						if(sn != 3 || isSearch){
							useUnitDeck.Enqueue(SearchDeck[i]);
						}
						else{
							isSearch = true;

							//수동으로 카드를 통해서 생성하는 방식이 불가능하여 AddSnCard 를 사용할 수 없음.
							
							if(GM.Inst.UnitCardPool.Count == 0){
								//ShowUnit 메서드와 동일한 로직으로 카드를 생성시킴. 카드는 핸드로...
								GameObject go = GameObject.Instantiate (GM.Inst.UnitHandController.CardPrefab, GM.Inst.BottomDeadCardTransform.position, Quaternion.identity);
								
								// With an empty UnitCardPool, a new card is instantiated from the
								// hand prefab at the bottom dead card spot; otherwise the first
								// pooled card is reused and reset for the caster.
								SearchCard = go.GetComponent<UnitCard> ();
								SearchCard.ThisData = DataManager.Inst.GetCardData (3).ToCopy();
							}
							else{
								SearchCard = GM.Inst.UnitCardPool[0];
								GM.Inst.UnitCardPool.RemoveAt(0);

								SearchCard.gameObject.SetActive (true);
								SearchCard.Reset(DataManager.Inst.GetCardData (3).ToCopy(), aaData.user);
								SearchCard.SetThisSp(false);
							}	
						}
					}
				}
				
				if(isSearch){
					if(SearchCard != null){					
						//일단 해당 카드를 자신의 유닛 필드에 없는지 조사함
						bool isForward = false;
						Field SearchField = null;
						
						// Even indices are tried first and odd ones only if no even field is free;
						// isForward records that an even one was found.
						for(int i = 0; i < userField.Length; i += 2){
							if(userField[i].CurUnitCard == null){
								isForward = true;
								SearchField = userField[i];
								break;
							}
						}
						
						if(!isForward){
							for(int i = 1; i < userField.Length; i += 2){
								if(userField[i].CurUnitCard == null){
									SearchField = userField[i];
									break;
								}
							}
						}
						
						if(SearchField != null){
							// The card is first set to FieldArea depth and only then moved on x
							// and y, keeping that depth.
							GM.Inst.PositionTo(SearchCard.CachedTransform, new Vector3(SearchCard.CachedTransform.position.x, SearchCard.CachedTransform.position.y, GM.Inst.FieldArea));
							
							SearchCard.CachedTransform.DOMove
								(new Vector3(SearchField.thisTransform.position.x, SearchField.thisTransform.position.y, SearchCard.CachedTransform.position.z), 0.3f);
							
							//실질적으로 자신의 유닛 필드에 카드를 할당시킴.
							//선 할당을 해줘야 Drop 에서  overlab 체크를 하지 않음.
							SearchField.CurUnitCard = SearchCard;
							// The 0.4 s wait outlasts the 0.3 s move, so Drop runs after the card
							// has arrived.
							yield return new WaitForSeconds (0.4f);
							SearchCard.Drop (GM.Inst.FieldTransform, SearchField);
							SearchCard.SetBattleActive(false);
							
							// The drop data is sent with the card's own data cost, whereas
							// ConfuseThriceVisit sends -1.
							GM.Inst.SendFieldDropData (new GM.FieldDropData (SearchCard.ThisData.sn, SearchCard.ThisData.cost, SearchCard.BasicStats, SearchField.ThisIndex, false, SearchCard.ThisData.skinid, false));
						}
						SearchField = null;
					}
				}
			}
			SearchCard = null;
			
			userField = null;
			otherField = null;
			
			useUnitDeck = null;
		}

		void BuffConfuseHunho_Stun (BuffData bfs) {
			bfs.unit.SetStun (bfs.isSwitch);
		}
	}
	
	//CS의 해명 방문
	[BaseMagic(29)]
	public class DamageCsResolution : Magic.BaseMagic {
		/// <summary>
		/// After a cutscene, hits each opposing unit once, in random order. Each hit deals
		/// values[0], or half the attack of an own sn 2 unit if one is present. The damage is
		/// started without waiting.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {	
			Field[] userField = !aaData.user ? FieldManager.Inst.TopUnitField : FieldManager.Inst.BottomUnitField;
			Field[] otherField = !aaData.user ? FieldManager.Inst.BottomUnitField : FieldManager.Inst.TopUnitField;
			
			int dmg = aaData.attacker.ThisData.values[0];

			Vector3 startPos = EffectStorage.Inst.GetMagicStartPos(aaData.user);
			
			//CS경험판 있는 버프
			for(int i = 0; i < userField.Length; ++i){
				if(userField[i].CurUnitCard != null && userField[i].CurUnitCard.ThisData.sn == 2){
					// Integer division rounds down: an sn 2 unit with attack 7 makes each hit 3.
					dmg = userField[i].CurUnitCard.BasicStats.CurAtk / 2;
					startPos = userField[i].CurUnitCard.CachedTransform.position;
					break;
				}
			}
			
			//해명 컷신 

			SimpleEffect cutScene = EffectStorage.Inst.GetEffect<SimpleEffect>("CutSceneChisung");
			//실제 이펙트와 유닛 배치 간 화면 상의 Y 오차 보정치
			Vector3 cutPos = EffectStorage.Inst.CenterPostion;
			// The cutscene is lowered by 1.3 from the centre, the same offset used in Treason.
			cutPos.y -= 1.3f;
			cutScene.cachedTransform.position = cutPos;
			cutScene.SetCompleteByDestroy();
			cutScene.Play();
			yield return new WaitForSeconds(cutScene.Duration);

			//리스트 등록
			List<UnitCard> targetList = new List<UnitCard> ();
			string EffectName = "ArrowRainHit";
			
			for (int i = 0; i < otherField.Length; ++i) {
				if (FieldManager.Inst.MagicTargetCheck (otherField [i].CurUnitCard, aaData.user, true)) {
					targetList.Add (otherField [i].CurUnitCard);
				}
			}
			
			int idx = 0;
			
			if (StaticManager.IsOnlineBattle) {
				// The seed is set as in RandomSnipe, so online hit order follows BattleFieldID.
				UnityEngine.Random.seed = (int)SOUWebService.Inst.MyData.BattleFieldID;
			}
			
			SimpleEffect eff = null;
			
			//전 방향 타겟에다가 목표 유닛 보유 횟수만큼 반복 
			for (int i = targetList.Count - 1; i >= 0; --i) {
				
				//적 캐릭터 중 한명 랜덤 선정
				idx = Random.Range (0, targetList.Count);
				
				// i only counts the rounds; idx is drawn from the shrinking list each time and the
				// picked unit is then removed, so each unit is hit once.
				if (targetList [idx] != null) {
					
					eff = EffectStorage.Inst.GetEffect <SimpleEffect> (EffectName);
					eff.cachedTransform.position = targetList [idx].CachedTransform.position;
					// Each hit effect returns itself to the ArrowRainHit pool.
					eff.SetCompleteByPool (EffectName);
					eff.Play ();
					
					yield return new WaitForSeconds (0.4f);

					//각각의 파괴력에 대하여 데미지를 이펙트와 동시에 적용시킴.
					//대상을 살짝 움직여 줌으로서 타격감을 높임.
					
					targetList [idx].CachedTransform.DOMoveY (-0.02f, 0.1f).From (); 
					// Subscribe starts DmgAndText without awaiting it, so the 0.4 s wait is the
					// only spacing between hits.
					Observable.FromCoroutine(
						() =>
						{
							return GM.Inst.DmgAndText
								(
									dmg, 
									targetList[idx],
									null,
									aaData.attacker
								);
						}
					).Subscribe();
					
					targetList.RemoveAt (idx);
				}
			}

			targetList.Clear ();
			targetList = null;
		}
	}

	//억퍽의 내조	
	[BaseMagic(30)]
	public class TightenBrotherDeath : Magic.BaseMagic {
		/// <summary>
		/// Removes the target if it sits on the caster's side, banishing an sn 8 unit and killing
		/// any other. It then sets the caster's cost to values[0] and adds values[1] to that side's
		/// grave good stack.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			Field[] userField = FieldManager.Inst.GetUseField(aaData.user);
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				
				// The sn picks the removal: Banned() returns the wait, while Death is run on
				// ArcaneManager and awaited.
				if (aaData.targets [0].ThisData.sn == 8) {
					for (int i = 0; i < userField.Length; ++i) {
						if (userField [i].CurUnitCard == aaData.targets [0]) {
							
							//추방 이펙트 실행
							yield return new WaitForSeconds(userField[i].CurUnitCard.Banned());
							break;
						}
					}
				}
				else {
					for (int i = 0; i < userField.Length; ++i) {
						if (userField [i].CurUnitCard == aaData.targets [0]) {
							//유닛카드 제거
							yield return ArcaneManager.Inst.StartCoroutine(userField[i].CurUnitCard.Death());
							break;
						}
					}
				}
				
				
				// The cost and grave changes happen even when the target was not found on the
				// caster's side.
				if (aaData.user) {
					//하단방 나-대의 코스트 회복을 시켜라! (값은 시전 마법 배열의 0번째 값)
					UIUserInfo.Inst.BottomInfo.SetCost (aaData.attacker.ThisData.values [0]);
					//하단방 나-대의 묘지에 선평가 능력 게이지를 상승 시켜라 ! (값은 시전 마법 배열의 1번째 값)
					
					yield return new WaitForSeconds (0.3f);
					
					// With CurStackGood 2 and values[1] 3, the stack becomes 5.
					GM.Inst.BottomArcaneGrave.SetCurGood (GM.Inst.BottomArcaneGrave.CurStackGood + aaData.attacker.ThisData.values [1]);
				} else {
					//상단방 나-대의 코스트 회복을 시켜라! (값은 시전 마법 배열의 0번째 값)
					UIUserInfo.Inst.TopInfo.SetCost (aaData.attacker.ThisData.values [0]);
					//상단방 나-대의 묘지에 선평가 능력 게이지를 상승 시켜라 ! (값은 시전 마법 배열의 1번째 값)
					
					yield return new WaitForSeconds (0.3f);
					
					GM.Inst.TopArcaneGrave.SetCurGood (GM.Inst.TopArcaneGrave.CurStackGood + aaData.attacker.ThisData.values [1]);
				}
			}
		}
	}
	
	
	//혼희의 방문
	[BaseMagic(31)]
	public class ConfuseThriceVisit : Magic.BaseMagic {
		/// <summary>
		/// For a bottom-side caster with fewer than 4 hand units, plays an sn 2 card from the hand
		/// to the first free back field, or else a front field. If the hand holds no sn 2 card,
		/// each sn 2 card in the deck moves to the hand.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			// A top-side caster, or a hand of 4 or more, skips everything.
			if (aaData.user && GM.Inst.UnitHandController.UnitList.Count < 4) {
				
				//일단 핸드에 정보전달기가 있는지 조사함
				bool isHand = false;
				
				for(int i = 0; i < GM.Inst.UnitHandController.UnitList.Count; ++i){
					if(GM.Inst.UnitHandController.UnitList[i].ThisData.sn == 2){
						isHand = true;
						UnitCard tempTarget = GM.Inst.UnitHandController.UnitList[i];
						
						GM.Inst.UnitHandController.UnitList.Remove(tempTarget);
						
						//우선 뒷줄에서 찾아보고
						bool isBack = false;
						Field tempField = null;
						
						// Odd indices are tried first here, the reverse of ConfuseHunho's order.
						for (int j = 1; j < FieldManager.Inst.BottomUnitField.Length; j += 2) {
							if (FieldManager.Inst.BottomUnitField [j].CurUnitCard == null) {
								isBack = true;
								tempField = FieldManager.Inst.BottomUnitField [j];
								break;
							}
						}
						
						//뒷줄에 아무것도 없으면 앞줄을 체크 한다.
						if (!isBack) {
							for (int j = 0; j < FieldManager.Inst.BottomUnitField.Length; j += 2) {
								if (FieldManager.Inst.BottomUnitField [j].CurUnitCard == null) {
									tempField = FieldManager.Inst.BottomUnitField [j];
									break;
								}
							}
						}
						
						//뒷줄에서라도 null 값이 찾아진 것이 있으면. 
						if (tempField != null) {
							//다른 Field에 카드가 겹치는 것을 방지 하기 위하여 
							//Z 포지션 노출 레지로 사용하여 위치시키고
							//타겟의 위치로 이동 시키고
							//특정 위치에서 카드를 드랍 위치로 시킴.
							GM.Inst.PositionTo (tempTarget.CachedTransform,
							                    new Vector3 (tempTarget.CachedTransform.position.x, tempTarget.CachedTransform.position.y, GM.Inst.FieldArea));
							
							tempTarget.CachedTransform.DOMove (new Vector3 (tempField.thisTransform.position.x, tempField.thisTransform.position.y, tempTarget.CachedTransform.position.z), 0.3f);
							
							// The 0.4 s wait outlasts the 0.3 s move before Drop.
							yield return new WaitForSeconds (0.4f);
							
							//자신의 필드에 유닛을 강제 드랍 시킴 (시전 코스트 대상을 찾지 못하므로 코스트를 보정한다.)
							tempTarget.Drop (GM.Inst.FieldTransform, tempField);
							tempTarget.SetBattleActive (false);
							
							tempTarget.SetThisSp (false);
							
							// -1 is sent as the cost in the drop data.
							GM.Inst.SendFieldDropData (new GM.FieldDropData (tempTarget.ThisData.sn, -1, tempTarget.BasicStats, tempField.ThisIndex, false, tempTarget.ThisData.skinid, false));
						}
						// With no field free the card goes back to its place in the hand.
						else
							GM.Inst.UnitHandController.UnitList.Insert(i, tempTarget);
						tempField = null;
						break;
					}
				}
				
				//핸드에 없을 경우 sn (2)를 찾아 핸드에 배치 시킴 
				if (!isHand) {
					int[] SearchDeck = GM.Inst.BottomUnitDeck.ToArray ();
					
					GM.Inst.BottomUnitDeck.Clear ();
					
					// Each sn 2 entry triggers its own AddSnCard and Execute, so two copies in the
					// deck give two hand cards; the other entries keep their order.
					for (int i = 0; i < SearchDeck.Length; ++i) {
						//2번 카드가 아닐경우에만 추가 시킴
						if (SearchDeck [i] != 2) {
							GM.Inst.BottomUnitDeck.Enqueue (SearchDeck [i]);
						}
						//2번 카드의 경우에는 핸드에 직접 추가
						else {
							GM.Inst.UnitHandController.AddSnCard (2);
							GM.Inst.UnitHandController.Execute ();
						}
					}
				}
				
				//유닛 카드를 구해오는 역할까지만 진행함.
			}
			yield return null;
		}
	}


	//MG의 포호	
	[BaseMagic(32)]
	public class MgHowling : Magic.BaseMagic {
		/// <summary>
		/// Counters the newest chained spell. It pops the action, tweens its card to the centre and
		/// to ChainScale, plays a wave and an ice animation on it, shows the card on its owner's
		/// ShowCard, destroys it and logs the cancel.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			// The popped action supplies both the card to animate and the name for the log.
			ArcaneActionSet targetAas = ArcaneManager.Inst.ChainCardList.Pop ();
			MagicCard TargetMC = targetAas.attacker;
			
			TargetMC.CachedTransform.DOMove (EffectStorage.Inst.CenterPostion, 0.25f);
			yield return new WaitForSeconds (0.25f);
			TargetMC.CachedTransform.DOScale (ArcaneManager.Inst.ChainScale, 0.4f);

			yield return new WaitForSeconds (0.35f);
			SoundManager.Inst.PlayEff("Shockwave");

			//카드 이펙트를 불러옴.
			EffMGAngry effect = EffectStorage.Inst.GetEffect<EffMGAngry> ("MgAngry");
			
			effect.cachedTransform.position = TargetMC.CachedTransform.position;
			effect.SetCompleteByPool("MgAngry");
			effect.Play();
			
			yield return new WaitForSeconds(effect.WaveTime);
			
			tk2dSpriteAnimator ice = EffectStorage.Inst.GetEffect<tk2dSpriteAnimator> ("MgHowling");
			
			// GetEffectZPos adjusts the card position's depth for the ice animation.
			ice.cachedTransform.position = SOUUtil.GetEffectZPos (TargetMC.CachedTransform.position);
			ice.AnimationCompleted = (t1, t2) => {EffectStorage.Inst.SetEffectPool ("MgHowling", t1.cachedGameObject);};
			ice.SetAniActive (true, ArcaneManager.Inst.ChainScale);
			
			yield return new WaitForSeconds (0.6f);
			
			// ThisField true uses BottomShowCard, false uses TopShowCard.
			if (TargetMC.ThisField) {
				ArcaneManager.Inst.BottomShowCard.Reset(TargetMC.ThisData, TargetMC.ThisField);
				ArcaneManager.Inst.BottomShowCard.Show ();
			} else {
				ArcaneManager.Inst.TopShowCard.Reset(TargetMC.ThisData, TargetMC.ThisField);
				ArcaneManager.Inst.TopShowCard.Show ();
			}

			GameObject.Destroy (TargetMC.gameObject);			//카드를 제거 여기서 처리 ... 
			
			// The ice scales to zero over 0.25 s, and its completion callback returns it to the
			// MgHowling pool.
			ice.cachedTransform.DOScale (Vector3.zero, 0.25f);

			//로그에 자동 실행 시킴. : 각 유저, 표기될 카드명, 시전 카드명
			BattleLog.AddBattleLog (aaData.user, targetAas.attacker.ThisData.name, aaData.attacker.ThisData.name, BattleLog.LogType.USE_MAGIC_AND_INVALIDITY);

			yield return new WaitForSeconds (0.25f);
		}
	}
	
	
	
	//MG의 강습
	[BaseMagic(33)]
	public class DamageMGRush : Magic.BaseMagic {
		//마녀소녀가 필드에 있는 경우 추가피해를 입힌다.
		public override IEnumerator Use(ArcaneActionSet aaData) {
			// The check uses targets[0]; with several targets the hit goes to a random index drawn
			// afterwards.
			int targetIndex = 0;
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [targetIndex], aaData.user, true)) {
				int dmg = aaData.attacker.ThisData.values [0];
				
				//전장의 마녀, 필드에 있는 경우 추가 피해			
				Field[] userField = FieldManager.Inst.GetUseField(aaData.user);
				for(int i = 0; i < userField.Length; ++i){
					if(userField[i].CurUnitCard != null && userField[i].CurUnitCard.ThisData.sn == 1){
						// With an own sn 1 unit present, values[2] is added once: values 3 and 2
						// give 5.
						dmg += aaData.attacker.ThisData.values[2];
						break;
					}
				}
				
				if(aaData.targets.Count > 1){
					targetIndex = Random.Range(0, aaData.targets.Count);
				}
				
				SimpleEffect eff = EffectStorage.Inst.GetEffect<SimpleEffect> (EpisodeType.BLACKSTAR_EP1, "MGRush");
				if(eff != null){
					eff.cachedTransform.position = aaData.targets [targetIndex].CachedTransform.position;
					eff.SetCompleteByDestroy();
					eff.Play();
				}

				// The 0.8 s wait sits outside the null check, so it happens even without the
				// effect.
				yield return new WaitForSeconds (0.8f);

				SoundManager.Inst.PlayEff("Assault");

				yield return Observable.FromCoroutine
					(() => GM.Inst.DmgAndText (dmg, aaData.targets [targetIndex], null, aaData.attacker)).StartAsCoroutine (); 
			}
		}
	}
	
	
	
	
	
	//강화된무리본능
	[BaseMagic(34)]
	public class TightenGroupInstinct : Magic.BaseMagic {
		/// <summary>
		/// Counts own Beast units that pass MagicTargetCheck. A second pass over the same fields
		/// then gives each of them attack and health equal to that count, with a one-turn buff
		/// repeating it.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {

			
			//짐승인 대상들
			int beast = 0;
			bool isChecked = false;
			
			Field[] userField = FieldManager.Inst.GetUseField(aaData.user);
			
			//자신의 필드를 스캔함
			for (int i = 0; i < userField.Length; ++i) {
				if (FieldManager.Inst.MagicTargetCheck (userField[i].CurUnitCard, aaData.user, true) && userField[i].CurUnitCard.ThisData.race == RaceType.Beast)
				
				{
					if(!isChecked){
						beast++;
					}
					else{
						//적용 대상인 개체들의  체력/공격력 증가 
						BuffData bfs = new BuffData(userField[i].CurUnitCard, new int[]{ beast });

						//퍼스트 인 검색 중일때는 개체 수만 파악해두고 세컨드가 시작되면 버프를 건다.
						BuffGroupInstinct (bfs);
						EffectStorage.Inst.ShowBuff (true, userField[i].CurUnitCard.CachedTransform.position);
						
						userField[i].CurUnitCard.thisBuffList.Add(
							new UnitBuffData (
								aaData.attacker.ThisData,
								1, //지속 턴 수
								bfs,
								BuffGroupInstinct
								));
					}
				}
				
				//인덱스는 모두 조사되어진 상태이고 처음 검사가 끝나면 한번 더 돌림 
				if(i >= (userField.Length - 1) && !isChecked){
					// Setting i to -1 makes the loop's ++i restart at 0 for the second pass, and
					// isChecked stops a third; with 3 beasts, each gets +3/+3.
					i = -1;
					isChecked = true;
				}
			}
			
			yield return null;
		}

		/// <summary>
		/// values[0] is the beast count, used for both attack and health.
		/// </summary>
		void BuffGroupInstinct (BuffData bfs) {
			// CS 지시가 나가도 버프가 유지되는 버프 로직 - 공격력, 체력
			bfs.unit.IncreaseAtk (bfs.values[0], false);
			bfs.unit.IncreaseHp (bfs.values[0], false);
		}
	}
	
	//배싸움	
	[BaseMagic(35)]
	public class Verserse : Magic.BaseMagic {
		/// <summary>
		/// Pits the target against the enemy unit in the mirrored column. The other units on both
		/// sides are stunned for a turn and tinted, and each side's stun count sets a stat bonus
		/// for its champion. Both champions are then stunned, boosted, and deal their attack to
		/// each other. With no enemy champion, only the target is stunned and boosted.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			UnitCard userTarget = aaData.targets[0];
			StatsSet otherSaveStats = new StatsSet();
			
			UnitCard otherTarget = null;
			UnitCard[,] otherOnFieldUnit = null;
			
			Field[] userField = null;
			Field[] otherField = null;
			
			//일단 아군 진영 값을 참조및에 할당한다.
			if(aaData.user){
				// The opposing unit grid and fields and the own fields are picked by side once,
				// before the target check.
				otherOnFieldUnit = FieldManager.Inst.TopOFFieldUnit;
				otherField = FieldManager.Inst.TopUnitField;
				
				userField = FieldManager.Inst.BottomUnitField;
			}
			else{
				otherOnFieldUnit = FieldManager.Inst.BottomOFFieldUnit;
				otherField = FieldManager.Inst.BottomUnitField;
				
				userField = FieldManager.Inst.TopUnitField;
			}

			if (FieldManager.Inst.MagicTargetCheck (userTarget, aaData.user, true)) {
				//2차원 카드 체크리스트에서 이역에 해당하는 아군 유닛카드를 파악함.
				//방식은 2차원 카드 배열 이역에서 대상 열에 해당하는 배열 인덱스에 등록하면 됨.
				//대상 열의 근거리.
				switch(userTarget.SimplePosition.Col){
				// Columns are mirrored: own column 0 faces enemy column 2, and 2 faces 0; row 0 of
				// the grid is tried first, then row 1.
				case 0:
					otherTarget = otherOnFieldUnit[0, 2];
					
					//0열에 있는 유닛이 아닌경우에는
					//차례대로 체크해며 타겟을 찾음 인덱스..
					if(otherTarget == null){
						otherTarget = otherOnFieldUnit[1, 2];
					}
					break;
				case 1:
					otherTarget = otherOnFieldUnit[0, 1];
					
					//1열에 있는 유닛이 아닌경우에는
					//차례대로 체크해며 타겟을 찾음 인덱스..
					if(otherTarget == null){
						otherTarget = otherOnFieldUnit[1, 1];
					}
					break;
				case 2:
					otherTarget = otherOnFieldUnit[0, 0];
					
					//2열에 있는 유닛이 아닌경우에는
					//차례대로 체크해며 타겟을 찾음 인덱스..
					if(otherTarget == null){
						otherTarget = otherOnFieldUnit[1, 0];
					}
					break;
				}
				
				if (otherTarget != null) {
					otherSaveStats = otherTarget.BasicStats;
				}

				StatsSet userStats = new StatsSet ();
				StatsSet auserStats = new StatsSet ();
				
				//배틀까지 붉은 반짝으로 진행함.
				//붉은 반짝도 같이 넣음 처리	
				for (int i = 0; i < userField.Length; ++i) {
					
					//스턴처리와 붉은 반짝을 시전 하고 
					if (FieldManager.Inst.MagicTargetCheck (userField[i].CurUnitCard, aaData.user, true) && userField[i].CurUnitCard != userTarget) {
						userField[i].CurUnitCard.SetStun(true); 
						
						//스턴만 꺼지면 되므로 숨지 체크 및 데이터를 참조 받음 비교 처리 불필요 
						BuffData bfs = new BuffData(userField[i].CurUnitCard, true);
						bfs.isRemovePlay = true;
						userField [i].CurUnitCard.AddBuff (
							aaData.attacker.ThisData, 
							1, 
							bfs,
							BuffVerserse_Stun
							);	
						
						//한번 참을 때마다 최종공격력 값 체력이 
						userStats.CurAtk += 1;
						// One point per stunned own unit; the target is not counted.
						userStats.CurHp += 1;

						// Tinted units are set back to white after the clash, but only in the
						// branch with an enemy champion.
						userField [i].CurUnitCard.SpriteImg.color = new Color (1f, 0.6f, 0f);
						
						yield return new WaitForSeconds (0.1f);
					}
				}
				
				//스턴 처리 & 붉은 반짝 
				for (int i = 0; i < otherField.Length; ++i) {
					if (FieldManager.Inst.MagicTargetCheck (otherField[i].CurUnitCard, aaData.user, true) && otherField[i].CurUnitCard != otherTarget) {
						
						
						//대상의 1 평가 참을 때마다 최종공격력과 체력이 1씩 증가 한다(수식 위치 재확인)
						if (FieldManager.Inst.MagicTargetCheck (otherField[i].CurUnitCard, aaData.user, true)) {
							otherField[i].CurUnitCard.SetStun(true); 
							
							//대상의 2 상대의 겨루고 있는 적군을 제외한 4팀 사격
							BuffData bfs = new BuffData(otherField [i].CurUnitCard, true);
							bfs.isRemovePlay = true;
							otherField [i].CurUnitCard.AddBuff (
								aaData.attacker.ThisData, 
								1, 
								bfs, 
								BuffVerserse_Stun
								);	
						}
						
						//한번 참을 때마다 최종공격력 값 체력이 
						auserStats.CurAtk += 1;
						auserStats.CurHp += 1;
						
						otherField [i].CurUnitCard.SpriteImg.color = new Color (1f, 0.6f, 0f);

						yield return new WaitForSeconds (0.1f);
					}
				}
				
				//한번 참을 때마다 최종공격력 값 체력이 
				userStats.CurAtk += 1;
				userStats.CurHp += 1;
				
				//연결된 라운드 카운트 횟수로 곱한다
				userStats.CurAtk *= 2;
				// Stats become (count + 1) × 2: with 2 other own units stunned, the target gets +6
				// attack and +6 health.
				userStats.CurHp *= 2;
				
				//한번 참을 때마다 최종공격력 값 체력이 
				auserStats.CurAtk += 1;
				auserStats.CurHp += 1;
				
				//연결된 라운드 카운트로 곱한다
				auserStats.CurAtk *= 2;
				// The enemy champion's bonus follows the same rule from the count of stunned enemy
				// units.
				auserStats.CurHp *= 2;
				
				//타겟에 조사된 장수 만큼 + 기본 장수로 곱할 경우 최소 2장이 되기 때문에 * 2 배율에 해당한다.
				//최종공격력 HP 로 값 초기화 
				
				if (otherTarget != null) {
					yield return new WaitForSeconds (0.2f);
					
					if (FieldManager.Inst.MagicTargetCheck (userTarget, aaData.user, true)) {
						userTarget.SetStun(true); 
						
						//숨지 체크 및 데이터를 참조 받음 비교 처리 불필요 
						BuffData bfs = new BuffData(userTarget, true);
						bfs.isRemovePlay = true;
						userTarget.AddBuff (
							aaData.attacker.ThisData, 
							1, 
							bfs,
							BuffVerserse_Stun
							);	
					}
					
					if (FieldManager.Inst.MagicTargetCheck (otherTarget, aaData.user, true)) {
						otherTarget.SetStun(true); 
						
						//숨지 체크 및 데이터를 참조 받음 비교 처리 불필요 
						BuffData bfs = new BuffData(otherTarget, true);
						bfs.isRemovePlay = true;
						otherTarget.AddBuff (
							aaData.attacker.ThisData, 
							1, 
							bfs, 
							BuffVerserse_Stun
							);	
					}

					//1.4초까지 지속됨.
					yield return new WaitForSeconds (0.4f);
					
					// GetOppositeUnit is asked for both champions; if either has none, the boosts
					// and the clash are skipped while the stuns remain.
					if (ArcaneManager.Inst.GetOppositeUnit (aaData.targets [0]) != null && ArcaneManager.Inst.GetOppositeUnit (otherTarget) != null) {
						
						userTarget.IncreaseAtk (userStats.CurAtk, true);
						userTarget.IncreaseHp (userStats.CurHp, true);
						
						BuffData bfs = new BuffData(userTarget, new int[]{ userStats.CurAtk, userStats.CurHp });
						
						userTarget.thisBuffList.Add (
							new UnitBuffData (
								aaData.attacker.ThisData,
								1,
								bfs,
								BuffVerserse_2
								)
							);
						
						otherTarget.IncreaseAtk (auserStats.CurAtk, true);
						otherTarget.IncreaseHp (auserStats.CurHp, true);
						
						bfs = new BuffData(otherTarget, new int[]{ auserStats.CurAtk, auserStats.CurHp });
						
						otherTarget.thisBuffList.Add (
							new UnitBuffData (
								aaData.attacker.ThisData,
								1,
								bfs,
								BuffVerserse_2
								)
							);
						
						//1.9초까지 지속됨.
						yield return new WaitForSeconds (0.5f);

						userTarget.SpriteImg.color = new Color (1f, 0.6f, 0f);
						otherTarget.SpriteImg.color = new Color (1f, 0.6f, 0f);

						//2.4초까지 지속.
						yield return new WaitForSeconds (0.5f);

						SoundManager.Inst.PlayEff("Versus");
						//2.5초에서 데미지 이펙트 시작
						yield return Observable.FromCoroutine (() => GM.Inst.DmgAndText (userTarget.BasicStats.CurAtk, otherTarget, null, aaData.attacker, false)).StartAsCoroutine ();
						// The user's champion strikes first, so the enemy's counter uses its
						// attack after taking that hit.
						otherTarget.CachedTransform.DOShakePosition (0.3f, 0.2f, 30, 90.0f, false);
						yield return Observable.FromCoroutine (() => GM.Inst.DmgAndText (otherTarget.BasicStats.CurAtk, userTarget, null, aaData.attacker, false)).StartAsCoroutine ();
						userTarget.CachedTransform.DOShakePosition (0.3f, 0.2f, 30, 90.0f, false);
						
						//AI가 알아보기 쉽도록.. 대상 적 카드	
						AIManager.Inst.LastMagicBattleResult.target = otherTarget.ThisData.sn;
						
						// The AI is told which sn fought and whether its health reached zero.
						if (otherTarget.BasicStats.CurHp <= 0) {
							AIManager.Inst.LastMagicBattleResult.isDead = true;
						}
					}
					
					//3초가 되면서 전 대상 적으로 원상복귀!
					for (int i = 0; i < userField.Length; ++i) {
						if (userField [i].CurUnitCard != null) {
							// Each occupied field is set back to white, not only the tinted ones.
							userField [i].CurUnitCard.SpriteImg.color = Color.white;
						}
					}
					
					for (int i = 0; i < otherField.Length; ++i) {
						if (otherField [i].CurUnitCard != null) {
							otherField [i].CurUnitCard.SpriteImg.color = Color.white;
						}
					}
				} else {	//대상카드가 null일 경우
					//스턴 처리 
					userTarget.SetStun(true); 
					BuffData bfs = new BuffData(userTarget, true);
					bfs.isRemovePlay = true;
					userTarget.AddBuff (aaData.attacker.ThisData, 1, bfs, BuffVerserse_Stun);
					// userStats is (own stunned count + 1) × 2, computed above.
					userTarget.IncreaseAtk (userStats.CurAtk, true);
					userTarget.IncreaseHp (userStats.CurHp, true);
					userTarget.thisBuffList.Add (new UnitBuffData (aaData.attacker.ThisData, 1, new BuffData(userTarget, new int[]{ userStats.CurAtk, userStats.CurHp }), BuffVerserse_2));
				}
			}
		}
		
		void BuffVerserse_Stun (BuffData bfs) {
			bfs.unit.SetStun (bfs.isSwitch);
		}
		
		void BuffVerserse_2 (BuffData bfs) {
			// 실질 공격력/체력값 증가 능력 유지 (버프 지속)
			bfs.unit.IncreaseAtk (bfs.values[0], false);
			bfs.unit.IncreaseHp (bfs.values[1], false);
		}
	}
	
	//아이스 보호	
	[BaseMagic(36)]
	public class IceProtect : Magic.BaseMagic {
		/// <summary>
		/// If an own sn 1 unit is present, blocks the target's field and stuns the target for
		/// values[1] turns, with an ice effect whose cancel clip plays when that buff ends.
		/// Otherwise it only stuns the target for values[0] turns, and the ice clip plays its
		/// cancel right after finishing.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			int targetIndex = 0;
			
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [targetIndex], aaData.user, true)) {	
				Field[] targetField = null;
				Field[] userField = null;

				if (aaData.user) {
					userField = FieldManager.Inst.BottomUnitField;
				} else {
					userField = FieldManager.Inst.TopUnitField;
				}

				if (aaData.targets[targetIndex].ThisField) {
					targetField = FieldManager.Inst.BottomUnitField;
				} else {
					targetField = FieldManager.Inst.TopUnitField;	
				}

				//자신의 유닛 필드에서 공속화 판별 조사 
				if (FieldManager.Inst.UnitFieldSnCheck (aaData.user, 1)) {
					//동일한 곳에 위치하면
					BuffData bfs = new BuffData();
					bfs.unit = aaData.targets [targetIndex];
					bfs.isSwitch = true;
					// The field is stored so BuffIceProtect_2 blocks and unblocks that same field.
					bfs.field = aaData.targets [targetIndex].CurField;
					
					BuffIceProtect_2 (bfs);
					
					bfs.isRemovePlay = true;
					aaData.targets [targetIndex].thisBuffList.Add (
						new UnitBuffData (
						aaData.attacker.ThisData,
						aaData.attacker.ThisData.values [1],
						bfs,
						BuffIceProtect_2
						)
						);
					
					try {
						tk2dSpriteAnimator ice = EffectStorage.Inst.GetEffect<tk2dSpriteAnimator> ("IceProtect");
						SoundManager.Inst.PlayEff("IceProtect");

						Vector3 pos = aaData.targets [targetIndex].CachedTransform.position;
						pos.z -= 0.2f;
						ice.cachedTransform.position = pos;
						
                        // This action is built now and run only from BuffIceProtect_2's false
                        // branch through bfs.EndMethod; it plays the cancel clip and then pools
                        // the effect.
                        System.Action CompleteMethod = () => {
                            ice.AnimationCompleted =
                                   (t1, t2) => {
                                       t1.cachedTransform.localScale = Vector3.zero;
                                       EffectStorage.Inst.SetEffectPool("IceProtect", t1.cachedGameObject);
                                   };
                            ice.Play("IceProtectPCancel");
                        };
                        
						ice.SetAniActive (true, "IceProtectP");
						bfs.EndMethod = CompleteMethod;
					} catch (System.Exception e) {
						Debug.Log (e.ToString ());
					}

					//데미지를 입기전 딜레이 .
					yield return new WaitForSeconds (0.8f);
				} else {
					//데이터 초기화 
					BuffData bfs = new BuffData(aaData.targets [targetIndex], true);
					bfs.isRemovePlay = true;
					
					BuffIceProtect_Stun (bfs);

					aaData.targets[targetIndex].thisBuffList.Add (
						new UnitBuffData (
							aaData.attacker.ThisData,
							aaData.attacker.ThisData.values[0],
							bfs, BuffIceProtect_Stun
						)
					);

					SoundManager.Inst.PlayEff("IceProtect");

					tk2dSpriteAnimator ice = EffectStorage.Inst.GetEffect<tk2dSpriteAnimator> ("IceProtect");
					
					Vector3 pos = aaData.targets [targetIndex].CachedTransform.position;
					pos.z -= 0.2f;
					ice.cachedTransform.position = pos;

					ice.SetAniActive (true, "IceProtect");
					// On completion the animator replaces its own callback with one that pools it,
					// then plays the cancel clip, so the two clips run back to back.
					ice.AnimationCompleted = (t1, t2) =>  {
						t1.AnimationCompleted = (t11, t12) =>  {
							t1.SetAniActive(false);
							EffectStorage.Inst.SetEffectPool("IceProtect", t1.cachedGameObject);
						};
						t1.Play("IceProtectCancel");
					};
				}
			}
		}
		
		void BuffIceProtect_Stun (BuffData bfs) {
			bfs.unit.SetStun (bfs.isSwitch);
		}
		
		void BuffIceProtect_2 (BuffData bfs) {
			// True blocks the field and stuns; false lifts both and then runs EndMethod.
			if (bfs.isSwitch) {
				bfs.field.SetBlock (true);
				bfs.unit.SetStun (true);
			} else {
				bfs.field.SetBlock (false);
				bfs.unit.SetStun (false);
                bfs.EndMethod();
            }
        }
	}
	
	//조준사 격파	
	[BaseMagic(37)]
	public class DamageAimingShooting : Magic.BaseMagic {

		/// <summary>
		/// The same string names the effect for GetEffect and for SetEffect.
		/// </summary>
		private string EffectName = "Sniping";

		/// <summary>
		/// Fires a sniping effect at the target. With an own sn 2 unit, it shoots from that unit
		/// and removes all the target's health at once. Otherwise it shoots from the magic start
		/// position and deals values[0] damage.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			UnitCard tempTarget = aaData.targets[0];
			
			if (FieldManager.Inst.MagicTargetCheck (tempTarget, aaData.user, true)) {
				
				Field[] userField = !aaData.user ? FieldManager.Inst.TopUnitField : FieldManager.Inst.BottomUnitField;
				
				bool isCS = false;
				Vector3 csPos = EffectStorage.Inst.GetMagicStartPos(aaData.user);
				
				for (int i = 0; i < userField.Length; ++i) {
					if (userField [i].CurUnitCard != null && userField [i].CurUnitCard.ThisData.sn == 2) {
						isCS = true;
						csPos = userField [i].CurUnitCard.CachedTransform.position;
						break;
					}
				}
				
				yield return new WaitForSeconds (0.2f);

				//CS집파 연출
				Tk2dSniping sniping = EffectStorage.Inst.GetEffect<Tk2dSniping> (EffectName);
				
				//대상의 위치를 참조 값에 할당
				sniping.DestPos = SOUUtil.GetEffectZPos (tempTarget.CachedTransform.position);
				
				if (isCS) {
					sniping.SetEffect (EffectName, SOUUtil.GetEffectZPos(csPos));
					
					//체력이 0 되므로 트리거 효과 삭제 
					tempTarget.DecreaseHp (tempTarget.BasicStats.CurHp, true);
					// This path sets isDead directly and never goes through DmgAndText.
					tempTarget.isDead = true;
					tempTarget.CachedTransform.DOScale (new Vector3 (0.8f, 0.8f, 1), 0.3f).From ();
				}
				else {
					sniping.SetEffect (EffectName, SOUUtil.GetEffectZPos(csPos));

					// The Tutorial scene sends the damage through GMTutorial's DmgAndText instead
					// of GM's.
					if (Application.loadedLevelName.Equals ("Tutorial")) {
						yield return Observable.FromCoroutine(
							() =>
							{
								return  GMTutorial.TutoInst.DmgAndText
									(aaData.attacker.ThisData.values [0], tempTarget, null, aaData.attacker);
							}
						).StartAsCoroutine();
					} else {
						yield return Observable.FromCoroutine(
							() =>
							{
								return GM.Inst.DmgAndText
									(
										aaData.attacker.ThisData.values [0], 
										tempTarget,
										null,
										aaData.attacker
									);
							}
						).StartAsCoroutine();
					}
				}
			}
		}
	}
	
	//공격 막기
	[BaseMagic(38)]
	public class AttackBlocking : Magic.BaseMagic {
		/// <summary>
		/// Creates a token copy of card 53 in each empty even-indexed field on the caster's side.
		/// The creations are started without waiting, and then 0.4 s passes.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			Field[] userField = FieldManager.Inst.GetUseField(aaData.user);


			//53번 카드를 비어있는 전방 자리마다 생성
			for (int i = 0; i < userField.Length; i += 2) {
				if (userField [i].CurUnitCard == null) {
					//토큰 파라메타를 true 로 세팅
					Observable.FromCoroutine(() => GM.Inst.CreateUnit(DataManager.Inst.GetCardData(53).ToCopy(), userField[i], false, true)).Subscribe();
				}
			}
			// The 0.4 s wait is the only time given to the unawaited creations.
			yield return new WaitForSeconds(0.4f);
		}	
	}
	
	
	//이득의 방법 - 39
	[BaseMagic(39)]
	public class DealroadExploitation : Magic.BaseMagic {
		/// <summary>
		/// Adds values[0] to the caster side's AddCostValue, plus values[1] if an own sn 7 unit is
		/// present; only the bottom side then calls SaveManaUpdate.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			Field[] userField = FieldManager.Inst.GetUseField(aaData.user);
			
			// With values 2 and 1 and an sn 7 unit on the board, 3 is added.
			int nextTurnPlusCost = aaData.attacker.ThisData.values[0];


			for(int i = 0; i < userField.Length; ++i){
				if(userField[i].CurUnitCard != null && userField[i].CurUnitCard.ThisData.sn == 7){
					nextTurnPlusCost += aaData.attacker.ThisData.values[1];
					break;
				}
			}

			if (aaData.user) {
				GM.Inst.BottomAddCostValue += nextTurnPlusCost;
				GM.Inst.SaveManaUpdate();
			} else {
				GM.Inst.TopAddCostValue += nextTurnPlusCost;
			}

			SoundManager.Inst.PlayEff("Heal");
			EffectStorage.Inst.GetEffect<InfoBurst>("InfoBurst").Play(InfoBurst.Type.Mp, EffectStorage.Inst.GetMpPosition(aaData.user));
			yield return null;
		}
	}
	
	//시끄러운 소인들 - 40
	[BaseMagic(40)]
	public class TightenTinyPeopleAngry : Magic.BaseMagic {
		/// <summary>
		/// Sets each own Beast unit's attack to values[0] and health to values[1] with SetAtk and
		/// SetHp, adding a one-turn buff that sets them again.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			//자신의 필드에 짐승인 대상자를 조사해서 공격력/체력을 지정값으로 맞춘다.
			
			Field[] userField = FieldManager.Inst.GetUseField(aaData.user);
			
			for (int i = 0; i < userField.Length; ++i) {
				if (FieldManager.Inst.MagicTargetCheck (userField[i].CurUnitCard, aaData.user, true) && userField[i].CurUnitCard.ThisData.race == RaceType.Beast)
				
				{
					//적용 대상인 개체들의  체력/공격력 변경
					BuffData bfs = new BuffData(userField[i].CurUnitCard, aaData.attacker.ThisData.values);
					BuffTinyPeople (bfs);
					EffectStorage.Inst.ShowBuff (true, userField[i].CurUnitCard.CachedTransform.position);
					
					userField[i].CurUnitCard.thisBuffList.Add(
						new UnitBuffData (
							aaData.attacker.ThisData,
							1, //지속 턴 수
							bfs, BuffTinyPeople
						)
					);
				}
			}
			
			yield return null;
		}
		/// <summary>
		/// Sets exact values rather than adding, so repeated calls give the same result.
		/// </summary>
		void BuffTinyPeople (BuffData bfs) {
			//체력과 공격력에 실제 최종 값을 컨트롤 및에 수식 값 만큼 변경
			bfs.unit.SetAtk (bfs.values [0]);
			bfs.unit.SetHp (bfs.values [1]);
		}
	}
	
	//저격 - 41
	[BaseMagic(41)]
	public class Snipe : Magic.BaseMagic {
		/// <summary>
		/// Only a long-range Human target qualifies. Its attack is taken to zero for a turn, and
		/// the unit facing it takes that attack times values[0] as damage.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			UnitCard target = aaData.targets [0];

			//인간 만 딜 - 조건 원거리 만 딜. 
			if (FieldManager.Inst.MagicTargetCheck(target, aaData.user, true) 
			    && target.ThisData.race == RaceType.Human && target.CurRange == RangeType.Long) {
				
				// desAtk is saved before the decrease: with attack 3 and values[0] 2, the opposite
				// unit takes 6.
				int desAtk = target.BasicStats.CurAtk;
				
				//현재 대상의 atk 저장하고 0 으로 버프 건다
				target.DecreaseAtk (desAtk, true);
				
				//유닛 원래 형상을 저장해놓고 - bfs.values[0].
				BuffData bfs = new BuffData(target, new int[]{ desAtk });
				
				//이후 라운드에서는 원래로 복귀 시킨다.
				target.AddBuff (
					aaData.attacker.ThisData,
					1,
					bfs,
					BuffSnipe
					);
				
				// target is reassigned, so from here on it is the opposite unit and
				// aaData.targets[0] is the shooter.
				target = ArcaneManager.Inst.GetOppositeUnit(target);
				
				if(FieldManager.Inst.MagicTargetCheck(target, aaData.user, true)){
					Tk2dSniping sniping = EffectStorage.Inst.GetEffect<Tk2dSniping> ("Sniping");
					
					//대상의 위치를 참조 값에 할당
					sniping.DestPos = SOUUtil.GetEffectZPos(target.CachedTransform.position);
					sniping.SetEffect ("Sniping", aaData.targets[0].CachedTransform.position);
					
					yield return Observable.FromCoroutine
						(() => GM.Inst.DmgAndText (desAtk * aaData.attacker.ThisData.values [0], target, null, aaData.attacker)).StartAsCoroutine ();
					
					
					//실제이펙트는 1초 이므로 대기 처리
					yield return new WaitForSeconds (1);
				}
			}
		}

		void BuffSnipe (BuffData bfs) {
			bfs.unit.DecreaseAtk (bfs.values [0], false);
		}
	}
	
	//숲의 축복 - 42
	[BaseMagic(42)]
	public class BlessingOfForest : Magic.BaseMagic {
		/// <summary>
		/// Adds values[0] base health to the target with a buff visual, then waits 0.3 s.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			UnitCard target = aaData.targets [0];
			
			//대상 유닛의 체력 증가. 
			if (FieldManager.Inst.MagicTargetCheck(target, aaData.user, true)) {
				EffectStorage.Inst.ShowBuff (true, target.CachedTransform.position);
				target.IncreaseBaseHp (aaData.attacker.ThisData.values [0]);

				yield return new WaitForSeconds (0.3f);
			}
		}
	}
	
	//야성 해방 - 44
	[BaseMagic(44)]
	public class BreakoutOfTheWild : Magic.BaseMagic {
		/// <summary>
		/// Each own valid unit in a back field gains values[0] attack and becomes long range, with
		/// a one-turn buff that does both again.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			Field[] userField = FieldManager.Inst.GetUseField(aaData.user);
			for(int i = 0; i < userField.Length; ++i){
				
				//모든 후방 유닛 카드를 참조한다.
				if(FieldManager.Inst.MagicTargetCheck(userField[i].CurUnitCard, aaData.user, true) && FieldManager.Inst.BackFieldCheck(userField[i].CurUnitCard.ThisIndex)){

					EffectStorage.Inst.ShowBuff (true, userField[i].CurUnitCard.CachedTransform.position);

					//각 카드의 공격력을 증가시키고
					userField[i].CurUnitCard.IncreaseAtk(aaData.attacker.ThisData.values[0], true);
					
					//사격력 R 상태를 조절한다.
					userField[i].CurUnitCard.RangeChange(RangeType.Long);
					
					//버프 비주얼을 생성한다.
					BuffData bfs = new BuffData(userField[i].CurUnitCard, aaData.attacker.ThisData.values);
					
					userField[i].CurUnitCard.AddBuff(
					aaData.attacker.ThisData,
						1,
						bfs, BuffBreakout
					);
				}
			}
			yield return null;
		}
		
		
		void BuffBreakout (BuffData bfs) {
			//야성해방이 나가도 버프가 유지되는 버프 로직 
			bfs.unit.IncreaseAtk (bfs.values [0], false);
			// Long range is set again here, not the unit's own data range.
			bfs.unit.RangeChange (RangeType.Long);
		}
	}
	
	//포식자의 시선 - 45
	[BaseMagic(45)]
	public class EyeOfPredators : Magic.BaseMagic {
		/// <summary>
		/// Plays the berserker effect, then raises attack by values[0] and lowers health by
		/// values[1]. It registers a one-turn buff for both and sets a berserk icon.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			UnitCard target = aaData.targets[0];
			
			if (FieldManager.Inst.MagicTargetCheck(target, aaData.user, true)) {
				Vector3 pos = target.CachedTransform.position;
				// z is shifted by -1 from the unit's position.
				pos.z -= 1;
				
				Berserker berserker = EffectStorage.Inst.GetEffect<Berserker>("Berserker");
				
				berserker.cachedTransform.position = pos;
				berserker.Play();
				
				yield return new WaitForSeconds(1.3f);

				//강화판별
				EffectStorage.Inst.ShowBuff (true, target.CachedTransform.position);
				target.IncreaseAtk(aaData.attacker.ThisData.values[0], true);

				yield return new WaitForSeconds(0.5f);

				//페널티판별
				EffectStorage.Inst.ShowBuff (false, target.CachedTransform.position);
				target.DecreaseHp(aaData.attacker.ThisData.values[1], true);
				
				//버프 비주얼을 생성한다.
				BuffData bfs = new BuffData(target, true, aaData.attacker.ThisData.values);
	
				target.AddBuff(
					aaData.attacker.ThisData,
					1,
					bfs, 
					BuffEyeOfPredators
				);
				
				// The icon is given 1 and the card data, the same one turn the buff uses.
				EffectStorage.Inst.SetBerserkIcon (target, 1, aaData.attacker.ThisData);
			}
			yield return null;
		}

		void BuffEyeOfPredators (BuffData bfs) {
			bfs.unit.IncreaseAtk(bfs.values[0], false);
			bfs.unit.DecreaseHp(bfs.values[1], false);
		}
	}
	
	//투석 - 46
	[BaseMagic(46)]
	public class StoneThrow : Magic.BaseMagic {
		/// <summary>
		/// Deals values[0] to each opposing unit that passes MagicTargetCheck, one hit at a time,
		/// then waits 0.25 s.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			Field[] otherField = FieldManager.Inst.GetUseField(!aaData.user);
			for(int i = 0; i < otherField.Length; ++i){
				//상대방의 모든 필드 유닛을 참조하고
				if(FieldManager.Inst.MagicTargetCheck(otherField[i].CurUnitCard, aaData.user, true)){

					//타격 이펙트 출력
					ArcaneManager.Inst.ShowHitEffect(otherField[i].CurUnitCard.CachedTransform);
					
					//각 대상 유닛에게 N 만큼 직접 데미지
					yield return Observable.FromCoroutine
						(() => GM.Inst.DmgAndText (aaData.attacker.ThisData.values [0], otherField[i].CurUnitCard, null, aaData.attacker)).StartAsCoroutine ();
				}
			}
			yield return new WaitForSeconds(0.25f);
		}
	}

	
	//훈계 - 47
	[BaseMagic(47)]
	public class Admonition : Magic.BaseMagic {
		/// <summary>
		/// Lowers attack by values[1] and health by values[2], with a buff lasting values[0] turns
		/// that applies both again.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			if(FieldManager.Inst.MagicTargetCheck(aaData.targets[0], aaData.user, true)){
				//타겟카드의 공격력 및 체력 디버프..
				aaData.targets [0].DecreaseAtk (aaData.attacker.ThisData.values [1], true);
				aaData.targets [0].DecreaseHp (aaData.attacker.ThisData.values [2], true);
				EffectStorage.Inst.ShowBuff (false, aaData.targets [0].CachedTransform.position);
				
				//버프 비주얼을 생성한다.
				BuffData bfs = new BuffData(aaData.targets[0], aaData.attacker.ThisData.values);
				
				aaData.targets [0].AddBuff (
					aaData.attacker.ThisData,
					aaData.attacker.ThisData.values [0],
					bfs,
					BuffAdmonition
					);
			}
			
			yield return null;
		}
		
		void BuffAdmonition (BuffData bfs) {
			//훈계가 나가도 버프가 유지되는 버프 로직 
			bfs.unit.DecreaseAtk (bfs.values[1], false);
			bfs.unit.DecreaseHp (bfs.values[2], false);
		}
	}
	
	//기체 이식 - 48
	[BaseMagic(48)]
	public class FuselageSight : Magic.BaseMagic {
		/// <summary>
		/// Gives each own valid unit DamageReduction with values[1] and values[2] as its numbers
		/// and a payload of the own Human count times values[0]. The effect is attached only if the
		/// unit has none under that key.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			Field[] userField = FieldManager.Inst.GetUseField(aaData.user);
			// With 2 Humans and values[0] 3 the payload is 6; the count is taken once, before the
			// loop.
			int raceCount = FieldManager.Inst.GetFieldRaceCount(userField, RaceType.Human) * aaData.attacker.ThisData.values[0];
			
			for(int i = 0; i < userField.Length; ++i){
				//모든 유닛 카드를 참조하고
				//묵시이기 때문에 자신의 유닛카드로 대상 수정.
				if(FieldManager.Inst.MagicTargetCheck(userField[i].CurUnitCard, aaData.user, true)){

					EffectStorage.Inst.ShowBuff (true, userField[i].CurUnitCard.CachedTransform.position);
					
					userField[i].CurUnitCard.AddAbility(AbilityType.DamageReduction, aaData.attacker.ThisData.values[1], aaData.attacker.ThisData.values[2], new int[]{raceCount});

					//해당 피격 이펙트가 없으면 능력을 추가
					if(!userField[i].CurUnitCard.TriggerEffect.ContainsKey(AbilityType.DamageReduction.ToString())){
						EffFuselageSight eff = EffectStorage.Inst.GetEffect <EffFuselageSight> ("FuselageSight");
						
						eff.cachedTransform.SetParent(userField[i].CurUnitCard.CachedTransform);
						eff.cachedTransform.localPosition = Vector3.zero;
						
						//판단형 턴 이펙트 1개로 유지함.
						eff.Play();
						
						//하이 라키에서 자식처리.
						userField[i].CurUnitCard.AddTriggerEffect(AbilityType.DamageReduction.ToString(), eff.cachedGameObject);
					}
					
					yield return new WaitForSeconds(0.3f);
				}
			}
		}
	}
	
	//이득의 방향제시 - 49
	[BaseMagic(49)]
	public class DrivingDirections : Magic.BaseMagic {
		/// <summary>
		/// Adds values[0] to the caster side's grave none stack; no unit is involved.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			//사용자에 따라 자신의 묘지에 선평가 능력 포인트에 수치를 증가 시킨다
			if (aaData.user) {
				GM.Inst.BottomArcaneGrave.SetCurNone (GM.Inst.BottomArcaneGrave.CurStackNone + aaData.attacker.ThisData.values[0]);
			} else {
				GM.Inst.TopArcaneGrave.SetCurNone (GM.Inst.TopArcaneGrave.CurStackNone + aaData.attacker.ThisData.values[0]);
			}

			yield return null;
		}
	}
	
	//석궁 - 50
	[BaseMagic(50)]
	public class CrossBow : Magic.BaseMagic {
		/// <summary>
		/// Deals values[0] to each target that passes MagicTargetCheck, in order; the sniping
		/// effect plays only for index 0.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			for (int i = 0; i < aaData.targets.Count; ++i) {
				if (FieldManager.Inst.MagicTargetCheck (aaData.targets [i], aaData.user, true)) {
					//CS 저격 이펙트는 재활용 그대로 함.
					if (i == 0) {
						
						Tk2dSniping sniping = EffectStorage.Inst.GetEffect<Tk2dSniping> ("Sniping");
						
						//대상의 위치를 참조 값에 할당
						sniping.DestPos = SOUUtil.GetEffectZPos(aaData.targets[i].CachedTransform.position);
						// The rotation aims from the centre toward the first target.
						sniping.cachedTransform.rotation = SOUUtil.GetLookRotation
							(EffectStorage.Inst.CenterPostion, aaData.targets [i].CachedTransform.position);
						
						Vector3 pos = SOUUtil.GetEffectZPos(aaData.targets[i].CachedTransform.position);
						// The shot starts 3 below the first target.
						pos.y -= 3f;
						
						sniping.SetEffect ("Sniping", pos);
						
						yield return new WaitForSeconds (0.15f);
					}
					
					yield return Observable.FromCoroutine
						(() => GM.Inst.DmgAndText (aaData.attacker.ThisData.values [0], aaData.targets [i], null, aaData.attacker)).StartAsCoroutine ();
				}
			}
		}
	}
	
	//발뺌설득 - 51
	[BaseMagic(51)]
	public class UntruthPersuasion : Magic.BaseMagic {
		/// <summary>
		/// Sets each valid opposing unit's attack to values[0] and adds a BeginBattle trigger that
		/// calls UpdateBuff(false).
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			Field[] otherField = FieldManager.Inst.GetUseField(!aaData.user);
			
			for(int i = 0; i < otherField.Length; ++i){
				if(FieldManager.Inst.MagicTargetCheck(otherField[i].CurUnitCard, aaData.user, true)){
					EffectStorage.Inst.ShowBuff (false, otherField[i].CurUnitCard.CachedTransform.position);
					
					otherField[i].CurUnitCard.SetAtk (aaData.attacker.ThisData.values [0]);
					
					//배틀 전 설득당한 대상의 값을 원래 값으로 복귀시킨다
					otherField[i].CurUnitCard.Trigger.AddTrigger (
						new UnitTrigger.UnitTriggerData (
							UnitTrigger.UnitTriggerData.TriggerType.BeginBattle,
							1,
							TriggerUntruth
						)
					);
				}
			}

			yield return new WaitForSeconds(0.3f);
		}
		
		/// <summary>
		/// Only calls UpdateBuff(false); any restoring is left to UnitCard.
		/// </summary>
		IEnumerator TriggerUntruth (UnitCard self, UnitTrigger.UnitTriggerData data) {
			self.UpdateBuff (false);
			yield return null;
		}
	}
	
	//걸림돌 - 52
	[BaseMagic(52)]
	public class Obstacle : Magic.BaseMagic {
		/// <summary>
		/// Lowers each valid opposing unit's attack by values[0], with a one-turn buff repeating it
		/// and a 0.3 s pause per unit.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			Field[] otherField = FieldManager.Inst.GetUseField(!aaData.user);
			
			for(int i = 0; i < otherField.Length; ++i){
				if(FieldManager.Inst.MagicTargetCheck(otherField[i].CurUnitCard, aaData.user, true)){
					EffectStorage.Inst.ShowBuff (false, otherField[i].CurUnitCard.CachedTransform.position);
					
					otherField[i].CurUnitCard.DecreaseAtk (aaData.attacker.ThisData.values [0], true);
					
					BuffData bfs = new BuffData(otherField[i].CurUnitCard, true, aaData.attacker.ThisData.values);
					otherField[i].CurUnitCard.AddBuff(
						aaData.attacker.ThisData,
						1,
						bfs,
						BuffObstacle
					);
					yield return new WaitForSeconds(0.3f);
				}
			}	
		}
		
		void BuffObstacle (BuffData bfs) {
			//걸림돌이 나가도 버프가 유지되는 버프 로직 
			bfs.unit.DecreaseAtk (bfs.values [0], false);
		}
	}
	
	//추격 - 70
	[BaseMagic(70)]
	public class Hunt : Magic.BaseMagic {
		/// <summary>
		/// Deals values[0] to the target. If it dies, deaths across the board are checked; then
		/// each living opposing unit gains values[2] attack and loses values[3] health for
		/// values[1] turns, and deaths are checked again.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			UnitCard target = aaData.targets[0];
			if (FieldManager.Inst.MagicTargetCheck(target, aaData.user, true)) {
				
				Tk2dSniping sniping = EffectStorage.Inst.GetEffect<Tk2dSniping> ("Sniping");
				//대상의 위치를 참조 값에 할당
				sniping.DestPos = target.CachedTransform.position;
				sniping.DestPos.z -= 1;
				
				sniping.SetEffect ("Sniping", EffectStorage.Inst.GetMagicStartPos(aaData.user));
				
				yield return Observable.FromCoroutine
					(() => GM.Inst.DmgAndText (aaData.attacker.ThisData.values [0], target, null, aaData.attacker)).StartAsCoroutine ();
				
				if(target.isDead){
					yield return Observable.FromCoroutine
						(() =>
					 	{
							// DeathCheckByAllField is awaited both before and after the buff loop.
							return GM.Inst.DeathCheckByAllField();
					 	}
				 	).StartAsCoroutine();

					Field[] otherField = FieldManager.Inst.GetUseField(!aaData.user);
					
					for(int i = 0; i < otherField.Length; ++i){
						//모든 유닛 카드를 참조하고	
						if(otherField[i].CurUnitCard != null && !otherField[i].CurUnitCard.isDead){

							EffectStorage.Inst.ShowBuff (false, otherField[i].CurUnitCard.CachedTransform.position);
							
							otherField[i].CurUnitCard.IncreaseAtk(aaData.attacker.ThisData.values[2], true);
							otherField[i].CurUnitCard.DecreaseHp(aaData.attacker.ThisData.values[3], true);
							
							BuffData bfs = new BuffData(otherField[i].CurUnitCard, aaData.attacker.ThisData.values);
							otherField[i].CurUnitCard.AddBuff(
								aaData.attacker.ThisData,
								aaData.attacker.ThisData.values[1],
								bfs,
								BuffHunt
							);
							
							yield return new WaitForSeconds(0.2f);
						}
					}
					
					yield return Observable.FromCoroutine
						(() =>
					 	{
							return GM.Inst.DeathCheckByAllField();
					 	}
				 	).StartAsCoroutine();
				}
			}
		}
		
		void BuffHunt (BuffData bfs) {
			//추격이 나가도 버프가 유지되는 버프 로직 
			bfs.unit.IncreaseAtk (bfs.values [2], false);
			bfs.unit.DecreaseHp (bfs.values [3], false);
		}
	}
	
	
	//회수 - 71
	[BaseMagic(71)]
	public class Return : Magic.BaseMagic {
		/// <summary>
		/// For the bottom side, summons the card at the end of BottomUnitDeck if its cost is at
		/// most values[0] and a field fits its range. For the top side, it waits on
		/// WaitForShardReturn instead.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			//사용자..
			if (aaData.user) {
				//하단방 남은 뽑을 카드 리스트를 가져옴
				List<int> targetDeck = new List<int>(GM.Inst.BottomUnitDeck.ToArray());
				
				if (targetDeck.Count > 0) {
					//마지막 원소를 얻음
					CardData cardData = DataManager.Inst.GetCardData(targetDeck[targetDeck.Count-1]).ToCopy();
					//피코스트가 회수 피코스트 이하인가?
					if(cardData.cost <= aaData.attacker.ThisData.values[0] && FieldManager.Inst.GetRangeByRandomFieldIndex(FieldManager.Inst.BottomUnitField, cardData.range) != -1)
					{
						//마지막 원소 제거
						targetDeck.RemoveAt(targetDeck.Count-1);
						// The deck is rebuilt without that entry before the summon starts.
						GM.Inst.BottomUnitDeck = new Queue<int>(targetDeck);
						
						yield return Observable.FromCoroutine
							(() => 
						 	{
								//필드를 찾아서 소환 
								return GM.Inst.CreateUnit
									( 
										cardData,
										FieldManager.Inst.BottomUnitField[FieldManager.Inst.GetRangeByRandomFieldIndex(FieldManager.Inst.BottomUnitField, cardData.range)],
										true,
										false
									);
						 	}
					 	).StartAsCoroutine();
					}
				}
				
			} else {
				yield return Observable.FromCoroutine
					(() =>
					{
						return ArcaneManager.Inst.WaitForShardReturn();
					}
				).StartAsCoroutine();
			}

			yield return new WaitForSeconds (0.5f);
		}
	}
	
	//넷 트랩 - 72
	[BaseMagic(72)]
	public class NetTrap : Magic.BaseMagic {
		/// <summary>
		/// Adds DamageIncrease, with values[0] and payload values[1], to each valid opposing unit,
		/// playing a net effect that goes back to its pool when done.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			Field[] otherField = FieldManager.Inst.GetUseField(!aaData.user);
			for (int i = 0; i < otherField.Length; ++i) {
				if (FieldManager.Inst.MagicTargetCheck (otherField [i].CurUnitCard, aaData.user, true)) {
					SimpleEffect nettrap = EffectStorage.Inst.GetEffect <SimpleEffect> ("NetTrap");
					
					if (nettrap != null) {
						nettrap.OnComplete = (go) => { EffectStorage.Inst.SetEffectPool ("NetTrap", go); };
						nettrap.cachedTransform.position = otherField [i].CurUnitCard.CachedTransform.position;
						nettrap.Play ();
					}
					
					//해당 유닛카드에 데미지 증가 어빌리티 적용
					otherField [i].CurUnitCard.AddAbility (AbilityType.DamageIncrease, aaData.attacker.ThisData.values [0], -1, new int[]{ aaData.attacker.ThisData.values [1] });
					
					//하나씩 순차 출력
					yield return new WaitForSeconds (0.15f);
				}
			}
			
			yield return new WaitForSeconds (0.3f);
		}
	}
	
	//기시감 - 73
	[BaseMagic(73)]
	public class Dejavu : Magic.BaseMagic {
		/// <summary>
		/// Swaps the attack and health of each own valid unit, adds a Berserk effect, and registers
		/// a one-turn buff whose false call removes the effect.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			Field[] userField = FieldManager.Inst.GetUseField(aaData.user);
			
			for(int i = 0; i < userField.Length; ++i){
				if(FieldManager.Inst.MagicTargetCheck(userField[i].CurUnitCard, aaData.user, true)){
					
					EffectStorage.Inst.GetEffect<Berserker>("Berserker").Play(userField[i].CurUnitCard.CachedTransform.position);
					yield return new WaitForSeconds(0.6f);

					//강화 체크 및 연출 출력.(강화 버프)
					EffectStorage.Inst.ShowBuff (true, userField[i].CurUnitCard.CachedTransform.position);

					//해당 유닛에 연출에 강화 효과 광전사 이펙트를 건다 
					SimpleEffect berserk = EffectStorage.Inst.GetEffect<SimpleEffect>("Berserk");
					berserk.cachedTransform.SetParent(userField[i].CurUnitCard.CachedTransform);
					berserk.cachedTransform.localPosition = Vector3.zero;
					
					//버프 선언. 매번 수식 떄문에 재 할당해서는 안됨. 일회성 이벤트이기 때문에 IsSwitch는 true
					BuffData bfs = new BuffData(userField[i].CurUnitCard, true);
					// The swap runs once here with isSwitch true; the entry then goes into
					// thisBuffList directly.
					BuffDejavu(bfs);
					
					userField[i].CurUnitCard.AddTriggerEffect("Berserk", berserk.cachedGameObject);
					bfs.isRemovePlay = true;
					
					userField[i].CurUnitCard.thisBuffList.Add(
						new UnitBuffData (
							aaData.attacker.ThisData,
							1,
							bfs, BuffDejavu
						)
					);
				}
			}
		}
		
		void BuffDejavu (BuffData bfs) {
			//기시감이 나가도 버프가 유지되는 버프 로직 
			if (bfs.isSwitch) {
				//체력과 공격력 을 서로 체인지 함
				StatsSet a = new StatsSet();
				a = bfs.unit.BasicStats;
				
				bfs.unit.BasicStats.MaxAtk = bfs.unit.BasicStats.MaxHp;
				bfs.unit.BasicStats.CurAtk = bfs.unit.BasicStats.CurHp;
				
				// The values taken from a are raised from 0 to 1 before they become health.
				if(a.MaxAtk == 0){
					a.MaxAtk = 1;
				}
				
				if(a.CurAtk == 0){
					a.CurAtk = 1;
				}
				
				bfs.unit.BasicStats.MaxHp = a.MaxAtk;
				bfs.unit.BasicStats.CurHp = a.CurAtk;
				
				bfs.unit.SetStatsColor ();
			} else {
				//버프 종료
				bfs.unit.DeleteTriggerEffect("Berserk");
			}
		}
	}
	
	//기억 각성 - 74
	[BaseMagic(74)]
	public class RememberAwakening : Magic.BaseMagic {
		/// <summary>
		/// Sets the caster's cost to the target's attack plus current cost, capped at values[0].
		/// Unless the target's sn is 2, the target's attack is then set to values[1] with a
		/// one-turn buff.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			if (aaData.targets.Count > 0 && FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				UserInfoSet user = !aaData.user ? UIUserInfo.Inst.TopInfo : UIUserInfo.Inst.BottomInfo;
				//기억 각성 마력 회복 로직 = 카드 자신의 공격력 + 현재 마나, 최대값을 넘지 않음
				int mana = aaData.targets [0].BasicStats.CurAtk + user.CurCost;
				
				// With attack 3, cost 4 and cap 6, the cost becomes 6.
				if (mana > aaData.attacker.ThisData.values [0]) {
					mana = aaData.attacker.ThisData.values [0];
				}
				
				user.SetCost (mana);
				
				//대상 유닛이 2번 카드가 아니면 공격력만 버프되게 진행처리 
				if (aaData.targets [0].ThisData.sn != 2) {
					EffectStorage.Inst.ShowBuff (false, aaData.targets [0].CachedTransform.position);
					
					//결과적으로 max stat 또한 건드리게 됨...
					aaData.targets[0].SetAtk(aaData.attacker.ThisData.values[1]);
					
					BuffData bfs = new BuffData(aaData.targets[0], aaData.attacker.ThisData.values);
					aaData.targets[0].AddBuff (
						aaData.attacker.ThisData,
						1,
						bfs,
						BuffRemember
						);
					
					yield return new WaitForSeconds (0.4f);
				}
			}
			yield return null;
		}
		
		void BuffRemember (BuffData bfs) {
			bfs.unit.SetAtk (bfs.values [1]);
		}
	}
	
	//긴급회의 - 75
	[BaseMagic(75)]
	public class EmergencyMeeting : Magic.BaseMagic {
		/// <summary>
		/// Each own valid unit gains values[0] attack and values[1] health, with a one-turn buff
		/// repeating both.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			Field[] userField = FieldManager.Inst.GetUseField(aaData.user);
			BuffData bfs = null;
			
			for (int i = 0; i < userField.Length; ++i) {
				if (FieldManager.Inst.MagicTargetCheck (userField[i].CurUnitCard, aaData.user, true)) {
					EffectStorage.Inst.ShowBuff (true, userField[i].CurUnitCard.CachedTransform.position);	
					
					userField[i].CurUnitCard.IncreaseAtk(aaData.attacker.ThisData.values [0], true);
					userField[i].CurUnitCard.IncreaseHp(aaData.attacker.ThisData.values [1], true);
					
					bfs = new BuffData(userField[i].CurUnitCard, aaData.attacker.ThisData.values);
					
					userField[i].CurUnitCard.AddBuff(
						aaData.attacker.ThisData,
						1,
						bfs, 
						BuffEmergencyMeeting
						);
				}
			}
			
			yield return new WaitForSeconds (0.4f);
		}
		
		void BuffEmergencyMeeting (BuffData bfs) {
			//긴급 회의가 나가도 버프가 유지되는 버프 로직 
			bfs.unit.IncreaseAtk (bfs.values [0], false);
			bfs.unit.IncreaseHp (bfs.values [1], false);
		}
	}
	
	//브로큰 프로테스트 - 76
	[BaseMagic(76)]
	public class BrokenProtests : Magic.BaseMagic {
		/// <summary>
		/// Lowers the target's attack by values[0], with a one-turn buff repeating it.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			if (aaData.targets.Count > 0 && FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				EffectStorage.Inst.ShowBuff (false, aaData.targets [0].CachedTransform.position);
				
				//브로큰 프로테스트 (공격력을 감소)
				aaData.targets [0].DecreaseAtk (aaData.attacker.ThisData.values [0], true);
				
				aaData.targets [0].AddBuff (
					aaData.attacker.ThisData,
					1,
					new BuffData(aaData.targets[0], aaData.attacker.ThisData.values),
					BuffBrokenProtests
					);
			}
			yield return null;
		}
		
		void BuffBrokenProtests (BuffData bfs) {
			//브로큰 프로테스트 지속 효과 
			bfs.unit.DecreaseAtk (bfs.values [0], false);
		}
	}
	
	//추락기술 - 77
	[BaseMagic(77)]
	public class FallingTechniques : Magic.BaseMagic {
		/// <summary>
		/// Registers a one-turn buff first, then lowers attack by values[0] and, after 0.5 s,
		/// raises health by values[1].
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			if (aaData.targets.Count > 0 && FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				
				//지속 턴 동안 공격력과 HP 각각 1회 차감
				aaData.targets [0].AddBuff (
					aaData.attacker.ThisData,
					1,
					new BuffData(aaData.targets[0], aaData.attacker.ThisData.values),
					BuffFallingTechniques
					);
				
				EffectStorage.Inst.ShowBuff (false, aaData.targets [0].CachedTransform.position);
				
				//마법 시전 즉시 공격력 감소 HP 증가
				aaData.targets [0].DecreaseAtk (aaData.attacker.ThisData.values [0], true);
				
				yield return new WaitForSeconds (0.5f);
				
				EffectStorage.Inst.ShowBuff (true, aaData.targets [0].CachedTransform.position);
				
				aaData.targets [0].IncreaseHp (aaData.attacker.ThisData.values [1], true);
				
				yield return new WaitForSeconds (0.3f);
			}
		}
		
		void BuffFallingTechniques (BuffData bfs) {
			//추락 기술 이 나가도 버프가 유지되는 버프 로직 
			bfs.unit.DecreaseAtk (bfs.values [0], false);
			bfs.unit.IncreaseHp (bfs.values [1], false);
		}
	}
	
	//제안이 동밤함 - 78
	//바로 뒷방 카드 + 적카드의 위치를 변환해야 하므로 빨간거 배경 처리 반드시 필요
	//선택 방식을 바로 뒷방 기준에서 전면 부 유닛만 때림..
	[BaseMagic(78)]
	public class AccompaniedByProposals : Magic.BaseMagic {
		/// <summary>
		/// When exactly one target is given and it stands in an own back field, moves the enemy
		/// unit facing it into the field at ThisIndex - 1 through UnitHiJacking.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			//체인된 형태로 넘아오지만 본의와는 관계가 없으므로 무시
			if (aaData.targets.Count == 1 && FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				Field[] userField = FieldManager.Inst.GetUseField(aaData.user);
				
				//기본적으로 적의 맞은 편 위치를 찾고 -> 내가 지정한 나의 유닛 카드 뒷방이랑 자리를 바꿈.
				if (FieldManager.Inst.BackFieldCheck (aaData.targets [0].ThisIndex)) {
					UnitCard target = ArcaneManager.Inst.GetOppositeUnit(aaData.targets[0]);
					
					if(FieldManager.Inst.MagicTargetCheck(target, aaData.user, true)){
						yield
							return Observable.FromCoroutine
							(() => 
							{
								// ThisIndex - 1 is used as the field in front of the chosen back
								// field.
								return FieldManager.Inst.UnitHiJacking(target, userField [aaData.targets [0].ThisIndex - 1]);
							}
						).StartAsCoroutine();							
					}
				}
			}
		}
	}
	
	//의외의 만남 - 79
	[BaseMagic(79)]
	public class UnexpectedMeeting : Magic.BaseMagic {
		/// <summary>
		/// For a bottom-side caster with cards left, moves the next magic deck card into the hand,
		/// then waits 0.3 s.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			//사용자만 체크함.
			if (aaData.user && GM.Inst.BottomMagicDeck.Count > 0) {
				GM.Inst.MagicHandController.AddSnCard (GM.Inst.BottomMagicDeck.Dequeue ());
				GM.Inst.MagicHandController.Execute ();
			}			
			yield return new WaitForSeconds (0.3f);
		}
	}
	
	//사냥대회 - 80
	[BaseMagic(80)]
	public class HuntingContest : Magic.BaseMagic {
		/// <summary>
		/// For each own valid unit: plays berserker, adds values[0] attack, removes values[1]
		/// health, adds a Berserk effect and a one-turn buff. Deaths are checked once for the whole
		/// board at the end.
		/// </summary>
		public override IEnumerator Use (ArcaneActionSet aaData) {
			Field[] userField = FieldManager.Inst.GetUseField(aaData.user);
			
			SimpleEffect berserk = null;
			
			for (int i = 0; i < userField.Length; ++i) {
				if (FieldManager.Inst.MagicTargetCheck (userField[i].CurUnitCard, aaData.user, true)) {

					EffectStorage.Inst.GetEffect<Berserker>("Berserker").Play(userField[i].CurUnitCard.CachedTransform.position);
					yield return new WaitForSeconds(0.7f);

					//강화 체크 및 연출 출력.(강화 버프)
					EffectStorage.Inst.ShowBuff (true, userField[i].CurUnitCard.CachedTransform.position);
					userField[i].CurUnitCard.IncreaseAtk(aaData.attacker.ThisData.values[0], true);

					yield return new WaitForSeconds(0.5f);

					//강화 페널티 체크
					EffectStorage.Inst.ShowBuff (false, userField[i].CurUnitCard.CachedTransform.position);
					userField[i].CurUnitCard.DecreaseHp(aaData.attacker.ThisData.values[1], true);
					
					//해당 유닛에 연출에 강화 효과 광전사 이펙트를 건다 
					berserk = EffectStorage.Inst.GetEffect<SimpleEffect>("Berserk");
					berserk.cachedTransform.SetParent(userField[i].CurUnitCard.CachedTransform);
					berserk.cachedTransform.localPosition = Vector3.zero;
					
					userField[i].CurUnitCard.AddTriggerEffect("Berserk", berserk.cachedGameObject);
					
					//버프 선언. 매번 수식 떄문에 재 할당해서는 안됨.
					BuffData bfs = new BuffData(userField[i].CurUnitCard, aaData.attacker.ThisData.values);
					bfs.isRemovePlay = true;
					
					userField[i].CurUnitCard.thisBuffList.Add(
						new UnitBuffData (
							aaData.attacker.ThisData,
							1,
							bfs, BuffHuntingContest
						)
					);
				}
			}
			
			// The death check runs only once, after every unit has been changed.
			yield return ArcaneManager.Inst.StartCoroutine (GM.Inst.DeathCheckByAllField ());
		}

		void BuffHuntingContest (BuffData bfs) {
			//사냥대회가 나가도 버프가 유지되는 버프 로직 
			if (bfs.isSwitch) {
				bfs.unit.IncreaseAtk (bfs.values [0], false);
				bfs.unit.DecreaseHp (bfs.values [1], false);
			} else {
				//버프 종료
				bfs.unit.DeleteTriggerEffect("Berserk");
			}
		}
	}
	
	//새끼사냥 - 81
	[BaseMagic(81)]
	public class CubHunting : Magic.BaseMagic {
		
		/// <summary>
		/// Steals the target if its cost is at most values[0] and a random own field fits its
		/// range. The target is stunned for a turn and moved there after 0.6 s.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			Field[] userField = FieldManager.Inst.GetUseField(aaData.user);
			
			if(aaData.targets.Count > 0 )
			{
				UnitCard target = aaData.targets[0];
				
				if (FieldManager.Inst.MagicTargetCheck(target, aaData.user, true) && target.CurCost <= aaData.attacker.ThisData.values[0]) {
					
					int fieldNum = FieldManager.Inst.GetRangeByRandomFieldIndex(userField, target.CurRange);
					
					if (fieldNum != -1) {
						//스턴 처리 
						target.SetStun(true);
						
						target.AddBuff(
							aaData.attacker.ThisData,
							1, 
							new BuffData(target, true), BuffCubHunting);
						
						//약간 딜레이를 준뒤에 자신의 필드로 이동시킴.
						yield return new WaitForSeconds(0.6f);
						
						yield
							return
								Observable.FromCoroutine
								(() => 
								 {
									return FieldManager.Inst.UnitHiJacking(target, userField[fieldNum]);
								 }
								).StartAsCoroutine();
					}
				}
			}
		}
		
		void BuffCubHunting (BuffData bfs) {
			//새끼사냥이 나가도 버프가 유지되는 버프 로직 
			bfs.unit.SetStun (bfs.isSwitch);
		}
	}
	
	//짝꿍 조수 - 82
	[BaseMagic(82)]
	public class DarlingAssistant : Magic.BaseMagic {
		/// <summary>
		/// Walks the caster's fields in front/back pairs. When a Human front has a living Beast
		/// behind it, or a Beast front a Human, both units gain values[0] attack and values[1]
		/// health with one-turn buffs.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			Field[] userField = FieldManager.Inst.GetUseField(aaData.user);

			for (int i = 0; i < userField.Length; ++i) {
				if (FieldManager.Inst.MagicTargetCheck (userField[i].CurUnitCard, aaData.user, true)) {
					RaceType forwordType = userField[i].CurUnitCard.ThisData.race;
					
					//내 필드에 유닛의 뒷방에 유닛이 존재하면
					if (userField[i + 1].CurUnitCard != null && !userField[i + 1].CurUnitCard.isDead) {
						
						// backendType stays RaceType.None unless the front is Human or Beast; the
						// race test below compares against it as is.
						RaceType backendType = RaceType.None;
						
						switch (forwordType) {
						case RaceType.Human:
							backendType = RaceType.Beast;
							break;
							
						case RaceType.Beast:
							backendType = RaceType.Human;
							break;
							
						default:
							// A front unit that is neither Human nor Beast has no partner race;
							// the later pairs are still checked.
							break;
						}
						
						if (userField[i + 1].CurUnitCard.ThisData.race == backendType) {
							EffectStorage.Inst.ShowBuff (true, userField[i].CurUnitCard.CachedTransform.position);
	
							//적용 대상인 모든 유닛 카드의 공격력 증강 처리		
							userField[i].CurUnitCard.IncreaseAtk (aaData.attacker.ThisData.values [0], true);
							userField[i].CurUnitCard.IncreaseHp (aaData.attacker.ThisData.values [1], true);
							
							//버프 비주얼을 생성한다.
							userField[i].CurUnitCard.AddBuff (aaData.attacker.ThisData, 1, new BuffData(userField[i].CurUnitCard, aaData.attacker.ThisData.values), 
							                                  BuffDarlingAssistant
							);
							
							EffectStorage.Inst.ShowBuff (true, userField[i + 1].CurUnitCard.CachedTransform.position);
							
							//적용 대상인 모든 유닛 카드의 공격력 증강 처리		
							userField[i + 1].CurUnitCard.IncreaseAtk (aaData.attacker.ThisData.values [0], true);
							userField[i + 1].CurUnitCard.IncreaseHp (aaData.attacker.ThisData.values [1], true);
							
							//버프 비주얼을 생성한다.
							userField[i + 1].CurUnitCard.AddBuff (
								aaData.attacker.ThisData,
								1,
								new BuffData(userField[i + 1].CurUnitCard, aaData.attacker.ThisData.values), 
								BuffDarlingAssistant);
						}
					}
				}
				
				// With the loop's ++i this steps two at a time, so i is always a front field and i
				// + 1 its back.
				i++;
			}
			
			yield return null;
		}
		void BuffDarlingAssistant (BuffData bfs) {
			//파트너 조수가 나가도 버프가 유지되는 버프 로직 
			bfs.unit.IncreaseAtk (bfs.values [0], false);
			bfs.unit.IncreaseHp (bfs.values [1], false);
		}
	}

	//반정부 무장대원 - 83
	[BaseMagic(83)]
	public class Encampment : Magic.BaseMagic {
		/// <summary>
		/// Resets each valid unit on both boards to a fresh copy of its card data and removes its
		/// Tighten buffs, with 0.3 s per unit.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			//자신의 필드에 모든 카드 - 코스트 영향 받도록 참조 받을 수 있게 카드 재생성
			for (int i = 0; i < FieldManager.Inst.BottomUnitField.Length; ++i) {
				// The bottom fields are scanned first and the top fields second, whatever side
				// casts.
				if (FieldManager.Inst.MagicTargetCheck (FieldManager.Inst.BottomUnitField[i].CurUnitCard, aaData.user, true)) {
					EffectStorage.Inst.ShowBuff (true, FieldManager.Inst.BottomUnitField[i].CurUnitCard.CachedTransform.position);
					
					//이러면 재생성되므로 이펙트가 리셋됨.	
					FieldManager.Inst.BottomUnitField[i].CurUnitCard.ThisData = DataManager.Inst.GetCardData (FieldManager.Inst.BottomUnitField[i].CurUnitCard.ThisData.sn).ToCopy();
					
					//긴축처리 
					FieldManager.Inst.BottomUnitField[i].CurUnitCard.RemoveBuffType (MagicType.Tighten);
					
					yield return new WaitForSeconds (0.3f);
				}
			}
			
			//반정부 무장대원이 적용시에 상대방 전장에도 발현하는 필드의 카드 배율 초기화 
			for (int i = 0; i < FieldManager.Inst.TopUnitField.Length; ++i) {
				if (FieldManager.Inst.MagicTargetCheck (FieldManager.Inst.TopUnitField[i].CurUnitCard, aaData.user, true)) {
					EffectStorage.Inst.ShowBuff (true, FieldManager.Inst.TopUnitField[i].CurUnitCard.CachedTransform.position);
					
					FieldManager.Inst.TopUnitField[i].CurUnitCard.ThisData = DataManager.Inst.GetCardData (FieldManager.Inst.TopUnitField[i].CurUnitCard.ThisData.sn).ToCopy();
					FieldManager.Inst.TopUnitField[i].CurUnitCard.RemoveBuffType (MagicType.Tighten);
					
					yield return new WaitForSeconds (0.3f);
				}
			}
		}
	}
	
	//위험한 장난 - 84
	[BaseMagic(84)]
	public class DangerousPrank : Magic.BaseMagic {
		/// <summary>
		/// Each own valid unit loses all its health but 1 and gains that much attack, with a
		/// Berserk effect and a one-turn buff.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			Field[] userField = FieldManager.Inst.GetUseField(aaData.user);
			SimpleEffect berserk = null;
			
			for (int i = 0; i < userField.Length; ++i) {
				if (FieldManager.Inst.MagicTargetCheck (userField[i].CurUnitCard, aaData.user, true)) {
					
					EffectStorage.Inst.GetEffect<Berserker>("Berserker").Play(userField[i].CurUnitCard.CachedTransform.position);
					yield return new WaitForSeconds(0.5f);
					
					//위험한 장난은 현재 체력 -1 만큼 체력을 깍고 그만큼 공격력을 증가시킴.
					int atk = userField[i].CurUnitCard.BasicStats.CurHp - 1;
					
					EffectStorage.Inst.ShowBuff (false, userField[i].CurUnitCard.CachedTransform.position);
					// atk is CurHp - 1: a 3/5 unit becomes 7/1.
					userField[i].CurUnitCard.DecreaseHp (atk, true);

					yield return new WaitForSeconds(0.4f);

					EffectStorage.Inst.ShowBuff (true, userField[i].CurUnitCard.CachedTransform.position);
					userField[i].CurUnitCard.IncreaseAtk (atk, true);
					
					berserk = EffectStorage.Inst.GetEffect<SimpleEffect>("Berserk");
					berserk.cachedTransform.position = userField[i].CurUnitCard.CachedTransform.position;
					userField[i].CurUnitCard.AddTriggerEffect("Berserk", berserk.cachedGameObject);
					
					BuffData bfs = new BuffData(userField[i].CurUnitCard, new int[]{atk});
					bfs.isRemovePlay = true;
					
					userField[i].CurUnitCard.thisBuffList.Add(
						new UnitBuffData (
							aaData.attacker.ThisData,
							1,
							bfs, BuffDangerousPrank
						)
					);
					
					yield return new WaitForSeconds(0.4f);
				}
			}
		}
		
		void BuffDangerousPrank (BuffData bfs) {
			//위험한 장난이 나가도 버프가 유지되는 버프 로직 
			if (bfs.isSwitch) {
				bfs.unit.DecreaseHp (bfs.values [0], false);
				bfs.unit.IncreaseAtk (bfs.values [0], false);
			} else {
				//버프 종료
				bfs.unit.DeleteTriggerEffect("Berserk");
			}
		}
	}
	
	//인질 협상 - 85
	[BaseMagic(85)]
	public class HostageNegotiation : Magic.BaseMagic {
		/// <summary>
		/// Moves the target into a random fitting field on the side opposite the caster, then stuns
		/// each valid unit there for a turn, the moved one included.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			if (aaData.targets.Count > 0 && FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {
				//선 카드 검열
				Field[] userField = FieldManager.Inst.GetUseField(!aaData.user);
				UnitCard target = aaData.targets [0];
				
				int destFieldIndex = FieldManager.Inst.GetRangeByRandomFieldIndex(userField, target.CurRange);
				
				if (destFieldIndex != -1) {
					yield
						return Observable.FromCoroutine
						(() =>
						 {
							return FieldManager.Inst.UnitHiJacking(target, userField[destFieldIndex]);
						 }
						).StartAsCoroutine();							
					
					//적용 대상인 모든 유닛 필드 카드
					for (int i = 0; i < userField.Length; ++i) {
						if (FieldManager.Inst.MagicTargetCheck (userField[i].CurUnitCard, aaData.user, true)) {
							userField[i].CurUnitCard.SetStun(true);
							
							userField[i].CurUnitCard.AddBuff(
								aaData.attacker.ThisData,
								1,
								new BuffData(userField[i].CurUnitCard, true),
								BuffHostageNegotiation
								);
						}
					}
				}
			}
		}
		
		void BuffHostageNegotiation (BuffData bfs) {
			//인질 협상이 나가도 버프가 유지되는 버프 로직 
			bfs.unit.SetStun (bfs.isSwitch);
		}
	}
	
	//논패전 - 86
	[BaseMagic(86)]
	public class LossBefore : Magic.BaseMagic {
		/// <summary>
		/// For values[0] turns, a long-range target becomes short range, and a short-range one is
		/// stunned instead. When the buff ends, range goes back to the card data's value and the
		/// stun is lifted.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			
			//일회성으로 하여 나가도 버프가 끝나지 않는 현상을 조작한다.
			if (aaData.targets.Count > 0 && FieldManager.Inst.MagicTargetCheck (aaData.targets[0], aaData.user, true)) {
				
				EffectStorage.Inst.ShowBuff (false, aaData.targets [0].CachedTransform.position);
				BuffData bfs = new BuffData(aaData.targets[0], true);
				bfs.isRemovePlay = true;
				
				BuffLossBefore(bfs);
				
				aaData.targets [0].AddBuff (
					aaData.attacker.ThisData,
					aaData.attacker.ThisData.values[0],
					bfs,
					BuffLossBefore
					);
				
				yield
					return new WaitForSeconds(0.3f);
			}			
		}
		
		void BuffLossBefore (BuffData bfs) {
			//논패전이 끝나면 본래 사거리로 돌리도록 범위를 실제 조정시킨다.
			if (bfs.isSwitch) {
				if (bfs.unit.CurRange == CardTypes.RangeType.Long) {
					bfs.unit.RangeChange(CardTypes.RangeType.Short);
				}
				
				//근거리 대상은 스턴 상태가 됨
				else if (bfs.unit.CurRange == CardTypes.RangeType.Short) {
					bfs.unit.SetStun(true);
				}
			}
			else
			{
				//지속 시간 만큼 돌린 후에 본래의 값으로 돌림.
				bfs.unit.RangeChange (bfs.unit.ThisData.range);
				// The stun is lifted at the end even for a target that was only made short range.
				bfs.unit.SetStun(false);
			}
		}
	}
	
	//흘려진 비밀 - 87
	[BaseMagic(87)]
	public class BlownSecret : Magic.BaseMagic {
		/// <summary>
		/// Own valid Human units gain values[0] attack with a one-turn buff.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			Field[] userField = FieldManager.Inst.GetUseField(aaData.user);
			
			for (int i = 0; i < userField.Length; ++i) {
				if (FieldManager.Inst.MagicTargetCheck (userField[i].CurUnitCard, aaData.user, true) 
				    && userField[i].CurUnitCard.ThisData.race == CardTypes.RaceType.Human) {
					
					EffectStorage.Inst.ShowBuff (true, userField[i].CurUnitCard.CachedTransform.position);

					userField[i].CurUnitCard.IncreaseAtk (aaData.attacker.ThisData.values [0], true);
					userField[i].CurUnitCard.AddBuff (
						aaData.attacker.ThisData,
						1,
						new BuffData(userField[i].CurUnitCard, aaData.attacker.ThisData.values),
						BuffBlownSecret
						);
					
					
					yield return new WaitForSeconds (0.4f);
				}
			}
			
			yield return null;
		}
		void BuffBlownSecret (BuffData bfs) {
			bfs.unit.IncreaseAtk (bfs.values [0], false);
		}
	}
	
	//형사보호 - 88
	[BaseMagic(88)]
	public class BrothersProtection : Magic.BaseMagic {
		/// <summary>
		/// Gives the target a Hit trigger: when the hit kills, after 0.8 s the unit in the same
		/// column is killed too.
		/// </summary>
		public override IEnumerator Use(ArcaneActionSet aaData) {
			//대상 카드가 피격될 때 발동하는 트리거를 부여한다.
			//카드가 파괴될 경우 추가로 체크해서 같은 열의 카드를 파괴 시킬 수 있는 기회를 부여 받는다.
			if (FieldManager.Inst.MagicTargetCheck (aaData.targets [0], aaData.user, true)) {	
				aaData.targets [0].Trigger.AddTrigger (
					new UnitTrigger.UnitTriggerData (UnitTrigger.UnitTriggerData.TriggerType.Hit,
					                                 1,
					                                 TriggerBrothers
					)
				);
			}
			
			yield return null;
		}
		
		IEnumerator TriggerBrothers (UnitCard self, UnitTrigger.UnitTriggerData data) {
			// IsCurDmgTargetDead is GM state, read when the trigger runs.
			if (GM.Inst.IsCurDmgTargetDead) {	
				yield return new WaitForSeconds (0.8f);				
				
				if (FieldManager.Inst.SearchUnitFields (self, FieldManager.FieldPosition.SameColField, true)) {
					//데미지 정산이 된 후 배틀 실시간 저장 체크의 저장 상태를 override 시킴으로서, 중복 호출이 이루지지 않도록 방어한다.
					GM.Inst.IsCurHitPlay = false;
					
					yield
					return ArcaneManager.Inst.StartCoroutine(FieldManager.Inst.ResultFields[0].CurUnitCard.Death());
				}
			}
		}
	}
	
	/// <summary>
	/// Carries no BaseMagic attribute, unlike the spells above; its Use only logs and yields one
	/// frame.
	/// </summary>
	public class MagicTest : BaseMagic {
		public override IEnumerator Use (ArcaneActionSet aaData) {
			Debug.Log ("Magic Test1");

			yield return null;
		}
	}
}
