using UnityEngine;

//////////////////////////
///□ BaseItem
///— 설명
///		기본 아이템의 추상클래스
///
//////////////////////////
[RequireComponent(typeof(UIDragScrollView))]
public abstract class BaseItem<T> : MonoBehaviour
{
    public T ThisData;

	
	//cachedTransform : GetComponent(Transform)
	public abstract Transform cachedTransform();
	
	//GetHeight() : 슬롯의 높이를 반환해주는 메소드
	public abstract int GetHeight();
	
	//SetData(T data) : ThisData를 인수의 값으로 바꿔줌
	public virtual void SetData(T data)
	{
		this.ThisData = data;
	}
}
