/*
 * Sends the old and new passwords and judges the IF3_13 reply from the common header alone, since
 * there are no body fields.
 */
namespace pritaFen
{
    /// <summary>
    /// Gokan_IF3_13クラス
    /// </summary>
    public partial class OnsiteKasukonMessageParser
    {
        /// <summary>
        /// 認証情報変更リクエスト
        /// </summary>
        public class UpdateAuthentiacationInfoRequest : CommonRequestParam
        {
            /// <summary>
            /// 【暗証番号(旧)】
            /// </summary>
            public string oPw050 { get; set; }
            /// <summary>
            /// 【暗証番号(新)】
            /// </summary>
            public string nPw050 { get; set; }

            /// <summary>ToUrlEncodedStringメソッド</summary>
            /// <remarks>本文のurlencodeしたほうがいいパラメータをurlencodeして返す</remarks>
            public override string ToUrlEncodedString()
            {
                // oPw050 and nPw050 are both required, because EscapeDataString throws
                // ArgumentNullException on null. An empty value is sent as a bare pair such as
                // "&nPw050=".
                string strResponse =
                    base.ToUrlEncodedString() +
                    "&oPw050=" + System.Uri.EscapeDataString(oPw050) +
                    "&nPw050=" + System.Uri.EscapeDataString(nPw050);

                return strResponse;
            }
        }
        /// <summary>
        /// 認証情報変更レスポンス
        /// </summary>
        public class UpdateAuthenticationInfoResponse : CommonResponseResult
        {
            /// <summary>Parseメソッド</summary>
            /// <remarks>XML解析を行う</remarks>
            /// <param name="strResponseBody">XMLの文字列</param>
            /// <returns>解析結果(0:成功,-1:失敗)</returns>
            public override int Parse(string strResponseBody)
            {
                // A rejected change still yields PARSE_RESULT_SUCCESS when the header was
                // readable, so the caller checks resCd after Parse returns.
                this.onsiteIFNumber = OnsiteIFNumber.IF3_13;

                // 共通ヘッダのXML解析をする
                return base.Parse(strResponseBody);
            }
        }
    }
}
