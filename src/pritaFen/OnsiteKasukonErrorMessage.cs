/*
 * Decides whether a response code is a shared system error, and looks up localized message text
 * for a code and interface number. The lookup tries a specific key first, then a generic one.
 */
namespace pritaFen
{
    /// <summary>
    /// オンサイト応答コード・通信エラーのメッセージ
    /// </summary>
    public static class OnsiteKasukonErrorMessage
    {
        /// <summary>
        /// 画面ごとに扱わない共通の応答コード（システムエラー E9xxx）か
        /// </summary>
        public static bool IsCommonOnsiteResponseCode(string resCd)
        {
            // A null code gives false rather than throwing. Only the "E9" prefix is checked, so
            // "E9809" matches.
            return resCd != null && resCd.StartsWith("E9");
        }

        /// <summary>
        /// コードとIF番号からメッセージを引く（キー：コード_IF番号、無ければコード_IFAll）。
        /// 画面が自分で表示するバリデーションのコードにはキーが無く、空文字（ダイアログなし）になる。
        /// </summary>
        public static string Message(string code, OnsiteKasukonMessageParser.OnsiteIFNumber ifNumber)
        {
            // IF_HTTP のコードは "E9809_IF_HTTP" のようにキーそのもの
            string message = LogArchive.Localizer.getString(ifNumber == OnsiteKasukonMessageParser.OnsiteIFNumber.IF_HTTP ? code : code + "_" + ifNumber);
            // Empty is treated like missing. Code "E1001" with interface X tries "E1001_X" first,
            // then "E1001_IFAll". IF_HTTP also falls back with the "_IFAll" suffix.
            if (string.IsNullOrEmpty(message))
            {
                message = LogArchive.Localizer.getString(code + "_" + OnsiteKasukonMessageParser.OnsiteIFNumber.IFAll);
            }
            // Callers always get a string, never null.
            return message ?? "";
        }
    }
}
