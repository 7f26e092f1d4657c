/*
 * Reads the IF3_25 user status reply, which is reported under one of two IF numbers depending on
 * when the check is made. The request body is the inherited no050/pw050 form; its timing property
 * is not encoded. The response's two-argument Parse takes a timing value of its own and maps it to
 * an IF number before the common header parse. On a success code it reads nine required values:
 * seven under userInfo, plus cancelUm and accessDTime directly under replyInfo. They are copied to
 * the properties only if all nine are found.
 */
using System;
using System.Reflection;

namespace pritaFen
{
    /// <summary>
    /// Gokan_IF3_25クラス
    /// </summary>
    public partial class OnsiteKasukonMessageParser
    {
        /// <summary>
        /// 情報確認リクエスト
        /// </summary>
        public class ConfirmUserStatusRequest : DisplayInitializeFormRequest
        {
            /// <summary>
            /// 【利用タイミング】
            /// </summary>
            public ConfirmUserStatusRequestTiming timing { get; set; }
        }

        /// <summary>利用タイミング 区分値</summary>
        public enum ConfirmUserStatusRequestTiming
        {
            /// <summary>初期化完了直後</summary>
            INITIALIZED_FINISHED,
            /// <summary>アプリケーション開始時</summary>
            APPLICATION_STARTED
        }

        /// <summary>
        /// 情報確認レスポンス
        /// </summary>
        public class ConfirmUserStatusResponse : CommonResponseResult
        {
            /// <summary>【ユーザ申し込み条件】</summary>
            /// <remarks>0:未申込 1:申込完了 9：サービス廃止済又は廃止予約済</remarks>
            public string frdCdMailInFlg { get; set; }
            /// <summary>【トランスレーションゲートウエイアドレス】</summary>
            public string tranGwAd { get; set; }
            /// <summary>【ネットワークインスタンス名】</summary>
            /// <remarks>通話あり用</remarks>
            public string payTranGwPNm { get; set; }
            /// <summary>【ネットワークインスタンス名】</summary>
            /// <remarks>通話無し用</remarks>
            public string freeTranGwPNm { get; set; }
            /// <summary>【ネットワークインスタンス名】</summary>
            public string nicNm { get; set; }
            /// <summary>【定期P/Gタイマー】</summary>
            public string pingTm { get; set; }
            /// <summary>【定期P/Oタイマー】</summary>
            public string pongTm { get; set; }
            /// <summary>【解約予約期間】</summary>
            /// <remarks>0:解約予約期間ではない、2:解約予約期間である</remarks>
            public string cancelUm { get; set; }
            /// <summary>【最終アクセス日時】</summary>
            public string accessDTime { get; set; }

            /// <summary>Parseメソッド</summary>
            /// <remarks>XML解析をおこなう</remarks>
            /// <param name="strResponseBody">XMLの文字列</param>
            /// <param name="timing">利用タイミング</param>
            /// <returns>解析結果(0:成功,-1:失敗)</returns>
            public int Parse(string strResponseBody, ConfirmUserStatusRequestTiming timing)
            {
                // ０:初期化完了直後、１：アプリケーション開始時で分ける
                if (timing == ConfirmUserStatusRequestTiming.INITIALIZED_FINISHED)
                {
                    // INITIALIZED_FINISHED maps to IF3_25_Initialize_Finished, and any other value
                    // maps to IF3_25_Application_Started. The inherited one-argument Parse would
                    // leave onsiteIFNumber at IFAll.
                    this.onsiteIFNumber = OnsiteIFNumber.IF3_25_Initialize_Finished;
                }
                else
                {
                    this.onsiteIFNumber = OnsiteIFNumber.IF3_25_Application_Started;

                }


                // 共通ヘッダのXML解析をする
                if (base.Parse(strResponseBody) == (int)PARSE_RESULT_FAILED)
                {
                    return (int)PARSE_RESULT_FAILED;
                }

                // On a non-success resCd the body is not read and the nine properties keep
                // whatever they held, yet success is returned.
                if (resCd != RESPONSE_CODE_SUCCESS
                    && resCd != RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    // 共通ヘッダのresCdが正常値以外は処理を抜ける
                    return (int)PARSE_RESULT_SUCCESS;
                }

                string strFrdCdMailInFlg;
                string strTranGwAd;
                string strPayTranGwPNm;
                string strFreeTranGwPNm;
                string strNicNm;
                string strPingTm;
                string strPongTm;
                string strCancelUm;
                string strAccessDTime;

                // All nine reads are required, so the first missing element throws
                // XMLParserException, which is logged below and becomes PARSE_RESULT_FAILED.
                try
                {
                    // ユーザ申し込み条件の取得
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_FRDCDMAILINFLG, out strFrdCdMailInFlg, true);
                    // トライスレーションゲートウェイアドレス
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USERINFO_TRANGWINFO_TRANGWAD, out strTranGwAd, true);
                    // ネットワークインタンス名（通話有）
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USERINFO_TRANGWINFO_PAYTRANGWPNM, out strPayTranGwPNm, true);
                    // ネットワークインタンス名（通話無）
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USERINFO_TRANGWINFO_FREETRANGWPNM, out strFreeTranGwPNm, true);
                    // ネットワークインタンス名
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USERINFO_TRANGWINFO_NICNM, out strNicNm, true);
                    // 定期PING
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USERINFO_TRANGWINFO_PINGTM, out strPingTm, true);
                    // 　　　定期PONG
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USERINFO_TRANGWINFO_PONGTM, out strPongTm, true);
                    // 解約予約期間
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_CANCELUM, out strCancelUm, true);
                    // 最終アクセス日時
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_ACCESSDTIME, out strAccessDTime, true);
                }
                catch (Exception e)
                {
                    // The log entry is named after the running method, as reported by
                    // MethodBase.GetCurrentMethod.
                    Log.AplExLog(MethodBase.GetCurrentMethod().Name, e);
                    return (int)PARSE_RESULT_FAILED;
                }

                // Copied only after every read succeeded, so a failed parse never leaves a mix of
                // new and old values.
                this.frdCdMailInFlg = strFrdCdMailInFlg;
                this.tranGwAd = strTranGwAd;
                this.payTranGwPNm = strPayTranGwPNm;
                this.freeTranGwPNm = strFreeTranGwPNm;
                this.nicNm = strNicNm;
                this.pingTm = strPingTm;
                this.pongTm = strPongTm;
                this.cancelUm = strCancelUm;
                this.accessDTime = strAccessDTime;

                return (int)PARSE_RESULT_SUCCESS;
            }

        }
    }
}
