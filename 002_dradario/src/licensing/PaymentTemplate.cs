/*
 * Holds a payment template's id, name, creation time, licence type, EULA id, duration, child
 * count, amount and active flag. A copy constructor duplicates every property through init.
 */
using System;

namespace dradario.licensing
{
    public class PaymentTemplate
    {
        /// <summary>
        /// Field defaults apply to each new template: created at construction time, one child, an
        /// empty EULA id, a duration of 365 and an empty name. The remaining fields hold zero,
        /// false or the enum's zero value.
        /// </summary>
        int _id;
        LicenseType _licensetype;
        bool _active;
        decimal _amount;
        DateTime _created = DateTime.Now;
        string _name = string.Empty;
        int _childcount = 1;
        Guid _eulaid = Guid.Empty;
        int _duration = 365; 

        #region Constructors

        public PaymentTemplate() { }
        public PaymentTemplate(PaymentTemplate obj) { init(obj); }

        #endregion

        #region Interface Methods

        /// <summary>
        /// Protected, so copying goes through the copy constructor. It overwrites Created, so a
        /// copy keeps the source's time rather than its own.
        /// </summary>
        protected virtual void init(PaymentTemplate obj)
        {
            ID = obj.ID;
            Name = obj.Name;
            Created = obj.Created;
            LicType = obj.LicType;
            EULA_ID = obj.EULA_ID;
            Duration = obj.Duration;
            ChildCount = obj.ChildCount;
            Amount = obj.Amount;
            Active = obj.Active;
        }


        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }


        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }


        public DateTime Created
        {
            get { return _created; }
            set { _created = value; }
        }


        public LicenseType LicType
        {
            get { return _licensetype; }
            set { _licensetype = value; }
        }


        public Guid EULA_ID
        {
            get { return _eulaid; }
            set { _eulaid = value; }
        }


        public int Duration
        {
            get { return _duration; }
            set { _duration = value; }
        }


        public int ChildCount
        {
            get { return _childcount; }
            set { _childcount = value; }
        }


        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }


        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }
        #endregion
    }
}
