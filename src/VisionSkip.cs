/*
 * Drives the vision skip overlay. Show fades in one frame per card in the magic hand and disables
 * the swap button. Select toggles a single chosen frame by raising it and changing its sprite, and
 * Disable resets the frames, the skip button and the selection. In the "Tutorial" scene every call
 * goes to GMTutorial.TutoInst, otherwise to GM.Inst.
 */
using UnityEngine;
using System.Collections.Generic;

using DG.Tweening;

public class VisionSkip : MonoBehaviour {
	
	private const string NotSelectSpriteName = "back_field_abandon";
	private const string SelectSpriteName = "back_field_abandon_c";

	private const string SelectBtnSpriteName = "turn_abandon_ok";
	private const string NotSelectBtnSpriteName = "turn_abandon_pass";

	public tk2dSprite SkipButton;
	public BoxCollider SkipCollider;

	public List<tk2dSprite> Frames = new List<tk2dSprite>();
	/// <summary>
	/// -1 means no frame is selected; otherwise it is an index into Frames.
	/// </summary>
	public int SelectedIndex = -1;	

	void Awake()
	{
		// Starts hidden and unselected; this also re-enables the swap button, so the scene's game
		// manager must already exist.
		Disable ();
	}

	public void Show(bool isButtonActive)
	{
		if(Application.loadedLevelName.Equals("Tutorial"))
		{
	        // Frames needs at least as many entries as MagicList, or indexing goes out of range.
	        for( int i=0; i<GMTutorial.TutoInst.MagicHandController.MagicList.Count; ++i )
	            Frames[i].DOFade(1f, 0.3f);

			GMTutorial.TutoInst.SwapButton.ThisCollider.enabled = false; 
		}
		else
		{
			for( int i=0; i < GM.Inst.MagicHandController.MagicList.Count; ++i )
				Frames[i].DOFade(1f, 0.3f);

			GM.Inst.SwapButton.ThisCollider.enabled = false;	
		}

		SkipButton.cachedGameObject.SetActive(isButtonActive);
		// The collider is enabled only after the fade-in completes, so taps during the fade do
		// nothing.
		if(isButtonActive)
			SkipButton.DOFade(1f, 0.3f).OnComplete (
				()=>{
					SkipCollider.enabled = true;
				});
	}	

	public void Disable()
	{
		for( int i = 0; i < Frames.Count; ++i )
        {
            // Zero-duration tweens apply at once, hiding each frame and undoing the 0.3 raise from
            // Select.
            Frames[i].DOFade(0f, 0f);
            Frames[i].cachedTransform.DOLocalMoveY( 0f, 0f );
			Frames[i].SetSprite(NotSelectSpriteName);
        }
        

		SkipCollider.enabled = false;
		SkipButton.DOFade(0f, 0.3f);

		SelectedIndex = -1;
		RefrashButtonSprite();

		if(Application.loadedLevelName == "Tutorial"){
			GMTutorial.TutoInst.SwapButton.ThisCollider.enabled = true;
		}else{
			GM.Inst.SwapButton.ThisCollider.enabled = true;
		}
	}

	/// <summary>
	/// Example: with SelectedIndex 2, Select(4) lowers frame 2 by 0.3, raises frame 4 by 0.3 and
	/// sets the index to 4. Calling Select(4) again lowers frame 4 and returns the index to -1.
	/// </summary>
	public void Select( int index )
	{
		if(SelectedIndex != index)
		{
			if(SelectedIndex != -1)
			{
				Frames[SelectedIndex].cachedTransform.DOLocalMoveY( -0.3f, 0.3f ).SetRelative();
				Frames[SelectedIndex].SetSprite(NotSelectSpriteName);
			}

			Frames[index].cachedTransform.DOLocalMoveY( 0.3f, 0.3f ).SetRelative();
			Frames[index].SetSprite(SelectSpriteName);
			SelectedIndex = index;
		}
		else
		{
			Frames[index].cachedTransform.DOLocalMoveY( -0.3f, 0.3f ).SetRelative();
			Frames[index].SetSprite(NotSelectSpriteName);
			SelectedIndex = -1;
		}

		RefrashButtonSprite ();
	}

	void RefrashButtonSprite()
	{
		// OK sprite when a frame is chosen, pass sprite when none is.
		if(SelectedIndex == -1)
			SkipButton.SetSprite(NotSelectBtnSpriteName);
		else
			SkipButton.SetSprite(SelectBtnSpriteName);
	}

	public void OnSkipButton()
	{
		if(Application.loadedLevelName == "Tutorial")
			GMTutorial.TutoInst.TutoVisionSkipButton();
		else
			GM.Inst.VisionSkipButton();
	}
}
