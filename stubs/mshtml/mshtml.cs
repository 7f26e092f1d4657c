// Stand-in for the HTML object library's COM interop (mshtml): only the document and input members the program uses; no page is ever loaded, so nothing implements them.
using System.Collections;

namespace mshtml
{
    public interface HTMLDocument
    {
        object getElementById(string v);
        IEnumerable getElementsByTagName(string v);
    }

    public interface HTMLInputElement
    {
        string value { get; set; }
        string type { get; }
        void click();
    }
}
