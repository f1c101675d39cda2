using UnityEngine;

/// <summary>
/// A target marker a spell card is dropped on.
/// </summary>
public class TargetPanel : MonoBehaviour
{
	public TargetPanelData TPData;
	public int[] thisPositions;

	public Transform ThisTransform { get { return transform; } }
}
