/*
 * A magic card display that starts hidden and offset one unit sideways. Show slides it back to its
 * recorded position, and when the slide ends it passes its card to the top or bottom ArcaneGrave's
 * EndMagicCard and hides itself again. Type true uses the bottom grave and offsets the card to the
 * left.
 */
using UnityEngine;
using DG.Tweening;

public class GraveShowCard : MagicCard
{
    public bool Type; // true : 젤 밑 

    int dx;

    /// <summary>
    /// Off sets this, first from Start; Show moves the card only after that.
    /// </summary>
    bool isFirstLoadCheck = false;
    void Awake()
    {
        base.Awake();
        // The position before the offset is kept as the slide target.
        ReturnPosition = CachedTransform.position;
        dx = Type ? -1 : 1;

        CachedTransform.Translate(dx, 0, 0);
    }

    void Start()
    {
        Off();
    }

    public void Show()
    {
        CachedTransform.localScale = Vector3.one;
        if (isFirstLoadCheck)
        {
            CachedTransform.DOMove(ReturnPosition, 0.5f).OnComplete(ResetPosition);
        }
    }

    public void Reset(CardData data, bool thisField)
    {
        InnerMagicReset(data, thisField);        
    }

    public void Off()
    {        
        CachedTransform.localScale = Vector3.zero;
        isFirstLoadCheck = true;
    }

    void ResetPosition()
    {
        // The tutorial scene uses GMTutorial's graves in place of GM's.
        if (Application.loadedLevelName == "Tutorial") // 튜토리얼 씬이면
        {
            if (Type)
            {
                GMTutorial.TutoInst.BottomArcaneGrave.EndMagicCard(ThisData);
            }
            else
            {
                GMTutorial.TutoInst.TopArcaneGrave.EndMagicCard(ThisData);
            }
        }
        else // 인게임
        {
            if (Type)
            {
                GM.Inst.BottomArcaneGrave.EndMagicCard(ThisData);
            }
            else
            {
                GM.Inst.TopArcaneGrave.EndMagicCard(ThisData);
            }
        }

        // The offset is applied again so the next Show slides in from the same side.
        CachedTransform.Translate(dx, 0, 0);
        Off();
    }
}
