/*
 * Requests a temporary password for a 050 number and a mail address, then parses only the common
 * header of the reply. The calling screen decides which IF number header errors are reported
 * under.
 */
namespace pritaFen
{
    /// <summary>
    /// Gokan_IF3_3クラス
    /// </summary>
    public partial class OnsiteKasukonMessageParser
    {
        /// <summary>
        /// 仮発行暗証番号リクエスト
        /// </summary>
        public class IssueTemporaryPasswordRequest : CommonRequestParam
        {
            /// <summary>
            /// 【050番号】
            /// </summary>
            public string no050 { get; set; }
            /// <summary>
            /// 【メールアドレス】
            /// </summary>
            public string mailAd { get; set; }
            /// <summary>
            /// 【呼出元】
            /// </summary>
            public OriginalScreen originalScreen { get; set; }

            /// <summary>ToUrlEncodedStringメソッド</summary>
            /// <remarks>本文のurlencodeしたほうがいいパラメータをurlencodeして返す</remarks>
            public override string ToUrlEncodedString()
            {
                // originalScreen is not encoded; only no050 and mailAd are appended, and both must
                // be non-null.
                string strResponse =
                    base.ToUrlEncodedString() +
                    "&no050=" + System.Uri.EscapeDataString(no050) +
                    "&mailAd=" + System.Uri.EscapeDataString(mailAd);

                return strResponse;
            }
        }

        /// <summary>
        /// 仮発行暗証番号レスポンス
        /// </summary>
        public class IssueTemporaryPasswordResponse : CommonResponseResult
        {
            /// <summary>Parseメソッド(ネストになる場合あり)</summary>
            /// <remarks>XML解析を行います。</remarks>
            /// <param name="strResponseBody">XMLの一文字列</param>
            /// <param name="originalScreen">呼出元</param>
            /// <returns>解析結果(0:成功,-1:失敗)</returns>
            public int Parse(string strResponseBody, OriginalScreen originalScreen)
            {
                // 初期登録PW1(呼出元)用とそれ以外を分ける
                if (originalScreen == OriginalScreen.OriginalScreenInitialize)
                {
                    // OriginalScreenInitialize maps to IF3_7_Initialize, and any other value,
                    // including PW1 and PW3, maps to IF3_7_PW1. The inherited one-argument Parse
                    // would leave the number at IFAll.
                    this.onsiteIFNumber = OnsiteIFNumber.IF3_7_Initialize;
                }
                else
                {
                    this.onsiteIFNumber = OnsiteIFNumber.IF3_7_PW1;
                }

                // 共通ヘッダのXML解析をする
                // 基底クラスを呼び出す
                return base.Parse(strResponseBody);
            }
        }
    }
}
