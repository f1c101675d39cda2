using UnityEngine;

/// <summary>
/// A row of a reusing grid (UIReuseGrid), rebound to its data through UpdateData.
/// </summary>
public class UIReuseScrollViewCell : MonoBehaviour
{
	public virtual void UpdateData(IReuseCellData data) { }
}
