// Stand-in for the host web browser's COM interop (SHDocVw): the browser is a separate host program, so no page loads and ShellWindows lists no open windows.
using System.Collections;

namespace SHDocVw
{
    public interface IWebBrowser { }

    public interface IWebBrowserApp : IWebBrowser { }

    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object pDisp, ref object URL);

    public class InternetExplorer : IWebBrowserApp
    {
        public string Name { get; }
        public string LocationName { get; private set; }
        public object Document { get; }
        public bool Visible { get; set; }

        /// <summary>No page is ever loaded here, so it never completes.</summary>
        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete { add { } remove { } }

        /// <summary>Until a page gives its title, the location name is the address.</summary>
        public void Navigate(string URL)
        {
            LocationName = URL;
        }

        public void Refresh2(object Level) { }

        public void Quit()
        {
            Visible = false;
        }
    }

    public class WebBrowser : InternetExplorer { }

    public class ShellWindows : IEnumerable
    {
        public int Count { get { return 0; } }

        public IEnumerator GetEnumerator()
        {
            return new InternetExplorer[0].GetEnumerator();
        }
    }
}
