/*
 * Stores payments keyed by each item's Guid ID, giving indexer lookup by ID and rejecting a second
 * item with the same ID.
 */
namespace dradario.licensing {
    using System;
    using System.Collections.ObjectModel;

    public class genPaymentCollection<T> : KeyedCollection<Guid, T> where T : IPayment, new() {
        #region KeyedCollection Members

        protected override Guid GetKeyForItem(T item) {
            return item.ID;
        }

        #endregion KeyedCollection Members
    }

    public class PaymentCollection : genPaymentCollection<Payment> {
    }
}
