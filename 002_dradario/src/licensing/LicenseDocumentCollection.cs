/*
 * Keeps license documents in a collection indexed by each item's Guid ID, so lookup by ID works
 * and adding a second item with an existing ID throws.
 */
namespace dradario.licensing {
    using System;
    using System.Collections.ObjectModel;

    public class genLicenseDocumentCollection<T> : KeyedCollection<Guid, T> where T : ILicenseDocument, new() {
        #region KeyedCollection Members

        protected override Guid GetKeyForItem(T item) {
            return item.ID;
        }

        #endregion KeyedCollection Members
    }

    public class LicenseDocumentCollection : genLicenseDocumentCollection<LicenseDocument> {
    }
}
