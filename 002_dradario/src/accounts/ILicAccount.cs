/*
 * Integer-keyed account that also carries department and institution, copyable from another
 * ILicAccount.
 */
namespace dradario.accounts
{
    public interface ILicAccount: IAccount
    {
        
        string department
        {
            get; set;
        }

        string institution
        {
            get; set;
        }
		void init(ILicAccount ilacc);
	}
}
