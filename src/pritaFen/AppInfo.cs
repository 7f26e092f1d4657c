/*
 * Returns the product name that Windows Forms reports for the running application.
 */
using System.Windows.Forms;

namespace pritaFen
{
    /// <summary>
    /// アプリケーション情報
    /// </summary>
    public static class AppInfo
    {
        /// <summary>
        /// アプリケーション名（データ・レジストリの格納先に使う）
        /// </summary>
        public static string GetApplicationName()
        {
            return Application.ProductName;
        }
    }
}
