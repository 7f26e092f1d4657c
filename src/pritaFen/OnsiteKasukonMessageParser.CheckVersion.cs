namespace pritaFen
{
    /// <summary>
    /// Gokan_IF3_5クラス
    /// </summary>
    public partial class OnsiteKasukonMessageParser
    {
        /// <summary>
        /// バージョン情報要求クラス
        /// </summary>
        public class CheckVersionResponse
        {
            /// <summary>バージョン</summary>
            public string strVersion;
            /// <summary>ダウンロードURL</summary>
            public string strDownloadURL;
        }
    }
}
