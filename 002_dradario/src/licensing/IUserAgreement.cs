/*
 * Record of an account's agreement to a EULA, with a signed flag and a nullable signing date.
 */
using System;

namespace dradario.licensing
{
    public interface IUserAgreement: IXmlObj
    {
        Guid ID { get; set; }
        Guid EULA_ID { get; set; }
        int Account_ID { get; set; }
        DateTime Created { get; set; }
        bool Signed { get; set; }
        DateTime? SignedDate { get; set; }
        void init(IUserAgreement iua);
    }
}
