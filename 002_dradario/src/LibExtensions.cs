/*
 * Extension methods that convert values between strings, XML and arrays. Text becomes typed values
 * through genTryParse, which getAttrValue, the XML and string array readers and the dictionary
 * reader all call. As a result, text that does not parse becomes default(T) instead of throwing,
 * and the array readers skip a null result. Objects implementing IXmlObj write themselves with
 * ToXml and are rebuilt with a parameterless constructor plus init, so arrays of them can
 * round-trip through a root element whose children are the items. Smaller helpers cover hex and
 * hash conversion, array append, remove and join, and waiting on a Task with an exception
 * callback.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace dradario
{
    public static class LibExtensions
    {
        /// <summary>
        /// Returns true only for the eleven built-in numeric type codes listed below; Boolean,
        /// Char, String and DateTime give false.
        /// </summary>
        public static bool IsNumericType(this object o)
        {
            var type = o.GetType();
            if (type == null) return false;
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte:
                case TypeCode.Decimal:
                case TypeCode.Double:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                case TypeCode.SByte:
                case TypeCode.Single:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                    return true;
                case TypeCode.Object:
                    return type.IsGenericType
                           && type.GetGenericTypeDefinition() == typeof(Nullable<>)
                           && IsNumericType(Nullable.GetUnderlyingType(type));
            }
            return false;
        }


        /// <summary>
        /// The root is named elName plus "s", with one elName child per entry holding key and value
        /// attributes. For example, elName "item" with {1: "a"} gives &lt;items&gt;&lt;item key="1"
        /// value="a" /&gt;&lt;/items&gt;, which ToDictionary reads back.
        /// </summary>
        public static XElement ToXml<TKey, TValue>(this Dictionary<TKey, TValue> dic, string elName)
        {
            var root = new XElement(elName + "s");
            dic.Keys.ForEach(key =>
            {
                root.Add(new XElement(elName,
                new XAttribute("key", key), new XAttribute("value", dic[key])));
            });
            return root;
        }

        /// <summary>
        /// Reads every child whatever its name and parses both attributes with getAttrValue. A
        /// missing or unparseable key therefore becomes default(TKey), and Dictionary.Add throws
        /// when two children end with the same key.
        /// </summary>
        public static Dictionary<TKey, TValue> ToDictionary<TKey, TValue>(this XElement xml)
        {
            var dic = new Dictionary<TKey, TValue>();
            xml.Elements().ForEach(e =>
            {
                dic.Add(e.getAttrValue<TKey>("key"), e.getAttrValue<TValue>("value"));
            });
            return dic;
        }


        #region Convert XMLNode <-> XElement

        /// <summary>
        /// Writes the node into a fresh XDocument and returns that document's root element.
        /// </summary>
        public static XElement GetXElement(this XmlNode node)
        {
            XDocument xDoc = new XDocument();
            using (XmlWriter xmlWriter = xDoc.CreateWriter())
                node.WriteTo(xmlWriter);
            return xDoc.Root;
        }

        /// <summary>
        /// Returns the whole XmlDocument loaded from the element. The result is a document node
        /// whose root is a copy of the element.
        /// </summary>
        public static XmlNode GetXmlNode(this XElement element)
        {
            using (XmlReader xmlReader = element.CreateReader())
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(xmlReader);
                return xmlDoc;
            }
        }

        #endregion

        #region Convert Arr<->Xml

        /// <summary>
        /// Same as the three-argument overload without index attributes.
        /// </summary>
        public static XElement arrayToXml<T>(this T[] arr, string elName)
        {
            return arrayToXml(arr, elName, false);
        }

        /// <summary>
        /// Items implementing IXmlObj supply their own element, whose name may differ from elName.
        /// Other items become an elName element with the item as content. With indexed set, each
        /// child gets an indx attribute holding its array position, so the third item gets
        /// indx="2".
        /// </summary>
        public static XElement arrayToXml<T>(this T[] arr, string elName, bool indexed)
        {
            var root = new XElement(elName + "s");

            for (int I = 0; I < arr.Length; I++)
            {
                var Obj = arr[I];
                XElement el;

                if (Obj is IXmlObj)
                {
                    el = (Obj as IXmlObj).ToXml();
                }
                else
                {
                    el = new XElement(elName, Obj);
                }

                if (indexed) el.Add(new XAttribute("indx", I));

                root.Add(el);
            }
            return root;
        }

        /// <summary>
        /// Unlike arrayToXml, rootname is used as given, with no "s" added, and every item must
        /// write itself via ToXml.
        /// </summary>
        public static XElement XmlObjarrayToXml<T>(this IEnumerable<T> arr, string rootname) where T : IXmlObj
        {
            var root = new XElement(rootname);

            arr.ForEach(x => { root.Add(x.ToXml()); });

            return root;
        }

        public static XElement XmlObjarrayToXml<T>(this IEnumerable<T> arr, string rootname, bool ordered) where T : IXmlObj
        {
            var root = new XElement(rootname);

            // The counter advances only when ordered is set, so indx runs 0, 1, 2 in enumeration
            // order.
            int i = 0;
            foreach (var xmlObj in arr)
            {
                var el = xmlObj.ToXml();
                if (ordered) el.Add(new XAttribute("indx", i++));
                root.Add(el);
            }
            return root;
        }


        /// <summary>
        /// Builds each item from one child, whatever its name, by creating a new T and calling init
        /// on it. This method does not read indx, so document order gives array order.
        /// </summary>
        public static T[] XmlToArray<T>(this XElement xml) where T : IXmlObj, new()
        {
            var lst = new List<T>();
            foreach (var e in xml.Elements())
            {
                var o = new T();
                o.init(e);
                lst.Add(o);
            }
            return lst.ToArray();
        }


        public static T[] ToArray<T>(this XElement xml)
        {
            var lst = new List<T>(1);
            foreach (var e in xml.Elements())
            {
                // r is T fails only for a null result. Reference types other than string therefore
                // skip unparsed text, while value types always add an item, using default(T) for
                // text that does not parse.
                var r = e.Value.genTryParse<T>();
                if (r is T) lst.Add((T)r);
            }
            return lst.ToArray();
        }


        public static T[] ToArray<T>(this IEnumerable<string> str)
        {
            var lst = new List<T>();
            foreach (var s in str)
            {
                // Same filter as the XElement overload, applied to plain strings.
                var r = s.genTryParse<T>();
                if (r is T) lst.Add((T)r);
            }
            return lst.ToArray();
        }


        /// <summary>
        /// Always returns a new array one longer than arr; a null arr yields a one-element array
        /// holding obj.
        /// </summary>
        public static T[] Append<T>(this T[] arr, T obj)
        {
            var newarr = new T[] { obj };
            if (arr != null)
            {
                newarr = new T[arr.Length + 1];
                arr.CopyTo(newarr, 0);
                newarr[newarr.Length - 1] = obj;
            }

            return newarr;
        }

        /// <summary>
        /// Copies every element except position indx. An out-of-range indx removes nothing, and a
        /// null arr gives an empty array.
        /// </summary>
        public static T[] Remove<T>(this T[] arr, int indx)
        {
            var lst = new List<T>();
            if (arr != null)
            {
                for (int I = 0; I < arr.Length; I++)
                {
                    if (I != indx) lst.Add(arr[I]);
                }
            }
            return lst.ToArray();
        }

        /// <summary>
        /// Joins the items with delim between them, so {1, 2, 3} with ", " gives "1, 2, 3". A null
        /// or empty array gives an empty string.
        /// </summary>
        public static string ToDelimString<T>(this T[] Arr, string delim)
        {
            string strResult = string.Empty;
            if (Arr != null && Arr.Length > 0)
            {
                var strBldr = new StringBuilder();
                // The first item is appended alone so the delimiter goes only between items.
                strBldr.Append(Arr[0]);

                var format = "{0}{1}";
                for (int I = 1; I < Arr.Length; I++)
                {
                    strBldr.AppendFormat(format, delim, Arr[I]);
                }
                strResult = strBldr.ToString();
            }

            return strResult;
        }

        #endregion

        #region Bytes -> String Extensions

        public static byte[] HexStringToBytes(this string hexString)
        {
            // An empty string is rejected with the same ArgumentNullException as null.
            if (hexString == null || hexString.Length == 0)
                throw new ArgumentNullException("hexString");

            if ((hexString.Length & 1) != 0)
                throw new ArgumentOutOfRangeException("hexString",
                    hexString, "hexString must contain an even number of characters.");
            var result = new byte[hexString.Length / 2];
            // Each pair of characters becomes one byte, so "0AFF" gives {0x0A, 0xFF}; a non-hex
            // pair makes byte.Parse throw.
            for (int i = 0; i < hexString.Length; i += 2)
            {
                result[i / 2] = byte.Parse(hexString.Substring(i, 2),
                    System.Globalization.NumberStyles.HexNumber);
            }
            return result;
        }

        public static string ToHexString(this byte[] b)
        {
            // BitConverter writes upper-case pairs joined by dashes. Removing the dashes turns
            // {0x0A, 0xFF} into "0AFF", which HexStringToBytes reads back.
            return BitConverter.ToString(b).Replace("-", "");
        }


        /// <summary>
        /// Hashes the string's bytes in Encoding.Default, so the 16-byte digest for non-ASCII text
        /// depends on that encoding.
        /// </summary>
        public static byte[] MD5(this string str)
        {
            return System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.Default.GetBytes(str));
        }

        /// <summary>
        /// Returns a 32-byte digest, with the same encoding dependence as MD5.
        /// </summary>
        public static byte[] SHA256(this string str)
        {
            return SHA256Managed.Create().ComputeHash(Encoding.Default.GetBytes(str));
        }
        #endregion


        #region String -> Generic parser


        public static T genTryParse<T>(this string val)
        {
            // Picks the parser from T's TypeCode, or from the underlying type's when T is
            // nullable, so int? parses as Int32. Enums report their underlying integer code, so
            // numeric enum text goes through an integer branch.
            var tc = Type.GetTypeCode(Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T));
            object res = null;

            switch (tc)
            {
                case TypeCode.Boolean:
                    bool b;
                    byte bb = 0;
                    // Boolean never stays null. True/false text parses normally, and otherwise the
                    // byte 1 counts as true, so "1" gives true while "2" or "x" give false.
                    res = false;
                    if (Boolean.TryParse(val, out b)) res = b;
                    else if (Byte.TryParse(val, out bb) && bb == 1) res = true;
                    break;
                case TypeCode.Byte:
                    byte bt = 0;
                    if (Byte.TryParse(val, out bt)) res = bt;
                    break;
                case TypeCode.Char:
                    // Takes only the first character; an empty string leaves res null.
                    if (val.Length > 0) res = val[0];
                    break;
                case TypeCode.DateTime:
                    DateTime dt = new DateTime();
                    if (DateTime.TryParse(val, out dt)) res = dt;
                    else if (val.ToLower() == "now")
                    {
                        res = DateTime.Now;
                    }
                    break;
                case TypeCode.Decimal:
                    decimal dc = new decimal();
                    if (Decimal.TryParse(val, out dc)) res = dc;
                    break;
                case TypeCode.Double:
                    double db = 0;
                    if (Double.TryParse(val, out db)) res = db;
                    break;
                case TypeCode.Int16:
                    Int16 s = 0;
                    if (Int16.TryParse(val, out s)) res = s;
                    break;
                case TypeCode.Int32:
                    Int32 l = 0;
                    if (Int32.TryParse(val, out l)) res = l;
                    break;
                case TypeCode.Int64:
                    Int64 ll = 0;
                    if (Int64.TryParse(val, out ll)) res = ll;
                    break;
                case TypeCode.SByte:
                    sbyte b8 = 0;
                    if (SByte.TryParse(val, out b8)) res = b8;
                    break;
                case TypeCode.Single:
                    float f = 0;
                    if (Single.TryParse(val, out f)) res = f;
                    break;
                case TypeCode.String:
                    res = val;
                    break;
                case TypeCode.UInt16:
                    UInt16 us = 0;
                    if (UInt16.TryParse(val, out us)) res = us;
                    break;
                case TypeCode.UInt32:
                    UInt32 ll2 = 0;
                    if (UInt32.TryParse(val, out ll2)) res = ll2;
                    break;
                case TypeCode.UInt64:
                    UInt64 ll3 = 0;
                    if (UInt64.TryParse(val, out ll3)) res = ll3;
                    break;
            }

            // Only failed or unhandled types reach this block. Enums with a defined member name,
            // Guid and TimeSpan (TypeCode.Object) are handled here. Unlike the TryParse branches,
            // the Guid constructor throws on text that is not a GUID.
            if (res == null)
            {
                if (typeof(T).IsEnum && Enum.IsDefined(typeof(T), val))
                {
                    res = (T)Enum.Parse(typeof(T), val);
                }
                else if (typeof(T).Equals(typeof(Guid)))
                {
                    res = new Guid(val);
                }
                else if (typeof(T).Equals(typeof(TimeSpan)))
                {
                    TimeSpan ts = new TimeSpan();
                    if (TimeSpan.TryParse(val, out ts)) res = ts;
                }
            }
            // A null res becomes default(T): 0 for int, but null for int? and for reference types.
            return res == null ? default(T) : (T)res;
        }

        #endregion

        #region XElement.Attribute(s) : GetValue<T>(name)

        /// <summary>
        /// A missing attribute gives default(T), and a present but unparseable one also ends as
        /// default(T) through genTryParse.
        /// </summary>
        public static T getAttrValue<T>(this XElement xml, string name)
        {
            if (xml.Attributes(name).Any())
            {
                return xml.Attribute(name).Value.genTryParse<T>();
            }

            return default(T);
        }

        /// <summary>
        /// defaultOnNone is used only when the attribute is absent. A present value that fails to
        /// parse still gives default(T).
        /// </summary>
        public static T getAttrValue<T>(this XElement xml, string name, T defaultOnNone)
        {
            if (xml.Attributes(name).Any())
            {
                return xml.Attribute(name).Value.genTryParse<T>();
            }

            return defaultOnNone;
        }

        #endregion

        #region Collection Extensions
        /// <summary>
        /// Runs action on each item in enumeration order; the XML helpers above rely on it.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> col, Action<T> action)
        {
            foreach (var item in col)
            {
                action(item);
            }
        }

        /// <summary>
        /// Overload for non-generic collections, where items arrive as object.
        /// </summary>
        public static void ForEach<T>(this T col, Action<object> action) where T : System.Collections.ICollection
        {
            foreach (var item in col)
            {
                action(item);
            }
        }
        #endregion

        /// <summary>
        /// Returns at once and queues a thread-pool item that blocks on task.Wait. Wait wraps task
        /// failures in an AggregateException, so handleException receives that wrapper, not the
        /// inner exception.
        /// </summary>
        public static void RunTask(this Task task, Action<Exception> handleException)
        {
            ThreadPool.QueueUserWorkItem(w =>
            {
                try
                {
                    task.Wait();
                }
                catch (Exception e)
                {
                    handleException(e);
                }
            });
        }
    }
}
