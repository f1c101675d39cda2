using UnityEngine;

/// <summary>
/// A map node.
/// </summary>
public class Node : MonoBehaviour
{
}
