using UnityEngine;

/// <summary>
/// A node of the scenario map.
/// </summary>
public class SOUNode : MonoBehaviour
{
	public enum ScenarioType
	{
		None
	}
}
