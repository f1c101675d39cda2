/*
 * A Unity component that tries out coroutines, UniRx streams and ways of enumerating collections,
 * mostly by logging. Update drives the coroutine and enumeration checks through three private
 * flags. StartStream subscribes six times to a counter stream, keeping the first three
 * subscriptions in ComSteam so the Cancel context-menu command can end them.
 */
using System.Collections;
using System.Collections.Generic;
using Magic;
using UnityEngine;
using System;
using UniRx;
using BitStrap;


public class MagicDebug : MonoBehaviour
{

    private MagicFactory MF;
    public int sn;
    public Transform Base;
    public Transform Target;
    private IDisposable wTestStream;
     private bool isFromCoTest;
    private bool isFromCoLoop;
    private bool isBitForeach;

    void Awake()
    {
    }

    IEnumerator WhileTest()
    {
        while (true)
        {
            yield return null;
            Debug.Log("test");
        }
    }

    IEnumerator Cotims(int n)
    {
        Debug.Log("start " + n);
        yield return new WaitForSeconds(1);
        Debug.Log("end " + n);
    }

    private List<string> ForeachSample = new List<string>();
    private string[] ForeachSample2 = new string[100];
    Queue<int> queue = new Queue<int>();
    private UniRx.CompositeDisposable ComSteam = new UniRx.CompositeDisposable();

    /// <summary>
    /// Timer(TimeSpan.Zero) fires once, the tick is moved to the thread pool and mapped to 1, then
    /// delivered back on the main thread.
    /// </summary>
    private UniRx.IObservable<int> CS()
    {
        return UniRx.Observable.ObserveOnMainThread(UniRx.Observable.Timer(TimeSpan.Zero).ObserveOn(UniRx.Scheduler.ThreadPool).Select(_ => 1));
    }

    /// <summary>
    /// Each read builds a new chain, so Publish().RefCount() shares only within one read and every
    /// Subscribe below gets its own timer.
    /// </summary>
    private UniRx.IObservable<int> baseStream
    {
        get
        {
            // RepeatUntilDestroy restarts the 300 ms one-shot timer after each tick until
            // gameObject is destroyed, and Scan sums the 1s, giving 1, 2, 3 and so on.
            return UniRx.Observable.RepeatUntilDestroy(UniRx.Observable.Timer(TimeSpan.FromMilliseconds(300)), gameObject)
                .Select(_ => 1)
                .Scan((acc, cur) => acc + cur).Publish().RefCount();
        }
    }

    private void StartStream()
    {
        // Only subscriptions 1 to 3 go into ComSteam; 4 to 6 end only when the gameObject is
        // destroyed.
        ComSteam.Add(baseStream.Subscribe((d) => { Debug.Log(string.Format("[1] : {0}", d)); }));
        ComSteam.Add(baseStream.Subscribe((d) => { Debug.Log(string.Format("[2] : {0}", d)); }));
        ComSteam.Add(baseStream.Subscribe((d) => { Debug.Log(string.Format("[3] : {0}", d)); }));
        baseStream.Subscribe((d) =>
        {
            Debug.Log(string.Format("[4] : {0}", d));
        });

        baseStream.Subscribe((d) =>
        {
            Debug.Log(string.Format("[5] : {0}", d));
        });

        baseStream.Subscribe((d) =>
        {
            Debug.Log(string.Format("[6] : {0}", d));
        });
    }

    [ContextMenu("cancel")]
    public void Cancel()
    {
        // Once disposed, the composite disposes anything added later right away, so calling
        // StartStream again would keep only subscribers 4 to 6 running.
        ComSteam.Dispose();
    }

    int[] numbers = new int[] { 5, 7, 3, 4, 8, 9, 234, 14, 25, 2 };


    IEnumerator Start()
    {
        yield break;
    }

    /// <summary>
    /// Logs n, s and f one second apart, three seconds in all.
    /// </summary>
    IEnumerator Sac(int n, string s, float f)
    {
        yield return new WaitForSeconds(1);
        Debug.Log(n);
        yield return new WaitForSeconds(1);
        Debug.Log(s);
        yield return new WaitForSeconds(1);
        Debug.Log(f);
    }


    /// <summary>
    /// Returning the Coroutine lets a caller yield on it to wait for all three logs of Co.
    /// </summary>
    public Coroutine CreateCo()
    {
        return StartCoroutine(Co());
    }
    IEnumerator Co()
    {
        yield return new WaitForSeconds(1);
        Debug.Log("co");
        yield return new WaitForSeconds(1);
        Debug.Log("co");
        yield return new WaitForSeconds(1);
        Debug.Log("co");
    }

    /// <summary>
    /// Once isFromCoTest has fired, isFromCoLoop stays set, so every later frame starts another
    /// FromCoTest and the isBitForeach branch is not reached.
    /// </summary>
    void Update()
    {
        if (isFromCoTest)
        {
            UniRx.Observable.FromCoroutine(() => FromCoTest(), false);
            Foreach();
            isFromCoTest = false;
            isFromCoLoop = true;
        }
        else if (isFromCoLoop)
        {

            this.StartCoroutine(FromCoTest());
        }
        else if (isBitForeach)
        {
            BitForeach();
            isBitForeach = false;
        }
    }

    IEnumerator FromCoTest()
    {
        yield return new WaitForSeconds(1);
    }

    public void Foreach()
    {
        foreach (var a in ForeachSample2)
        {
        }
    }

    public void ForeachList()
    {
        ForeachSample.ForEach((s) =>
        {
        });
    }

    public void BitForeach()
    {
        foreach (var a in (ForeachSample.Each()))
        {
        }
    }

    /// <summary>
    /// Serializable so Unity can show and save instances in the inspector.
    /// </summary>
    [Serializable]
    public class A
    {
        public string name = "10";
    }
}
