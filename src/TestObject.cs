using UnityEngine;

/// <summary>
/// Base of the test scripts: calls InputKey when a key is pressed.
/// </summary>
public class TestObject : MonoBehaviour
{
	public void Update()
	{
		if (Input.anyKeyDown)
			InputKey();
	}

	public virtual void InputKey() { }
}
