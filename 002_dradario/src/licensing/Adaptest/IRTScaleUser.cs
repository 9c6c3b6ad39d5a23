/*
 * Pairs an IRT scale with its licence counter: scale fields come from the IRTscales base, while
 * the licence members forward to an owned IRTscalesLic, and the constructors copy a given licence
 * rather than share it. adjustCount moves the counter in the direction the increment flag sets,
 * and getRAW appends the licence's text after the name and settings.
 */
using System;

namespace dradario.licensing.Adaptest
{
    public class IRTScaleUser : IRTscales, IIRTscalesLic
    {
        #region "variables"
        private IRTscalesLic _licobject;
        #endregion

        #region "constructors"
        public IRTScaleUser()
        {
            _licobject = new IRTscalesLic();
        }

        public IRTScaleUser(IRTscales obj) : base(obj)
        {
            _licobject = new IRTscalesLic();
        }
        public IRTScaleUser(IRTscales obj, IIRTscalesLic lic) : base(obj) {
            _licobject = new IRTscalesLic(lic);
        }
        #endregion

        #region "properties"
        /// <summary>
        /// Only getRAW reads through this property; the forwarding properties and init methods use
        /// the field, so overriding the getter changes the text output alone.
        /// </summary>
        protected virtual IRTscalesLic scaleLicense
        {
            get { return _licobject; }
            set { _licobject = value; }
        }


        #endregion

        #region "overrides"

        public override string getRAW()
        {
            return string.Format("{{\r\n" +
                "\tname:\"{0}\",\r\n" +
                "\tsettings : {1},\r\n" +
                "\tlicense:{2}}}", ScaleName, getJSON(), scaleLicense.getRAW());
        }

        #endregion

        #region "public methods"
        /// <summary>
        /// The licence copy reads user.ScaleID, which resolves to the inherited scale ID, so both
        /// copies take the source scale's ID.
        /// </summary>
        public void init(IRTScaleUser user) {
            _licobject.init(user);
            base.init(user);
        }
        public void init(IIRTscalesLic lic) {
            _licobject.init(lic);
        }
        /// <summary>
        /// Example: counter 10, flag false and count 3 give 7; with the flag true the result is 13.
        /// </summary>
        public void adjustCount(int count) {
            if (ScaleLicCounterincr)
            {
                ScaleLicCounter += count;
            }
            else
            {
                ScaleLicCounter -= count;
            }
        }

        #endregion

        #region "lic interface"
        public int ScaleLicCounter
        {
            get { return _licobject.ScaleLicCounter; }
            set { _licobject.ScaleLicCounter = value; }
        }
        public bool ScaleLicCounterincr
        {
            get { return _licobject.ScaleLicCounterincr; }
            set { _licobject.ScaleLicCounterincr = value; }
        }

        public Guid ScaleLicID
        {
            get { return _licobject.ScaleLicID; }
            set { _licobject.ScaleLicID = value; }
        }
        #endregion
    }

}
