using UnityEngine;

/// <summary>
/// A panel of the main menu.
/// </summary>
public class MenuPanel : MonoBehaviour
{
}
