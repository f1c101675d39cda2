/*
 * Web view orientation and transition edges; for the edge, None is the zero default.
 */
using UnityEngine;
public enum UniWebViewOrientation {
    Portrait,
    LandScape
}
public enum UniWebViewTransitionEdge {
    None,
    Top,
    Left,
    Bottom,
    Right
}
