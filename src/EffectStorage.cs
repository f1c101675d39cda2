/*
 * Central store for effects, reached through Inst. Each key maps to a queue of instances.
 * GetEffect and the Show methods dequeue one if one is waiting and otherwise load a new one from
 * Resources. Effects give themselves back through OnComplete handlers that call SetEffectPool
 * under the same key. Revive effects use a separate list and are reused once their game object is
 * inactive.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using CardTypes;
using DG.Tweening;
using FullInspector;

public class EffectStorage : BaseBehavior<FullSerializerSerializer>
{
    //Path
    private const string PATH = "Effect/{0}";

    private const int EFFECT_Z_POS = 3;

    //Key
    private const string KEY_DEATH = "Death";
    private const string KEY_LONG = "Long";
    private const string KEY_BUFF = "Buff";
    private const string KEY_DEBUFF = "DeBuff";
    private const string KEY_BERSERK = "Berserk";

    private static EffectStorage _Inst;
    public static EffectStorage Inst
    {
        get
        {
            // Requires an active object named EffectManager that carries this component. The
            // result is kept until OnDestroy clears it.
            if(_Inst == null)
            {
                GameObject Obj = GameObject.Find("EffectManager");
                _Inst = Obj.GetComponent<EffectStorage>();                
            }

            return _Inst;
        }
    }

    public Transform EffectCenterPosition;
    public Vector3 CenterPostion
    {
        get
        {
            return EffectCenterPosition.position;
        }
    }

    public int PosZValue
    {
        get
        {
            return EFFECT_Z_POS;
        }
    }

    public tk2dSprite EffectBlackSprite;

    public Transform BottomMagicStart;
    public Transform TopMagicStart;

    public Vector3 GetMagicStartPos(bool value)
    {
        // true picks the bottom anchor and false the top one. z is lowered by 1 here and by 0.5 in
        // GetMpPosition, so the two results differ only in depth.
        if(value)
        {
            var botPos = BottomMagicStart.position;
            botPos.z -= 1f;

            return botPos;
        }
        else
        {
            var topPos = TopMagicStart.position;
            topPos.z -= 1f;
            return topPos;
        }
    }
    public Vector3 GetMpPosition(bool value)
    {
        if (value)
        {
            var botPos = BottomMagicStart.position;
            botPos.z -= 0.5f;

            return botPos;
        }
        else
        {
            var topPos = TopMagicStart.position;
            topPos.z -= 0.5f;
            
            return topPos;
        }
    }

    /// <summary>
    /// Shared scratch field that each GetEffect call overwrites, so its value only holds right
    /// after the call that set it.
    /// </summary>
    private GameObject TempObj;

    #region Effect Pull

    public GameObject PrefabRevive;

    private Dictionary<string, Queue<GameObject>> Pool =
        new Dictionary<string, Queue<GameObject>>();

    /// <summary>
    /// A key with no instance waiting in its queue (none returned yet, or all in use) loads a fresh
    /// instance from Effect/{key}.
    /// </summary>
    public T GetEffect<T>(string key)
    {
        T temp = default(T);

        // Instances are dequeued without being reset; callers set position, scale and OnComplete
        // themselves.
        if (Pool.ContainsKey(key) && Pool[key].Count > 0)
        {
            // key 유뮤로 판단
            if (Pool[key].Count > 0)
            {
                temp = Pool[key].Dequeue().GetComponent<T>();
                return temp;
            }
        }
        else
        {
            TempObj = Instantiate(Resources.Load(string.Format(PATH, key)), Vector3.zero, Quaternion.identity) as GameObject;
            temp = TempObj.GetComponent<T>();
        }

        return temp;
    }
    /// <summary>
    /// Shares the Pool with the other overloads and looks it up by key alone, so a pooled instance
    /// is returned for any epiType. Only new instances load from Effect/Magic/{epiType}/{key}.
    /// </summary>
    public T GetEffect<T>(EpisodeType epiType, string key)
    {
        T temp = default(T);

        if (Pool.ContainsKey(key) && Pool[key].Count > 0)
        {
            // key 유뮤로 판단
            if (Pool[key].Count > 0)
            {
                temp = Pool[key].Dequeue().GetComponent<T>();
                return temp;
            }
        }
        else
        {
            TempObj = Instantiate(Resources.Load(string.Format("Effect/Magic/{0}/{1}", epiType.ToString(), key)), Vector3.zero, Quaternion.identity) as GameObject;
            temp = TempObj.GetComponent<T>();
        }

        return temp;
    }
    public GameObject GetEffect(string key)
    {
        if (Pool.ContainsKey(key) && Pool[key].Count > 0)
        {
            // key 유뮤로 판단
            if (Pool[key].Count > 0)
            {
                TempObj = Pool[key].Dequeue();
                return TempObj;
            }
        }
        else
        {
            TempObj = Instantiate(Resources.Load(string.Format(PATH, key)), Vector3.zero, Quaternion.identity) as GameObject;            
        }

        return TempObj;
    }

    /// <summary>
    /// Adds obj to the back of the key's queue and creates the queue on first use. The object is
    /// stored as is, without being deactivated or moved.
    /// </summary>
    public void SetEffectPool(string key, GameObject obj)
    {
        if (Pool.ContainsKey(key))
        {
            Pool[key].Enqueue(obj);
        }
        else
        {
            Pool.Add(key, new Queue<GameObject>());

            Pool[key].Enqueue(obj);
        }
    }

    DeathEffect TempDeathEff;
    /// <summary>
    /// position.z is lowered by 1 before use. isChain enlarges the effect to 2.4 in x and y;
    /// otherwise scale is set back to 1, because a pooled instance keeps the scale of its last use.
    /// </summary>
    public void ShowDeathEffect(Vector3 position, bool isChain = false)
    {
        position.z -= 1f;

        if (Pool.ContainsKey(KEY_DEATH) && Pool[KEY_DEATH].Count > 0)
        {
            TempDeathEff = Pool[KEY_DEATH].Dequeue().GetComponent<DeathEffect>();

            TempDeathEff.cachedTransform.position = position;

            if (isChain)
            {
                TempDeathEff.cachedTransform.localScale = new Vector3(2.4f, 2.4f, 1f);
            }
            else
            {
                TempDeathEff.cachedTransform.localScale = Vector3.one;
            }

            TempDeathEff.Play();
        }
        else
        {
            GameObject gobj = Instantiate(Resources.Load(string.Format(PATH, KEY_DEATH)), position, Quaternion.identity) as GameObject;

            if (gobj == null)
            {
                Debug.Log("Not Find Effect");
                return;
            }

            TempDeathEff = gobj.GetComponent<DeathEffect>();

            // Only new instances get the pool handler here. A pooled one still holds the handler
            // set when it was created, so it goes back under Death again.
            TempDeathEff.OnComplete = (gobject) =>
            {
                SetEffectPool(KEY_DEATH, gobject);
            };

            if (isChain)
            {
                TempDeathEff.cachedTransform.localScale = new Vector3(2.4f, 2.4f, 1f);
            }
            else
            {
                TempDeathEff.cachedTransform.localScale = Vector3.one;
            }

            TempDeathEff.Play();
        }
    }

    LongAttack TempLongAttack;
    /// <summary>
    /// Returns the value of LongAttack.Play, or 0 when no LongAttack component is found.
    /// </summary>
    public float ShowLongAttack(UnitCard attacker, UnitCard target, int dmg)
    {
        TempLongAttack = GetEffect<LongAttack>(KEY_LONG);

        if (TempLongAttack != null)
        {
            // The handler is attached only once per instance, so a pooled LongAttack keeps the one
            // it already has.
            if (TempLongAttack.OnComplete == null)
            {
                TempLongAttack.OnComplete = (go) =>
                {
                    SetEffectPool(KEY_LONG, go);
                };
            }

            return TempLongAttack.Play(attacker.ThisField, attacker.CachedTransform.position, target.CachedTransform.position, dmg);
        }
        return 0f;
    }

    string TempBuffKey;
    BuffEffect TempBuffEffect;
    public void ShowBuff(bool value, Vector3 position)
    {
        // value true shows the Buff effect and false the DeBuff effect; each has its own pool
        // queue.
        TempBuffKey = value ? KEY_BUFF : KEY_DEBUFF;
        TempBuffEffect = GetEffect<BuffEffect>(TempBuffKey);

        if(TempBuffEffect != null)
        {
            if(TempBuffEffect.OnComplete == null)
            {
                // The instance goes back under the key it was made for.
                string key = TempBuffKey;
                TempBuffEffect.OnComplete = (go) =>
                {
                    try
                    {
                        if (go != null)
                        {
                            SetEffectPool(key, go);
                        }
                    }
                    catch(Exception e)
                    {
                        Debug.Log(e.ToString());
                    }
                };
            }

            position.z -= 0.5f;
            TempBuffEffect.cachedTransform.position = position;
            TempBuffEffect.Play();
        }
    }

    SimpleEffect TempBerserk;
    /// <summary>
    /// Takes a Berserk instance, parents it to the target at the local origin and registers it with
    /// the target under the Berserk key. The buff entry built from attacker and turn carries
    /// DestroyBerserkIcon as its callback.
    /// </summary>
    public void SetBerserkIcon(UnitCard target, int turn, CardData attacker)
    {
        TempBerserk = Inst.GetEffect<SimpleEffect>(KEY_BERSERK);
        TempBerserk.cachedTransform.SetParent(target.CachedTransform);
        TempBerserk.cachedTransform.localPosition = Vector3.zero;

        target.AddTriggerEffect(KEY_BERSERK, TempBerserk.cachedGameObject);

        BuffData BuffData = new BuffData(target);
        BuffData.isRemovePlay = true;

        target.thisBuffList.Add(new UnitBuffData(attacker, turn, BuffData, DestroyBerserkIcon));
    }

    /// <summary>
    /// Asks the buff's unit to delete the trigger effect it holds under the Berserk key.
    /// </summary>
    private void DestroyBerserkIcon(BuffData bfs)
    {
        bfs.unit.DeleteTriggerEffect(KEY_BERSERK);
    }

    #endregion

    #region Revive Effect

    private List<tk2dBasicEffectBase> ReviveEffectPool = new List<tk2dBasicEffectBase>();

    public void ShowReviveEffect(Vector3 position)
    {
        position.z -= 0.5f;
        
        // An inactive instance counts as free, because tk2dBasicEffectBase deactivates itself when
        // its animation completes if IsEndActive is set.
        for (int i = 0; i < ReviveEffectPool.Count; i++)
        {
           if(ReviveEffectPool[i].gameObject.activeSelf == false)
            {
                ReviveEffectPool[i].SetEffect("Revive", position);
                return;
            }            
        }

        // With none free and a prefab assigned, a new instance is created at the position and
        // added to the list, so later calls can reuse it once it deactivates.
        if(PrefabRevive != null)
        {
            GameObject tempobj = Instantiate(PrefabRevive, position, Quaternion.identity);
            tk2dBasicEffectBase temp = tempobj.GetComponent<tk2dBasicEffectBase>();
            ReviveEffectPool.Add(temp);
        }
    }
    #endregion

    #region On Destroy

    void OnDestroy()
    {
        // Clearing the cached reference makes the next Inst access look up EffectManager again
        // instead of holding a destroyed component.
        _Inst = null;
    }

    #endregion
}
