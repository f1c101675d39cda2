using UnityEngine;

/// <summary>
/// Base of the test scripts: reads keys every frame.
/// </summary>
public class TestObject : MonoBehaviour
{
	public void Update()
	{
		InputKey();
	}

	public virtual void InputKey() { }
}
