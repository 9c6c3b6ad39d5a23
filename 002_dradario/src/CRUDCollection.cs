/*
 * Provides a typed collection base that subclasses fill from SQL query rows. A subclass supplies
 * the select query text, its parameters and InitChild, which builds one item from the reader's
 * current row. AppendChild adds that item. The explicit ICollection<ISelObj> members let the same
 * list be used through ICRUDCollection, acting only on items of type T.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace dradario
{
    public abstract class CRUDCollection<T> : Collection<T>, ICRUDCollection where T: ISelObj
    {
        protected abstract string selectQry { get; set; }

        public string Select_Query { get { return selectQry; } }

        protected abstract T InitChild(SqlDataReader sdr);
        /// <summary>
        /// Exposes the typed factory through the interface, returning T as ISelObj.
        /// </summary>
        ISelObj ICRUDCollection.InitChild(SqlDataReader sdr) { return InitChild(sdr); }
        public abstract SqlParameter[] getInitParams();

        /// <summary>
        /// Builds from the reader's current row, so the caller must already have advanced the
        /// reader with Read.
        /// </summary>
        public void AppendChild(SqlDataReader sdr) { Add(InitChild(sdr)); }

        protected CRUDCollection() { }

        #region ICollection
        public bool IsReadOnly { get { return false; } }
        /// <summary>
        /// An item that is not a T is silently ignored.
        /// </summary>
        void ICollection<ISelObj>.Add(ISelObj item)
        {
            if (item is T)
            {
                Add((T)item);
            }
        }
        /// <summary>
        /// A non-T item is reported as absent.
        /// </summary>
        bool ICollection<ISelObj>.Contains(ISelObj item)
        {
            bool retVal = false;
            if(item is T)
            {
                retVal = Contains((T)item);
            }
            return retVal;
        }
        /// <summary>
        /// Copies through an intermediate array; Array.CopyTo throws if the target is too short
        /// from arrayIndex.
        /// </summary>
        void ICollection<ISelObj>.CopyTo(ISelObj[] array, int arrayIndex) { this.Cast<ISelObj>().ToArray().CopyTo(array, arrayIndex); }
        /// <summary>
        /// A non-T item is not removed, and false is returned.
        /// </summary>
        bool ICollection<ISelObj>.Remove(ISelObj item)
        {
            bool retVal = false;
            if (item is T)
            {
                retVal = Remove((T)item);
            }
            return retVal;
        }

        /// <summary>
        /// Returns the underlying enumerator.
        /// </summary>
        /// <returns></returns>
        IEnumerator<ISelObj> IEnumerable<ISelObj>.GetEnumerator() { return (IEnumerator<ISelObj>)GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }

        #endregion
    }
}
