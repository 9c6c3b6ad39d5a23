/*
 * Holds user agreements keyed by each agreement's Guid ID. The key is read when an item is added,
 * so an ID changed later is not reflected in lookups.
 */
namespace dradario.licensing {
    using System;
    using System.Collections.ObjectModel;

    public class genUserAgreementCollection<T> : KeyedCollection<Guid, T> where T : IUserAgreement, new() {
        #region KeyedCollection Members

        protected override Guid GetKeyForItem(T item) {
            return item.ID;
        }

        #endregion KeyedCollection Members
    }

    public class UserAgreementCollection : genUserAgreementCollection<UserAgreement> {
    }
}
