using UnityEngine;

/// <summary>
/// The nodes of an episode's map.
/// </summary>
public class SOUNodeManager : MonoBehaviour
{
}
