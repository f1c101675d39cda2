/*
 * Declares three- and four-argument zip combiners, and the internal interface that sources call by
 * index to dequeue, fail or finish.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Runtime.CompilerServices; 
namespace UniRx.Operators {
    public delegate TR ZipFunc<T1, T2, T3, TR>(T1 arg1, T2 arg2, T3 arg3);
    public delegate TR ZipFunc<T1, T2, T3, T4, TR>(T1 arg1, T2 arg2, T3 arg3, T4 arg4);

    internal interface IZipObservable {
        // implements of queue.
        void Dequeue(int index);

        void Fail(Exception error);

        void Done(int index);
    }
}
