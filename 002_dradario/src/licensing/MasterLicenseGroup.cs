/*
 * Extends the master licence record into a collection of child licences keyed by each child's ID,
 * so a child can be looked up, replaced or removed by Guid. Children come from blank creation,
 * from arrays, from another group, or from a children element in the XML. ToXml writes the same
 * masterlic attributes as MasterLicense plus that children element. MasterLicenseGroup fixes the
 * child type to ChildLicense.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Collections.ObjectModel;

namespace dradario.licensing
{
    public class genMasterLicenseGroup<T> : KeyedCollection<Guid, T>, IMasterLicense where T : ChildLicense, new()
    {
        #region Constructors

        /// <summary>
        /// A new group gets a fresh Guid and, unlike MasterLicense, a 14-day validity from now.
        /// </summary>
        public genMasterLicenseGroup() { ID = Guid.NewGuid(); created = DateTime.Now; validUntil = DateTime.Now.AddDays(14); }
        public genMasterLicenseGroup(int accountID) : this() { Account_ID = accountID; }
        public genMasterLicenseGroup(IMasterLicense iml) { init(iml); }
        /// <summary>
        /// init copies the source group's children first, then the array is merged so entries with
        /// the same ID replace them.
        /// </summary>
        public genMasterLicenseGroup(IMasterLicense iml, ChildLicense[] children) : this(iml) { AddRange(children); }
        public genMasterLicenseGroup(Guid ID) : this() { this.ID = ID; }
        public genMasterLicenseGroup(XElement xml) { init(xml); }

        #endregion

        #region Child Models

        public virtual void AddBlankChildren(int count)
        {
            for (int i = 0; i < count; i++)
            {
                T child = new T();
                // The child stores a copy of this group's ID at this moment, so changing ID later
                // does not update it.
                child.Master_ID = ID;
                // KeyedCollection.Add throws ArgumentException when a child with the same ID is
                // already present.
                this.Add(child);
            }
        }

        public virtual void AddRange(ChildLicense[] items)
        {
            for (int i = 0; i < items.Length; i++)
            {
                T item = new T();
                item.init(items[i]);

                // Removing before adding turns this into an upsert: a replaced child moves to the
                // end of the collection instead of keeping its place.
                if (this.Contains(item.ID))
                    this.Remove(item.ID);

                this.Add(item);
            }
        }
        #endregion

        #region IMasterLicense Members

        public virtual Guid ID { get; set; }
        public virtual DateTime validUntil { get; set; }
        public virtual DateTime created { get; set; }
        public virtual int Account_ID { get; set; }
        public virtual LicenseState State { get; set; }
        public virtual LicenseType EULA_type { get; set; }
        public virtual decimal EULA_ver { get; set; }

        public virtual void init(IMasterLicense iml)
        {
            ID = iml.ID;
            validUntil = iml.validUntil;
            created = iml.created;
            State = iml.State;
            Account_ID = iml.Account_ID;
            EULA_type = iml.EULA_type;
            EULA_ver = iml.EULA_ver;

            // Children are copied only when the source is itself a collection, such as another
            // group. Existing children are not cleared first, so a repeated ID makes Add throw.
            if (iml is System.Collections.ICollection)
            {
                foreach (object o in (System.Collections.ICollection)iml)
                {
                    if (o is ChildLicense)
                    {
                        T child = new T();
                        child.init(o as ChildLicense);
                        this.Add(child);
                    }
                }
            }
        }

        public virtual void init(XElement xml)
        {

            ID = xml.getAttrValue<Guid>("id");
            validUntil = xml.getAttrValue<DateTime>("valid");
            created = xml.getAttrValue<DateTime>("created");
            Account_ID = xml.getAttrValue<int>("account_id");
            State = xml.getAttrValue<LicenseState>("state");
            EULA_type = xml.getAttrValue<LicenseType>("eutype");
            EULA_ver = xml.getAttrValue<decimal>("euver");

            if (xml.Elements("children").Any())
            {
                XElement children = xml.Element("children");
                foreach (XElement cml in children.Elements())
                {
                    T child = new T();
                    // ID is read before the children so that each child is given this group's ID
                    // as its master.
                    child.init(cml, this.ID);
                    this.Add(child);
                }
            }
        }

        public virtual XElement ToXml()
        {
            XElement xml = new XElement
                ("masterlic",
                new XAttribute("id", this.ID),
                new XAttribute("valid", this.validUntil),
                new XAttribute("created", this.created),
                new XAttribute("account_id", Account_ID),
                new XAttribute("state", State),
                new XAttribute("eutype", EULA_type), 
                new XAttribute("euver", EULA_ver));


            XElement kids = new XElement("children");
            foreach (T child in this)
            {
                kids.Add(child.ToXml(false));
            }
            // The children element is added even when the group is empty.
            xml.Add(kids);
            return xml;
        }


        #endregion


        #region KeyedCollection Implementation

        /// <summary>
        /// The key is the child's own ID, so that ID must not change while the child is in the
        /// collection, or lookups by the old key will miss.
        /// </summary>
        protected override Guid GetKeyForItem(T item)
        {
            return item.ID;
        }
        #endregion
    }

    public class MasterLicenseGroup : genMasterLicenseGroup<ChildLicense>
    {
        public MasterLicenseGroup() : base() { }
        public MasterLicenseGroup(int accountID) : base(accountID) { }
        public MasterLicenseGroup(IMasterLicense iml) : base(iml) { }
        public MasterLicenseGroup(Guid ID) : base(ID) { }
        public MasterLicenseGroup(XElement xml) : base(xml) { }

    }
}
