/*
 * Checks the IF3_23 authentication status. The request adds no fields, so it sends the same
 * no050/pw050 body as DisplayInitializeFormRequest. The response runs the common header parse, and
 * only for N0000 or W0000 reads the required userInfo/status element into status.
 */
namespace pritaFen
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Gokan_IF3_23クラス
    /// </summary>
    public partial class OnsiteKasukonMessageParser
    {
        /// <summary>
        /// 認証状態確認リクエスト
        /// </summary>
        public class ConfirmAuthenticationStatusRequest : DisplayInitializeFormRequest
        {
        }

        /// <summary>
        /// 認証状態確認レスポンス
        /// </summary>
        public class ConfirmAuthenticationStatusResponse : CommonResponseResult
        {
            /// <summary>【認証情報】</summary>
            /// <remarks>0:未認証、１：認証済</remarks>
            public string status { get; set; }

            /// <summary>Parseメソッド</summary>
            /// <remarks>XML解析を行います。</remarks>
            /// <param name="strResponseBody">ResponseBody</param>
            /// <returns>解析結果(0:成功,-1:失敗)</returns>
            public override int Parse(string strResponseBody)
            {
                this.onsiteIFNumber = OnsiteIFNumber.IF3_23;
                // 共通ヘッダのXML解析をする
                if (base.Parse(strResponseBody) == (int)PARSE_RESULT_FAILED)
                {
                    return (int)PARSE_RESULT_FAILED;
                }

                // An error resCd returns success and leaves status unset; callers tell the two
                // cases apart through resCd.
                if (resCd != RESPONSE_CODE_SUCCESS
                    && resCd != RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    // 共通ヘッダのresCdが正常値以外は処理を抜ける
                    return (int)PARSE_RESULT_SUCCESS;
                }

                string strStatus;

                try
                {
                    // レスポンスボディのXML解析をする
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_STATUS, out strStatus, true);
                }
                catch (Exception e)
                {
                    Log.AplExLog(MethodBase.GetCurrentMethod().Name, e);
                    return (int)PARSE_RESULT_FAILED;
                }

                // Assigned only after the read succeeds, so a missing status node returns
                // PARSE_RESULT_FAILED and leaves status unchanged.
                this.status = strStatus;

                return (int)PARSE_RESULT_SUCCESS;
            }
        }
    }
}
