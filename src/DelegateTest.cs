/*
 * TargetTest holds an optional Action and invokes it only when one is set. DelegateTest's
 * coroutine assigns its logging method to that Action.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class TargetTest
{
	public Action Del = null;

	public TargetTest()
	{
		
	}

	public void Action()
	{
		if(Del != null)
		{
			Del();
		}
	}
}

public class DelegateTest
{
	public DelegateTest()
	{
		
	}

	public IEnumerator Set(TargetTest data)
	{
		data.Del = Del;
		yield return null;
	}

	void Del()
	{
		Debug.Log("Del!!!");
	}
}
