/*
 * Stores message-of-the-day items keyed by their integer ID, and KeyedCollection rejects a
 * duplicate ID on add.
 */
namespace dradario.licensing {
    using System.Collections.ObjectModel;

    public class genMOTDCollection<T> : KeyedCollection<int, T> where T : IMOTD, new() {
        #region KeyedCollection Members

        protected override int GetKeyForItem(T item) {
            return item.ID;
        }

        #endregion KeyedCollection Members
    }

    public class MOTDCollection : genMOTDCollection<MOTD> {
    }
}
