/*
 * Account keyed by a 32-bit integer ID, copyable from another IAccount.
 */
using System;
using dradario.settings.account;


namespace dradario.accounts
{
	public interface IAccount: IBaseAccount<Int32>
	{
        void init(IAccount acc);
	}
}
