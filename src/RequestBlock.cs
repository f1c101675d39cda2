using System;
using UnityEngine;

/// <summary>
/// Blocks input while a request to the server runs.
/// </summary>
public class RequestBlock : MonoBehaviour
{
	public static RequestBlock Inst;

	void Awake()
	{
		Inst = this;
	}

	public void Set() { throw new NotImplementedException(); }
	public void Reset() { throw new NotImplementedException(); }
}
