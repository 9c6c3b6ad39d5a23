namespace dradario {
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// Each child element is activated through XmlClassFactory and kept only if the result is a T.
    /// </summary>
    public class genXmlClassCollection<T> : Collection<T>, IXmlClass where T : IXmlClass {
        private string _XMLrootName = "xmlclasscollection";

        protected virtual string XMLrootName {
            get {
                return _XMLrootName;
            }
        }

        public string TypeName {
            get {
                return this.GetType().ToString();
            }
        }

        #region IXmlClass Members

        public void init(XElement xml) {
            foreach (var xele in xml.Elements()) {
                T current;

                // Children that resolve to another type, or to a plain XmlObject, are dropped
                // without error.
                if (TryParse(xele, out current))
                    this.Add(current);
            }
        }

        public virtual bool TryParse(XElement ss, out T xclass) {
            bool parsed = false;
            xclass = default(T);

            var element = XmlClassFactory.ActivateSpecificClass(ss);
            if (element is T) {
                parsed = true;
                xclass = (T)element;
            }

            return parsed;
        }

        public virtual XElement ToXml() {
            // The typename attribute carries this collection's runtime type so
            // ActivateSpecificClass can rebuild it on load.
            var root = new XElement(XMLrootName, new XAttribute("typename", this.TypeName));
            foreach (var xo in this)
                root.Add(xo.ToXml());

            return root;
        }

        #endregion IXmlClass Members
    }

    public class XmlClassFactory {

        /// <summary>
        /// Attempts to create an XmlClass from a specific type. Does this by
        /// specifying the type in the provided xml as the string attribute "typename".
        /// If it cannot create the object and determine the type it returns an XML based
        /// XmlClass.
        /// </summary>
        /// <param name="xml">
        /// The XML base string to use in initializing the object. Use care when initializing
        /// this routine in abstract classes, as it will specify the "typename" attribute,
        /// and cause endless recursion!!
        /// </param>
        /// <returns>
        /// Either a new instantiation of a specific type, or a untyped XML wrapped class.
        /// </returns>
        /// <remarks>
        /// Generally, the caller will only know the inheritance path. In these cases
        /// (and in others, like reading from SQL, it would make sense to use this factory
        /// method to create the correct type at runtime.
        /// </remarks>
        public static IXmlObj ActivateSpecificClass(XElement xml) {
            if (xml.Attributes("typename").Any()) //specific type specified
            {
                // Type.GetType returns null for a name it cannot resolve. A name without an
                // assembly qualifier is only searched in the calling assembly and mscorlib.
                var type = Type.GetType(xml.getAttrValue<string>("typename"));
                // Unknown, abstract or non-IXmlClass types fall through to the untyped XmlObject
                // wrapper.
                if (type != null && !type.IsAbstract && typeof(IXmlClass).IsAssignableFrom(type)) {
                    var newXo = (IXmlClass)Activator.CreateInstance(type);

                    newXo.init(xml);
                    return newXo;
                }
            } //if no type specified, just return an XmlObject

            //with the selected xml stuff
            return new XmlObject(xml);
        }
    }

    /// <summary>
    /// Holds the given element by reference, and ToXml hands back that same instance, so edits to
    /// the result change baseXML.
    /// </summary>
    public class XmlObject : IXmlObj {
        public string RootElementName { get; set; }

        public XElement baseXML { get; set; }

        public XmlObject() {
        }

        public XmlObject(XElement xml) : this() {
            this.init(xml);
        }

        public void init(XElement xml) {
            this.baseXML = xml;
            this.RootElementName = xml.Name.LocalName;
        }

        public XElement ToXml() {
            return this.baseXML;
        }
    }
}
