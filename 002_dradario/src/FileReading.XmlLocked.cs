/*
 * Holds one settings XDocument and reads text from the children of its root element, either by
 * element name or by a predicate, and can convert that text to a type. Every load and read takes
 * one static lock shared by all instances. The root name is recorded at load and used to find the
 * root again on keyed reads.
 */
namespace dradario {
    using System;
    using System.Linq;
    using System.Xml.Linq;

    public class XML_Locked {
        private XDocument _xdoc;

        public XML_Locked() {
            _xdoc = new XDocument(new XElement("settings"));
            rootName = _xdoc.Root.Name.LocalName;
        }

        /// <summary>
        /// Shares the other instance's XDocument rather than copying it, so both instances see the
        /// same nodes.
        /// </summary>
        public XML_Locked(XML_Locked xml) {
            this._xdoc = xml._xdoc;
            this.rootName = xml.rootName;
        }

        public XML_Locked(string filepath) {
            loadXml(filepath);
        }

        private string _rootName = "";

        protected string rootName {
            get {
                return this._rootName;
            }

            set {
                this._rootName = value;
            }
        }

        protected virtual void loadXml(string filepath) {
            lock (XML_Locked.padlock) {
                _xdoc = XDocument.Load(filepath);
                rootName = _xdoc.Root.Name.LocalName;
            }
        }

        public string Val(string key) {
            lock (XML_Locked.padlock) {
                // A missing key makes Element return null, so reading Value throws.
                return _xdoc.Element(this.rootName).Element(key).Value;
            }
        }

        public T Val<T>(string key) {
            return this.Val(key).genTryParse<T>();
        }

        public T Val<T>(Func<XElement, bool> selector) {
            T retval = default(T);

            var val = this.Val(selector);

            // Empty or whitespace text, including the no-match case, yields default(T) without
            // parsing.
            if (!string.IsNullOrWhiteSpace(val))
                retval = val.genTryParse<T>();

            return retval;
        }

        public string Val(Func<XElement, bool> selector) {
            lock (XML_Locked.padlock) {
                if (_xdoc.Root.Elements().Where(selector).Any()) {
                    return _xdoc.Root.Elements().Where(selector).First().Value;
                } else {
                    return "";
                }
            }
        }

        public XElement[] elements {
            get {
                lock (XML_Locked.padlock) {
                    // The array is new, but its entries are the document's own XElement nodes.
                    return _xdoc.Root.Elements().ToArray(); //create a copy
                }
            }
        }

        protected static readonly object padlock = new object();
    }
}
