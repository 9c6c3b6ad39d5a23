/*
 * Integer-keyed account that authenticates with or without a given password and exposes an
 * Authenticated flag.
 */
using dradario.settings.account;
using dradario.settings;
using System.Data.SqlClient;
using dradario.licensing;

namespace dradario.accounts
{
    public interface IUser : IAccount
    {
        bool authenticate();
        bool authenticate(string pw);
        bool Authenticated { get; }
    }
}
