using UnityEngine;

/// <summary>
/// The tutorial's unit pages (its children), paged by OnNext.
/// </summary>
public class TutoUnit : MonoBehaviour
{
	int Page = -1;

	public GameObject cachedGameObject { get { return gameObject; } }
	public Collider ThisCollider { get { return GetComponent<Collider>(); } }

	public void OnNext()
	{
		Page = TutoPages.Show(transform, Page + 1);
	}
}
