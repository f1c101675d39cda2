/*
 * Experiments with UniRx streams and DOTween. Awake spawns a sphere that moves back and forth
 * forever and starts a per-frame stream that retries after errors. The private Ex methods are
 * standalone samples of thread switching, queue enumeration and the error path. Each stream is
 * built and subscribed inside its own method, and only the Awake subscription is tied to this
 * object's lifetime through AddTo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine;
using UniRx;
using UniRx.Triggers;
using DG.Tweening;

public class RxThread : MonoBehaviour
{
    private UserService.DornelinSOUUser SOUU;

    private void Awake()
    {
        SOUU = new UserService.DornelinSOUUser();

        GameObject Target = GameObject.CreatePrimitive(PrimitiveType.Sphere);
        Target.transform.position = Vector3.zero;

        // A loop count of -1 with Yoyo moves the sphere from x = 0 to 5 and back, endlessly.
        Target.transform.DOMoveX(5f, 1f).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.Linear);

        int tmp = 1;
        // After a one second delay, First takes a single frame and completes, and Repeat
        // resubscribes. An exception is logged by OnErrorRetry, which then resubscribes too. With
        // tmp starting at 1, the Select calls produce 2, then throw at 3, then produce 4 and 5,
        // then throw at 6.
        this.UpdateAsObservable()
            .ObserveOn(Scheduler.ThreadPool)
            .Delay(TimeSpan.FromSeconds(1f))
            .Select(_ => 
        {
            Debug.Log("select");
            tmp++;
            
            if (tmp % 3 == 0)
            {
                throw new Exception("ex");
            }
            return tmp;
        })
            .First()
            .Repeat()
            .OnErrorRetry((Exception ex) =>
            {
                Debug.Log(ex.ToString());
            })
            .Subscribe(_ => 
        {
            Debug.Log("sub");
        })
            .AddTo(gameObject);
    }

    //Where, First 등으로 조건 체크시 완료 시 발행
    private void ExWeb_1()
    {
        //catch complete
        this.UpdateAsObservable()
            .Where(_ => 
            {
                Debug.Log("where");
                return Input.GetKeyDown(KeyCode.Z);
            })
            .ObserveOn(Scheduler.ThreadPool)
            .Select(_ => 
            {
                return SOUU.CheckUserSession(1, "test");    
            })
            .ObserveOnMainThread()
            .First()
            .Subscribe(_ => 
            {

            },
            (Exception ex) => 
            {
                Debug.Log(ex.ToString());
            });
    }

    private void ExQueue()
    {
        //Array Forearch처럼 on next
        Queue<int> queue = new Queue<int>();

        queue.Enqueue(1);
        queue.Enqueue(2);
        queue.Enqueue(3);
        queue.Enqueue(4);
        queue.Enqueue(5);
        queue.Enqueue(6);
        queue.Enqueue(7);
        queue.Enqueue(8);
        queue.Enqueue(9);
        queue.Enqueue(10);
        // The ten queued numbers are pushed in order from 1 to 10 on the thread pool, and each is
        // logged at the Where, Select and Subscribe stages.
        queue.ToObservable(Scheduler.ThreadPool)
            .Where(_ => 
            {
                Debug.Log("where");
                return true;
            })
            .Select(a => 
            {
                Debug.Log(a);
                return a;
            })
            .Subscribe(a => 
            {
                Debug.Log("Sub_" + a);
            }, 
            ex => 
            {
                Debug.Log(ex.ToString());
            });
    }

    private void ExOnComplete(System.Action callBack)
    {
        this.UpdateAsObservable()
            .Where(_ =>
            {
                return Input.GetKeyDown(KeyCode.Z);
            })
            .Select(_ =>
            {
                Queue queue = new Queue();
                // Dequeue on an empty Queue throws InvalidOperationException, so pressing Z sends
                // the stream to the error handler, which logs "ex"; the callback and the
                // completion log do not run in that case.
                queue.Dequeue();
                return 1;
            })
            .ObserveOn(Scheduler.ThreadPool)
            .First()
            .Subscribe(_ =>
            {
                if (callBack != null)
                {
                    callBack();
                }
                else
                {
                    Debug.Log("callBack null");
                }
            },
            ex =>
            {
                Debug.Log("ex");
            },
            () => {
                Debug.Log("oncom");
            });     
    }
}
