/*
 * Provides a serializable two-value pair with value equality, and an int pair with its own hash.
 * Serialization stores the values under the keys "T1" and "T2", and the SerializationInfo
 * constructor reads them back under the same keys.
 */
using System;
using System.Runtime.Serialization;

namespace dradario
{
    [Serializable]
    public class pair<T1,T2> : ISerializable
    {
        public T1 t1 { get; set; }
        public T2 t2 { get; set; }
        #region IConstructors
        public pair() { }
        public pair(T1 a, T2 b) : this()
        {
            t1 = a;
            t2 = b;
        }
        /// <summary>
        /// This is the deserialization constructor; the keys must match those written by
        /// GetObjectData.
        /// </summary>
        public pair(SerializationInfo info, StreamingContext ctxt) : this()
        {
            t1 = (T1)info.GetValue("T1", typeof(T1));
            t2 = (T2)info.GetValue("T2", typeof(T2));
        }
        #endregion
        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("T1", t1);
            info.AddValue("T2", t2);
        }
        #endregion
        public override bool Equals(object obj)
        {
            // The static Equals handles null on either side, and the `is` test also accepts
            // subclasses such as IntPair.
            bool retVal = false;
            if (obj is pair<T1, T2>)
            {
                pair<T1, T2> tmp = (pair<T1, T2>)obj;
                if (Equals(t1, tmp.t1))
                {
                    if (Equals(t2, tmp.t2))
                    {
                        retVal = true;
                    }
                }
            }
            return retVal;
        }
        public override int GetHashCode()
        {
            // Hashes the same two values that Equals compares, so equal pairs hash alike.
            return Tuple.Create(t1, t2).GetHashCode();
        }
    }

    public class IntPair : pair<int, int>
    {
        public IntPair() { }
        public IntPair(int a, int b) : base(a, b) { }
        public override int GetHashCode()
        {
            // Cantor pairing: (2,3) gives 5*6/2+3 = 18 and (3,2) gives 5*6/2+2 = 17. With
            // unchecked, large values wrap instead of throwing.
            unchecked { return (t1 + t2) * (t1 + t2 + 1) / 2 + t2; }
        }
        public override bool Equals(object obj)
        {
            // Only IntPair instances can compare equal here.
            if (obj is IntPair)
            {
                IntPair tmp = (IntPair)obj;
                if ((tmp.t1 == t1) & (tmp.t2 == t2))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
