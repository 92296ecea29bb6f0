/*
 * A mutable pair that Unity can serialize, with value equality. Two tuples are equal when both
 * fields match under their types' default equality comparers, and the hash combines both field
 * hashes.
 */
using UnityEngine;

[System.Serializable]
public class Tuple<T1, T2>
{
    public T1 first;
    public T2 second;

    public Tuple(T1 first, T2 second)
    {
        this.first = first;
        this.second = second;
    }

    /// <summary>
    /// The default comparers accept null fields, hashing them as 0, so equality and hashing don't
    /// throw on null members.
    /// </summary>
    private static readonly System.Collections.IEqualityComparer Item1Comparer = System.Collections.Generic.EqualityComparer<T1>.Default;
    private static readonly System.Collections.IEqualityComparer Item2Comparer = System.Collections.Generic.EqualityComparer<T2>.Default;

    public override string ToString()
    {
        return string.Format("<{0}, {1}>", first, second);
    }

    public override int GetHashCode()
    {
        // Combines with 17 and 23: for field hashes 5 and 7 it gives (17 * 23 + 5) * 23 + 7 =
        // 9115. Int overflow wraps silently. Changing first or second after the tuple is stored in
        // a hash set or dictionary changes its hash.
        int hash = 17;
        hash = hash * 23 + Item1Comparer.GetHashCode(first);
        hash = hash * 23 + Item2Comparer.GetHashCode(second);
        return hash;
    }

    public override bool Equals(object obj)
    {
        // An object that is not a Tuple<T1, T2>, or null, fails the cast and returns false.
        var that = obj as Tuple<T1, T2>;
        if (System.Object.ReferenceEquals(that, null))
        {
            return false;
        }
        return Item1Comparer.Equals(first, that.first)
            && Item2Comparer.Equals(second, that.second);
    }

    private static bool IsNull(object obj)
    {
        return System.Object.ReferenceEquals(obj, null);
    }

    public static bool operator ==(Tuple<T1, T2> a, Tuple<T1, T2> b)
    {
        // ReferenceEquals is used so these checks don't call this operator again; two nulls count
        // as equal.
        if (IsNull(a) && !IsNull(b)) return false;
        if (!IsNull(a) && IsNull(b)) return false;
        if (IsNull(a) && IsNull(b)) return true;
        return a.Equals(b);
    }

    public static bool operator !=(Tuple<T1, T2> a, Tuple<T1, T2> b)
    {
        return !(a == b);
    }
}
