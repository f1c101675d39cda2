/*
 * Base class for battle UI components that looks up the object's BoxCollider on first access and
 * caches it.
 */
using UnityEngine;


public class BattleUI : MonoBehaviour
{
	BoxCollider _ThisCollider = null;

	public BoxCollider ThisCollider
	{
		get {
			if(_ThisCollider==null)
				_ThisCollider = GetComponent<BoxCollider>();
			return _ThisCollider;
		}
	}
}
