/*
 * Looks up a localized string by resource key from the Strings resource manager, and moves the
 * lookup onto the MainForm's UI thread when it is called from another thread.
 */
using pritaFen;

namespace LogArchive
{
    class Localizer
    {
        private delegate string GetStringHandler(string key);

        public static string getString(string key)
        {
            try
            {
                MainForm mainForm = fa.Program.GetMainForm();
                if (mainForm != null && mainForm.InvokeRequired)
                {
                    GetStringHandler handler = new GetStringHandler(getString);
                    // Invoke blocks until the recursive call has run on the UI thread, where
                    // InvokeRequired is false, so that call goes straight to the lookup.
                    return (string)mainForm.Invoke(handler, new object[] { key });
                }
                string text = Strings.ResourceManager.GetString(key);
                return text;
            }
            catch
            {
                // Any exception, including one from Invoke, yields an empty string, whereas a key
                // that is simply not found comes back as null from GetString.
                return "";
            }
        }
    }
}
