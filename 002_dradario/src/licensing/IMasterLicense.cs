/*
 * Licence tied to an integer account, with a Guid ID, creation and validity dates, a state, and a
 * EULA version and type.
 */
using System;

namespace dradario.licensing
{
	public interface IMasterLicense
	{
		int Account_ID { get; set; }

		DateTime created { get; set; }

		Guid ID { get; set; }

		DateTime validUntil { get; set; }

		LicenseState State { get; set; }

		decimal EULA_ver { get; set; }

		LicenseType EULA_type { get; set; }
		void init(IMasterLicense iml);
	}
}
