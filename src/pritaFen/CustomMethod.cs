/*
 * Extension and helper methods for WinForms that collect the descendant controls of one type and
 * open a URL in the system browser.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

namespace pritaFen
{ 
    public static class CustomMethod
    {
        public static IEnumerable<T> GetChildControls<T>(this Control control) where T : Control
        {
            var children = control.Controls.OfType<T>();
            // Recurses depth-first and places each level's matches after their descendants'
            // matches. Only children of type T are searched further, so a T nested inside a non-T
            // child is not found, and the result is lazy, walking the tree only when enumerated.
            return children.SelectMany(c => c.GetChildControls<T>()).Concat(children);
        }

        /// <summary>
        /// URL を既定のブラウザで開く。Mono の Process.Start(url) は xdg-open を見つけても起動しないため、xdg-open に直接渡す
        /// </summary>
        public static void OpenUrl(string url)
        {
            if (Type.GetType("Mono.Runtime") != null) Process.Start("xdg-open", "\"" + url + "\"");
            else Process.Start(url);
        }
    }

}
