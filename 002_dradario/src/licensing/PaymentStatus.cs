/*
 * Byte codes for payment progress: none, pending or paid.
 */
using dradario.accounts;

namespace dradario.licensing
{
    public enum PaymentStatus : byte
    {
        NONE = 0,

        Pending = 10,
        Paid = 100
    }
}
