/*
 * Holds the widgets shared by a friend-list row: an index, title labels, a profile icon, and
 * lazily cached lookups of its UISprite and GameObject.
 */
using UnityEngine;

public class UIBaseFriendItem : MonoBehaviour {

    public int IndexID;

    UISprite _ThisSprite;
    public UISprite ThisSprite
    {
        get
        {
            if (_ThisSprite == null)
            {
                _ThisSprite = GetComponent<UISprite>();

            }
            return _ThisSprite;
        }
    }

    public UI2DSprite ProfileIcon;

    public UILabel Title, SubTitle;

    GameObject _cachedGameObject;
    /// <summary>
    /// Stores gameObject on first read and returns the stored reference afterwards.
    /// </summary>
    public GameObject cahedGameObject
    {
        get
        {
            if (_cachedGameObject == null)
                _cachedGameObject = gameObject;
            return _cachedGameObject;
        }
    }

}
