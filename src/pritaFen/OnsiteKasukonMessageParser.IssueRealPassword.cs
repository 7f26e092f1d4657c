/*
 * Sends the 050 number with a temporary and a new real password, then reads the returned 050
 * number and user id for IF3_5. The response follows the shared pattern: common header first, the
 * body only on N0000 or W0000, and both distingInfo values required.
 */
namespace pritaFen
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Gokan_IF3_2クラス
    /// </summary>
    public partial class OnsiteKasukonMessageParser
    {
        /// <summary>
        /// 本登録想定の暗証番号発行リクエスト
        /// </summary>
        public class IssueRealPasswordRequest : CommonRequestParam
        {
            /// <summary>
            /// 【050番号】
            /// </summary>
            public string no050 { get; set; }
            /// <summary>
            /// 【仮暗証番号】
            /// </summary>
            public string tmpPw050 { get; set; }
            /// <summary>
            /// 【暗証番号】
            /// </summary>
            public string realPw050 { get; set; }

            /// <summary>ToUrlEncodedStringメソッド</summary>
            /// <remarks>本文のurlencodeしたほうがいいパラメータをurlencodeして返す</remarks>
            public override string ToUrlEncodedString()
            {
                // All three fields are required: a null no050, tmpPw050 or realPw050 makes
                // EscapeDataString throw ArgumentNullException before any body is built. Escaping
                // keeps separators out of values; for example "a&b" is sent as "a%26b".
                string strResponse =
                    base.ToUrlEncodedString() +
                    "&no050=" + System.Uri.EscapeDataString(no050) +
                    "&tmpPw050=" + System.Uri.EscapeDataString(tmpPw050) +
                    "&realPw050=" + System.Uri.EscapeDataString(realPw050);

                return strResponse;
            }

        }
        /// <summary>
        /// 本登録想定の暗証番号発行レスポンス
        /// </summary>
        public class IssueRealPasswordResponse : CommonResponseResult
        {
            /// <summary>【050番号】</summary>
            public string rNo050 { get; set; }
            /// <summary>【ユーザID】</summary>
            public string rDistingId { get; set; }

            /// <summary>Parseメソッド</summary>
            /// <remarks>XML解析を行う</remarks>
            /// <param name="strResponseBody">XMLの文字列</param>
            /// <returns>解析結果(0:成功,-1:失敗)</returns>
            public override int Parse(string strResponseBody)
            {
                // Set before base.Parse so its error message lookup uses IF3_5.
                this.onsiteIFNumber = OnsiteIFNumber.IF3_5;
                // 共通ヘッダのXML解析をする
                if (base.Parse(strResponseBody) == (int)PARSE_RESULT_FAILED)
                {
                    return (int)PARSE_RESULT_FAILED;
                }

                // For an error resCd, rNo050 and rDistingId are left untouched and success is
                // still returned.
                if (resCd != RESPONSE_CODE_SUCCESS
                    && resCd != RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    // 共通ヘッダのresCdが正常値以外は処理を抜ける
                    return (int)PARSE_RESULT_SUCCESS;
                }


                // Held in locals until both reads succeed, so the two properties change together
                // or not at all.
                string strRNo050;       // 050番号
                string strRDistingId;   // ユーザID

                // レスポンスボディのXML解析をする
                try
                {
                    // 050番号を取得する
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_DISTING_INFO_RNO050, out strRNo050, true);
                    // ユーザIDを取得する
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_DISTING_INFO_RDISTINGID, out strRDistingId, true);
                }
                catch (Exception e)
                {
                    Log.AplExLog(MethodBase.GetCurrentMethod().Name, e);
                    return (int)PARSE_RESULT_FAILED;
                }

                // XML解析結果を各プロパティにセットする
                this.rNo050 = strRNo050;
                this.rDistingId = strRDistingId;

                return (int)PARSE_RESULT_SUCCESS;
            }
        }
    }
}
