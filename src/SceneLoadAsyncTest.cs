/*
 * Starts an asynchronous scene load whenever the TestObject base reports a key press, and logs
 * progress each frame until the load finishes.
 */
using UnityEngine;
using System.Collections;

public class SceneLoadAsyncTest : TestObject 
{
    public string NextSceneName = "";

    private AsyncOperation Async = null;
    /// <summary>
    /// Once set, this is never cleared, so only the first key press starts a load, and later
    /// coroutines return at once.
    /// </summary>
    private bool isLoadding = false;

	void Update () 
    {
        // Calls TestObject.Update, which calls InputKey when a key is pressed.
        base.Update();
	}

    public override void InputKey()
    {
        StartCoroutine("SceneLoad", NextSceneName);
    }

    IEnumerator SceneLoad(string sceneName)
    {
        if (isLoadding == false)
        {
            isLoadding = true;
            Async = Application.LoadLevelAsync(sceneName);

            while (!Async.isDone)
            {
                // progress runs from 0 to 1, so it is logged as a percentage, for example 0.9
                // becomes 90.
                Debug.Log(string.Format("Loadding...{0}", Async.progress * 100f));
                // Yielding any non-wait value resumes the coroutine on the next frame.
                yield return true;
            }

            Debug.Log("LoadComplete!! 2 Second wait...");
            yield return new WaitForSeconds(2f);
        }
    }
}
