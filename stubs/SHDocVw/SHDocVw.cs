// Stand-in for the COM interop assembly of "Microsoft Internet Controls" (SHDocVw), which Mono
// lacks. Internet Explorer is a host program, so nothing here opens a browser: ShellWindows
// lists no open windows.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SHDocVw
{
    public interface IWebBrowser { }

    public interface IWebBrowserApp : IWebBrowser { }

    public class InternetExplorer : IWebBrowserApp
    {
        public string Name { get; set; }
        public string LocationName { get; set; }
        public object Document { get; set; }
        public bool Visible { get; set; }

        public void Navigate(string URL, object Flags = null, object TargetFrameName = null, object PostData = null, object Headers = null)
        {
            LocationName = URL;
        }

        public void Refresh2(object Level = null) { }

        public void Quit() { }
    }

    public class WebBrowser : InternetExplorer { }

    public class ShellWindows : IEnumerable
    {
        private readonly List<InternetExplorer> windows = new List<InternetExplorer>();

        public int Count { get { return windows.Count; } }

        public IEnumerator GetEnumerator()
        {
            return windows.GetEnumerator();
        }
    }
}
