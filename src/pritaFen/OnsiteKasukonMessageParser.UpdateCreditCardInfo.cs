/*
 * Sends the card holder name, secuCd and expiry, and parses only the common header of the IF3_19
 * reply.
 */
namespace pritaFen
{
    /// <summary>
    /// Gokan_IF3_19クラス
    /// </summary>
    public partial class OnsiteKasukonMessageParser
    {
        /// <summary>
        /// クレジットカード情報変更リクエスト
        /// </summary>
        public class UpdateCreditCardInfoRequest : CommonRequestParam
        {
            /// <summary>
            /// 【カード名義人】
            /// </summary>
            public string creditNm { get; set; }
            /// <summary>
            /// 【カード番号】
            /// </summary>
            public string secuCd { get; set; }
            /// <summary>
            /// 【カード有効期限】
            /// </summary>
            public string creditEx { get; set; }

            /// <summary>ToUrlEncodedStringメソッド</summary>
            /// <remarks>本文のurlencodeしたほうがいいパラメータをurlencodeして返す</remarks>
            public override string ToUrlEncodedString()
            {
                // All three values are escaped and must be non-null; a name such as "A B" is sent
                // as "creditNm=A%20B". creditEx is passed through as given, with no format check
                // here.
                string strResponse =
                    base.ToUrlEncodedString() +
                    "&creditNm=" + System.Uri.EscapeDataString(creditNm) +
                    "&secuCd=" + System.Uri.EscapeDataString(secuCd) +
                    "&creditEx=" + System.Uri.EscapeDataString(creditEx);

                return strResponse;
            }
        }

        /// <summary>
        /// クレジットカード情報変更レスポンス
        /// </summary>
        public class UpdateCreditCardInfoResponse : CommonResponseResult
        {
            /// <summary>Parseメソッド</summary>
            /// <remarks>XML解析を行う</remarks>
            /// <param name="strResponseBody">XMLの文字列</param>
            /// <returns>解析結果(0:成功,-1:失敗)</returns>
            public override int Parse(string strResponseBody)
            {
                // Set before base.Parse. A non-success resCd shows the error dialog under IF3_19,
                // yet Parse still returns success, so resCd decides the outcome.
                this.onsiteIFNumber = OnsiteIFNumber.IF3_19;

                // 共通ヘッダのXML解析をする
                return base.Parse(strResponseBody);
            }
        }
    }
}
