/*
 * Declares three- and four-argument combiner delegates, and the internal interface through which
 * each indexed source reports a publish, a failure or completion.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Runtime.CompilerServices; 
namespace UniRx.Operators {
    public delegate TR CombineLatestFunc<T1, T2, T3, TR>(T1 arg1, T2 arg2, T3 arg3);
    public delegate TR CombineLatestFunc<T1, T2, T3, T4, TR>(T1 arg1, T2 arg2, T3 arg3, T4 arg4);

    internal interface ICombineLatestObservable {
        // queue events.
        void Publish(int index);

        void Fail(Exception error);

        void Done(int index);
    }
}
