/*
 * Animates the object with DOTween and tints its material every frame. Move starts two endless
 * OutExpo yoyo tweens: one from the current local position to EndPos over Time seconds, and one
 * scaling uniformly to EndScale over ScaleTime. SetEnd stores the current local position as
 * EndPos.
 */
using DG.Tweening;
using UnityEngine;

public class AlphaTest : MonoBehaviour
{
    public Vector2 StartPos;
    public Vector2 EndPos;
    public float Time;
    public float EndScale;
    public float ScaleTime;
    public UnityEngine.Color thisColor;

    private Renderer _Ren;
    public Renderer Ren
    {
        get
        {
            if (_Ren == null)
            {
                _Ren = GetComponent<Renderer>();
            }
            return _Ren;
        }
    }
    [ContextMenu("Move")]
    public void Move()
    {
        transform.DOLocalMove(EndPos, Time).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.OutExpo);
        transform.DOScale(EndScale,ScaleTime).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.OutExpo);
    }

    private void Update()
    {
        // This runs every frame, so a change to thisColor in the Inspector shows at once.
        Ren.material.color = thisColor;
    }

    [ContextMenu("SetStart")]
    public void SetStart()
    {
        StartPos = transform.localPosition;
    }
    [ContextMenu("SetENd")]
    public void SetEnd()
    {
        EndPos = transform.localPosition;
    }
}
