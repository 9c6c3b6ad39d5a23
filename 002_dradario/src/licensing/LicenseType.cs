/*
 * Byte codes for licence tiers, from Trial at zero up to the corporate kinds.
 */
using System.Data.SqlClient;

using dradario.accounts;

namespace dradario.licensing
{
    public enum LicenseType :byte
    {

        Trial = 0,
        Academic = 10,
         Standard = 50,
         Corporate = 100,
         CorporateNonOp = 110
    }
}
