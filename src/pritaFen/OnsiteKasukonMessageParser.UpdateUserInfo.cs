/*
 * Sends changed contract details and reads only the common header of the IF3_11 reply. Seven of
 * the nine body fields must be non-null; banchi and apaNm may be empty.
 */
namespace pritaFen
{
    /// <summary>
    /// Gokan_IF3_11クラス
    /// </summary>
    public partial class OnsiteKasukonMessageParser
    {
        /// <summary>
        /// 契約者情報変更リクエスト
        /// </summary>
        public class UpdateUserInfoRequest : CommonRequestParam
        {
            /// <summary>
            /// 【050番号】
            /// </summary>
            public string no050 { get; set; }
            /// <summary>
            /// 【郵便番号】
            /// </summary>
            public string postNm { get; set; }
            /// <summary>
            /// 【都道府県CD】
            /// </summary>
            public string adCd { get; set; }
            /// <summary>
            /// 【住所】
            /// </summary>
            public string address { get; set; }
            /// <summary>
            /// 【番地】
            /// </summary>
            public string banchi { get; set; }
            /// <summary>
            /// 【建物】
            /// </summary>
            public string apaNm { get; set; }
            /// <summary>
            /// 【連絡先】
            /// </summary>
            public string contactNm { get; set; }
            /// <summary>
            /// 【メールアドレス】
            /// </summary>
            public string mailAd { get; set; }
            /// <summary>
            /// 【連絡メールアドレス送付要求】
            /// </summary>
            public string reqNoticeMail { get; set; }

            /// <summary>ToUrlEncodedStringメソッド</summary>
            /// <remarks>本文のurlencodeしたほうがいいパラメータをurlencodeして返す</remarks>
            public override string ToUrlEncodedString()
            {
                // banchi and apaNm are the optional fields: when null or empty, their key is sent
                // without '='. Example: banchi "1-2" with apaNm null produces
                // "...&banchi=1-2&apaNm&contactNm=...". The other seven values always go through
                // EscapeDataString and throw ArgumentNullException if null.
                string strResponse =
                    base.ToUrlEncodedString() +
                    "&no050=" + System.Uri.EscapeDataString(no050) +
                    "&postNm=" + System.Uri.EscapeDataString(postNm) +
                    "&adCd=" + System.Uri.EscapeDataString(adCd) +
                    "&address=" + System.Uri.EscapeDataString(address) +
                    "&banchi"+( string.IsNullOrEmpty(banchi)? "" : "="+System.Uri.EscapeDataString(banchi)) +
                    "&apaNm"+( string.IsNullOrEmpty(apaNm)? "" : "="+System.Uri.EscapeDataString(apaNm)) +
                    "&contactNm=" + System.Uri.EscapeDataString(contactNm) +
                    "&mailAd=" + System.Uri.EscapeDataString(mailAd) +
                    "&reqNoticeMail=" + System.Uri.EscapeDataString(reqNoticeMail);

                return strResponse;
            }
        }
        /// <summary>
        /// 契約者情報変更レスポンス
        /// </summary>
        public class UpdateUserInfoResponse : CommonResponseResult
        {
            /// <summary>Parseメソッド</summary>
            /// <remarks>XML解析を行う</remarks>
            /// <param name="strResponseBody">XMLの文字列</param>
            /// <returns>解析結果(0:成功,-1:失敗)</returns>
            public override int Parse(string strResponseBody)
            {
                // Set before base.Parse so a rejected update is reported under this interface.
                // Only resCd, not the return value, reveals a rejection.
                this.onsiteIFNumber = OnsiteIFNumber.IF3_11;

                // 共通ヘッダのXML解析をする
                return base.Parse(strResponseBody);
            }
        }
    }
}
