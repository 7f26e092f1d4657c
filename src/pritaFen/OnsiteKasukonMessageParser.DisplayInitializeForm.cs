/*
 * Builds the base no050/pw050 request that several other requests in this parser reuse, and parses
 * its IF3_1 reply. After the common header check, the response reads userAppState, rNo050 and
 * rDistingId from resultEarlyStNotice. All three are required.
 */
using System;
using System.Reflection;

namespace pritaFen
{
    /// <summary>
    /// Gokan_IF3_Oクラス
    /// </summary>
    public partial class OnsiteKasukonMessageParser
    {
        /// <summary>
        /// 初期表示画面リクエスト
        /// </summary>
        public class DisplayInitializeFormRequest : CommonRequestParam
        {
            /// <summary>
            /// 【050番号】
            /// </summary>
            public string no050 { get; set; }
            /// <summary>
            /// 【暗証番号】
            /// </summary>
            public string pw050 { get; set; }

            /// <summary>ToUrlEncodedStringメソッド</summary>
            /// <remarks>本文のurlencodeしたほうがいいパラメータをurlencodeして返す</remarks>
            public override string ToUrlEncodedString()
            {
                // no050 and pw050 follow the common fields. InitializeRequest appends earlyStFlg
                // after them, while ConfirmAuthenticationStatusRequest, ConfirmUserStatusRequest
                // and LoginManagementMenuRequest send this body unchanged. Both values must be
                // non-null for EscapeDataString.
                string strResponse =
                    base.ToUrlEncodedString() +
                    "&no050=" + System.Uri.EscapeDataString(this.no050) +
                    "&pw050=" + System.Uri.EscapeDataString(this.pw050);

                return strResponse;
            }
        }

        /// <summary>
        /// 初期表示画面レスポンス
        /// </summary>
        public class DisplayInitializeFormResponse : CommonResponseResult
        {
            /// <summary>【ユーザAP状態】</summary>
            /// <remarks>01:未申込 02:申込中 03:申込完了 04:開通済 05:解約済</remarks>
            public string userAppState { get; set; }
            /// <summary>【050番号】</summary>
            public string rNo050 { get; set; }
            /// <summary>【ユーザID】</summary>
            public string rDistingId { get; set; }

            /// <summary>Parseメソッド</summary>
            /// <remarks>XML解析を行います。</remarks>
            /// <param name="strResponseBody">XMLの一文字列</param>
            /// <returns>解析結果(0:成功,-1:失敗)</returns>
            public override int Parse(string strResponseBody)
            {
                // Set before base.Parse, which needs it for the error message lookup.
                this.onsiteIFNumber = OnsiteIFNumber.IF3_1;
                // 共通ヘッダのXML解析をする
                if (base.Parse(strResponseBody) == (int)PARSE_RESULT_FAILED)
                {
                    return (int)PARSE_RESULT_FAILED;
                }

                // An error resCd ends the method with success and leaves the three properties
                // unchanged.
                if (resCd != RESPONSE_CODE_SUCCESS
                    && resCd != RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    // 共通ヘッダのresCdが正常値以外は処理を抜ける
                    return (int)PARSE_RESULT_SUCCESS;
                }


                // Values stay in locals until all three reads succeed, so the properties are
                // updated together or not at all.
                string strUserAppState;
                string strRNo050;
                string strRDistingId;

                // レスポンスボディのXML解析をする
                try
                {
                    // レスポンスボディのXML解析をする
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_NOTICE_USERAPPSTATE, out strUserAppState, true);
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_NOTICE_RNO050, out strRNo050, true);
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_NOTICE_RDISTINGID, out strRDistingId, true);
                }
                catch (Exception e)
                {
                    Log.AplExLog(MethodBase.GetCurrentMethod().Name, e);
                    return (int)PARSE_RESULT_FAILED;
                }
                // XML解析結果を各プロパティにセットする
                this.userAppState = strUserAppState;
                this.rNo050 = strRNo050;
                this.rDistingId = strRDistingId;

                return (int)PARSE_RESULT_SUCCESS;
            }

        }
    }
}
