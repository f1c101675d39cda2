/*
 * Plays DownAniName on press and UpAniName on release, each after the BasicButton handling, using
 * the animator cached in Awake.
 */
using UnityEngine;

public class TkAniButton : BasicButton
{
    protected tk2dSpriteAnimator thisAnim;
	public string UpAniName;
    public string DownAniName;

    void Awake()
    {
        thisAnim = GetComponent<tk2dSpriteAnimator>();
    }

    protected override void OnMouseDown()
    {
        base.OnMouseDown();
        thisAnim.Play(DownAniName);
    }

    protected override void OnMouseUp()
    {
        base.OnMouseUp();
        thisAnim.Play(UpAniName);
    }
}
