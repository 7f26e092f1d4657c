namespace pritaFen
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// 文字列リソース（Strings.resx）にアクセスするクラス
    /// </summary>
    internal class Strings
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("pritaFen.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string ERROR_START_APPLICATION_MESSAGE
        {
            get { return ResourceManager.GetString("ERROR_START_APPLICATION_MESSAGE", Culture); }
        }

        internal static string ERROR_START_APPLICATION_TITLE
        {
            get { return ResourceManager.GetString("ERROR_START_APPLICATION_TITLE", Culture); }
        }
    }
}
