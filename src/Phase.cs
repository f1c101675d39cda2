/*
 * Phases number one to six; None is -1, but default(Phase) is an unnamed zero.
 */
using UnityEngine;
using DG.Tweening;


public enum Phase
{
    Ready = 1,
    Field = 2,
    Magic = 3,
    Attack = 4,
    End = 5,
    VisionSkip = 6,
    None = -1
}
