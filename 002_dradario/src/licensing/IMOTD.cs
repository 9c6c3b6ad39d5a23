/*
 * Text item with an integer ID, a creation time, an optional expiry and an HTML rendering of its
 * text.
 */
using System;

namespace dradario.licensing
{
    public interface IMOTD: IXmlObj
    {
        int ID { get; set; }
        String Text { get; set; }
        DateTime Created { get; set; }

        DateTime? Expires { get; set; }

        String TextAsHTML();

        void init(IMOTD imotd);
    }
}
