/*
 * Byte codes for account kinds: user, subject, group or admin.
 */
namespace dradario.accounts
{
    public enum AccountType : byte
    {
        NONE = 0,
        USER = 1,
        SUBJECT = 2,
         GROUP = 3,
        ADMIN = 9
    }
}
