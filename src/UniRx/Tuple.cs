/*
 * Adds structural comparison with a supplied comparer, and an internal tuple contract that
 * requires ToString.
 */
using System.Collections;

namespace UniRx {
    public interface IStructuralComparable {
        int CompareTo(object other, IComparer comparer);
    }

    internal interface ITuple {
        string ToString();
    }
}
