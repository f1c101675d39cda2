/*
 * ScriptableObject type that declares no data or behaviour of its own.
 */
using UnityEngine;

public class EffectData : ScriptableObject
{
}
