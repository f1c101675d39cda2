// Stand-in for the NGUI reuse-scroll-view add-on: the base of a row the scroll view reuses,
// rebound to its data through UpdateData.
using UnityEngine;

public class UIReuseScrollViewCell : MonoBehaviour
{
    public virtual void UpdateData(IReuseCellData data) { }
}
