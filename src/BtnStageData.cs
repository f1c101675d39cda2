/*
 * Stores this button's stage string as DataManager's selected stage.
 */
using UnityEngine;

public class BtnStageData : MonoBehaviour {

	public string StageNumber; //몇스테이지인지를 문자열값에 넣어줌

    public void SetStageNumber()
    {
        DataManager.Inst.SelectStageString = StageNumber;
    }
}
