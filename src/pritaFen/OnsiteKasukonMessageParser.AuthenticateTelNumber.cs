/*
 * Builds the request body for the IF1_9 call and reads a reply that carries only the common result
 * header. The request appends passCd to the common fields. The response tags itself with IF1_9 and
 * hands the whole XML to the shared base parser.
 */
namespace pritaFen
{
    /// <summary>
    /// Gokan_IF1クラス
    /// </summary>
    public partial class OnsiteKasukonMessageParser
    {
        /// <summary>
        /// (AuthenticateTelNumber:認証済/未認証確認) リクエストクラス
        /// </summary>
        public class AuthenticateTelNumberRequest : CommonRequestParam
        {
            /// <summary>
            /// 【認証コード】
            /// </summary>
            public string passCd { get; set; }

            /// <summary>ToUrlEncodedStringメソッド</summary>
            /// <remarks>本文のurlencodeしたほうがいいパラメータをurlencodeして返す</remarks>
            public override string ToUrlEncodedString()
            {
                // passCd must be non-null, because Uri.EscapeDataString throws
                // ArgumentNullException on null; an empty passCd is sent as a bare "&passCd="
                // pair.
                string strResponse =
                    base.ToUrlEncodedString() +
                    "&passCd=" + System.Uri.EscapeDataString(this.passCd);

                return strResponse;
            }
        }

        /// <summary>
        /// (AuthenticateTelNumber:認証済/未認証確認) レスポンスクラス
        /// </summary>
        public class AuthenticateTelNumberResponse : CommonResponseResult
        {
            /// <summary>Parseメソッド</summary>
            /// <remarks>XML解析を行います</remarks>
            /// <param name="strResponseBody">XMLの文字列</param>
            /// <returns>解析結果(0:成功,-1:失敗)</returns>
            public override int Parse(string strResponseBody)
            {
                // Set before base.Parse, which passes this number to
                // OnsiteKasukonErrorMessage.Message when resCd is not a success code.
                this.onsiteIFNumber = OnsiteIFNumber.IF1_9;

                // 共通ヘッダのXML解析をする
                return base.Parse(strResponseBody);
            }
        }
    }
}
