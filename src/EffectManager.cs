/*
 * Spawns and recycles the visual effects for card battles: keyed attack effects, floating hit
 * numbers, the player-damage projectile, drop effects and keyword state effects. Awake fills two
 * lookup tables from inspector lists. ShowUnitEffect builds a key from the attacker's race, range
 * and slot, then looks up the prefab for that key. It reuses an instance that ReturnEffect has
 * queued under the same key, or instantiates a new one. Most spawn paths first shift the source
 * position along negative z before placing the effect.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using DG.Tweening;


public class EffectManager : MonoBehaviour
{
    static private EffectManager _Inst;
    /// <summary>
    /// Resolves the instance lazily. It finds a scene object named EffectManager or creates one,
    /// then takes its EffectManager component or adds one, so this getter does not return null.
    /// </summary>
    static public EffectManager Inst
    {
        get
        {
            if (_Inst == null)
            {
                GameObject go = GameObject.Find("EffectManager");
                if (go == null)
                    go = new GameObject("EffectManager");
                _Inst = go.GetComponent<EffectManager>();
                if (_Inst == null)
                    _Inst = go.AddComponent<EffectManager>();
            }

            return _Inst;
        }
    }

    public GameObject HitEffect;
    public BasicObject PlayerDamage;

    /// <summary>
    /// One queue of returned attack effects per effect key; ReturnEffect creates a key's queue the
    /// first time it returns an effect for that key.
    /// </summary>
    private Dictionary<string, Queue<BsEffect>> EffectPoolList = new Dictionary<string, Queue<BsEffect>>();
    public List<BsEffect> EffectList = new List<BsEffect>();
    /// <summary>
    /// Prefab lookup keyed by each EffectList entry's data key; Add throws if two entries share a
    /// key.
    /// </summary>
    private Dictionary<string, BsEffect> EffectTable = new Dictionary<string, BsEffect>();

    private int EffectField = 3;

    public List<GameObject> ParticleList = new List<GameObject>();

    Queue<DmgEffect> HitEffectQueue = new Queue<DmgEffect>(); //히트 데미지 풀
    public Queue<BasicObject> PlayerDamageQueue = new Queue<BasicObject>(); //플레이어 데미지 풀

    StringBuilder sb = new StringBuilder();

    private Sequence Seq;

    void Awake()
    {
        InitEffectTable();
        SetKeywordEffectData();
    }

    void InitEffectTable()
    {
        for (int i = 0; i < EffectList.Count; i++)
            EffectTable.Add(EffectList[i].thisEffectData.GetKeyValue(), EffectList[i]);
    }

    public void ShowUnitEffect(UnitCard unit, UnitCard target)
    {
        // When the key is missing from EffectTable, no effect is shown and no error is raised.
        string key = ConvertEfKey(EffectType.Attack, unit, target);

        if (EffectTable.ContainsKey(key))
        {
            //풀이 있으면
            if (EffectPoolList.ContainsKey(key) && EffectPoolList[key].Count > 0) 
            {
                BsEffect ef = EffectPoolList[key].Dequeue();
                Vector3 pos = GetEffectPosition(target.CachedTransform.position);
                // The effect sits one unit above a bottom-side target (ThisField true) and one
                // unit below a top-side target.
                if (target.ThisField)
                    pos.y += 1;
                else
                    pos.y -= 1;

                ef.thisTransform.position = pos;
                ChangeEffectRotation(unit, ef);
                ef.gameObject.SetActive(true);
            }
            else
            {
                Vector3 pos = GetEffectPosition(target.CachedTransform.position);
                if (target.ThisField)
                    pos.y += 1;
                else
                    pos.y -= 1;

                GameObject go = Instantiate(EffectTable[key].gameObject, pos, Quaternion.identity);
                BsEffect ef = go.GetComponent<BsEffect>();
                ChangeEffectRotation(unit, ef);
                // Only freshly instantiated effects get their key here. Pooled ones keep the key
                // they were returned with, which lets ReturnEffect file them back in the right
                // queue.
                ef.thisKey = key;
            }
        }
    }

    public void ShowUnitEffect(UnitCard unit, Vector3 postiion)
    {
        // This key ignores the attacker's slot and current range and always picks the Short,
        // slot-0 variant, for example Attack_{race}_Short_0. The position is shifted only in z.
        string key = string.Format("{0}_{1}_{2}_0", EffectType.Attack, unit.ThisData.race.ToString(), CardTypes.RangeType.Short);

        if (EffectTable.ContainsKey(key))
        {
            //풀이 있으면
            if (EffectPoolList.ContainsKey(key) && EffectPoolList[key].Count > 0)
            {
                BsEffect ef = EffectPoolList[key].Dequeue();
                ef.thisTransform.position = GetEffectPosition(postiion);

                ChangeEffectRotation(unit, ef);
                ef.gameObject.SetActive(true);
            }
            else
            {
                GameObject go = Instantiate(EffectTable[key].gameObject, GetEffectPosition(postiion), Quaternion.identity);
                BsEffect ef = go.GetComponent<BsEffect>();
                ChangeEffectRotation(unit, ef);
                ef.thisKey = key;
            }
        }
    }

    /// <summary>
    /// Flips the effect 180 degrees around z for a long-range attacker on the bottom side; in every
    /// other case the rotation is left untouched.
    /// </summary>
    void ChangeEffectRotation(UnitCard unit, BsEffect ef)
    {
        if (unit.CurRange == CardTypes.RangeType.Long && unit.ThisField)
            ef.thisTransform.rotation = Quaternion.Euler(0, 0, 180);
    }

    /// <summary>
    /// Detaches the effect and resets its scale before queueing it under its key, so that the next
    /// ShowUnitEffect only has to move and re-enable it.
    /// </summary>
    public void ReturnEffect(BsEffect ef)
    {
        ef.thisTransform.parent = null;
        ef.thisTransform.localScale = Vector3.one;
        if (EffectPoolList.ContainsKey(ef.thisKey))
            EffectPoolList[ef.thisKey].Enqueue(ef);
        else
        {
            Queue<BsEffect> efList = new Queue<BsEffect>();
            efList.Enqueue(ef);
            EffectPoolList.Add(ef.thisKey, efList);
        }
    }

    /// <summary>
    /// Builds "{type}_{race}_{range}_{n}", taking race and range from the card data. For attacks, n
    /// is 0 unless CurRange is Long: then an even slot gives 1, an odd slot gives 2, and an odd
    /// slot aiming at an odd-slot target gives 3. Example: a Long unit at slot 3 hitting slot 5
    /// ends in _3. Death keys always use None and n 0; any other type yields an empty string.
    /// </summary>
    string ConvertEfKey(EffectType efType, UnitCard unit, UnitCard target)
    {
        int n = 0;
        sb.Remove(0, sb.Length);
        switch (efType)
        {
            case EffectType.Attack:
                sb.AppendFormat("{0}_{1}_{2}", efType.ToString(), unit.ThisData.race.ToString(), unit.ThisData.range.ToString());
                if (unit.CurRange == CardTypes.RangeType.Long)
                {
                    if (unit.ThisIndex == 0 || unit.ThisIndex == 2 || unit.ThisIndex == 4)
                        n = 1;
                    else if (unit.ThisIndex == 1 || unit.ThisIndex == 3 || unit.ThisIndex == 5)
                    {
                        n = 2; //후위 뒤에서
                        if (target.ThisIndex == 1 || target.ThisIndex == 3 || target.ThisIndex == 5)
                            n = 3;//앞에
                    }
                }
                sb.AppendFormat("_{0}", n.ToString());
                break;

            case EffectType.Death:
                sb.AppendFormat("{0}_{1}_{2}_{3}", efType.ToString(), CardTypes.RaceType.None.ToString(), CardTypes.RangeType.None.ToString(), n.ToString());
                break;
        }

        return sb.ToString();
    }

    Vector3 GetEffectPosition(Vector3 pos)
    {
        pos.z -= 1;

        return pos;
    }

    /// <summary>
    /// Places a damage number two units along negative z. It reuses a queued DmgEffect when one is
    /// waiting and instantiates the HitEffect prefab otherwise.
    /// </summary>
    public void CreateHitEffect(Vector3 position, int value)
    {
        DmgEffect dmgEf = null;
        position.z -= 2;
        if (HitEffectQueue.Count == 0)
        {
            GameObject go = Instantiate(HitEffect, position, Quaternion.identity);
            dmgEf = go.GetComponent<DmgEffect>();
        }
        else
        {
            dmgEf = HitEffectQueue.Dequeue();
            dmgEf.cachedTransform.position = position;
        }

        dmgEf.Play(position, value);
    }

    public IEnumerator CreateHitEffect(Vector3 position, int value, bool direction, float hitTime)
    {
        yield return new WaitForSeconds(hitTime);
        CreateHitEffect(position, value);
    }

    /// <summary>
    /// Flies a damage object from the dead card toward destPosition over 0.8 seconds. After 0.6
    /// seconds it hides and re-queues the object, then reports the hit to UIUserInfo with the
    /// card's side and current cost. The report therefore comes after the object has vanished,
    /// before the tween's end.
    /// </summary>
    public IEnumerator CreatePlayerDamage(UnitCard deathCard, Vector3 destPosition)
    {
        SoundManager.Inst.PlayEff("PlayerDamaged");

        BasicObject objDamage = null;
        if (PlayerDamageQueue.Count == 0)
        {
            GameObject go = Instantiate(PlayerDamage.gameObject, GetEffectPosition(deathCard.CachedTransform.position), Quaternion.identity);
            objDamage = go.GetComponent<BasicObject>();
        }
        else
        {
            objDamage = PlayerDamageQueue.Dequeue();
            // The last death's move may still be running on the pooled object.
            objDamage.thisTransform.DOKill();
            objDamage.gameObject.SetActive(true);
            objDamage.thisTransform.position = GetEffectPosition(deathCard.CachedTransform.position);
        }

        Vector3 dest = destPosition;
        dest.z -= 0.5f;
        objDamage.thisTransform.DOMove(dest, 0.8f).SetEase(Ease.InCubic);


        yield return new WaitForSeconds(0.6f);
        objDamage.gameObject.SetActive(false);
        PlayerDamageQueue.Enqueue(objDamage);

        UIUserInfo.Inst.DirectHit(deathCard.ThisField, deathCard.CurCost);
    }

    [System.Serializable]
    public struct KeyWordEffectSet
    {
        public tk2dBasicEffectBase effect;
        public string key;
    }
    public List<KeyWordEffectSet> KeywordEffectList;
    private List<tk2dBasicEffectBase> KeywordEffectPoolList = new List<tk2dBasicEffectBase>();
    private Dictionary<string, tk2dBasicEffectBase> EffectData = new Dictionary<string, tk2dBasicEffectBase>();

    /// <summary>
    /// Duplicate keywords in KeywordEffectList make Add throw during Awake.
    /// </summary>
    void SetKeywordEffectData()
    {
        for (int i = 0; i < KeywordEffectList.Count; i++)
        {
            EffectData.Add(KeywordEffectList[i].key, KeywordEffectList[i].effect);
        }
    }

    public GameObject DropEffect;
    List<DropEffect> DropList = new List<DropEffect>();

    /// <summary>
    /// Reuses the first inactive drop effect in DropList; the list grows only when every existing
    /// instance is active.
    /// </summary>
    public void ShowDropEffect(Vector3 position)
    {
        for (int i = 0; i < DropList.Count; i++)
        {
            if (!DropList[i].gameObject.activeSelf)
            {
                DropList[i].gameObject.SetActive(true);
                DropList[i].thisTransform.position = position;
                return;
            }
        }

        GameObject go = Instantiate(DropEffect, position, Quaternion.identity);
        DropList.Add(go.GetComponent<DropEffect>());
    }

    /// <summary>
    /// Returns a fresh clone at the origin on every call rather than a pooled one, with IsEndActive
    /// cleared. An unknown keyword returns null.
    /// </summary>
    public tk2dBasicEffectBase GetStateEffect(string keyword)
    {
        tk2dBasicEffectBase clone = null;
        if (EffectData.ContainsKey(keyword))
        {
            GameObject go = Instantiate(EffectData[keyword].gameObject, Vector3.zero, Quaternion.identity);
            clone = go.GetComponent<tk2dBasicEffectBase>();
            clone.IsEndActive = false;
        }

        return clone;
    }
}
