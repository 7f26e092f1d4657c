/*
 * Sends the initial-setting request and reads the connection settings returned for IF3_3. The
 * request is the no050/pw050 body with earlyStFlg appended. On N0000 or W0000, the response reads
 * thirteen values from resultEarlySt: the SIP credentials, the tranGwInfo gateway group, ticketEx,
 * frdCd, chargPlan, rNo050 and rDistingId. Only ticketEx is optional; if any other value is
 * missing, the parse fails.
 */
namespace pritaFen
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Gokan_IF3_1クラス
    /// </summary>
    public partial class OnsiteKasukonMessageParser
    {
        /// <summary>
        /// 初期設定画面リクエスト
        /// </summary>
        public class InitializeRequest : DisplayInitializeFormRequest
        {
            /// <summary>
            /// 【早期接続確認フラグ】
            /// </summary>
            public string earlyStFlg { get; set; }

            /// <summary>ToUrlEncodedStringメソッド</summary>
            /// <remarks>本文のurlencodeしたほうがいいパラメータをurlencodeして返す</remarks>
            public override string ToUrlEncodedString()
            {
                // earlyStFlg follows the inherited pairs, so the body ends
                // "...&no050=...&pw050=...&earlyStFlg=...". Like them, it must be non-null.
                string strResponse =
                    base.ToUrlEncodedString() +
                    "&earlyStFlg=" + System.Uri.EscapeDataString(this.earlyStFlg);

                return strResponse;
            }
        }

        /// <summary>
        /// 初期設定画面レスポンス
        /// </summary>
        public class InitializeResponse : CommonResponseResult
        {
            /// <summary>【SIP-ID】</summary>
            public string sipID { get; set; }
            /// <summary>【SIPパスワード】</summary>
            public string sipPwd { get; set; }
            /// <summary>【トランスレーションゲートウエイアドレス】</summary>
            public string tranGwAd { get; set; }
            /// <summary>【ネットワークインスタンス名（通話有)】</summary>
            public string payTranGwPNm { get; set; }
            /// <summary>【ネットワークインスタンス名（通話無）】</summary>
            public string freeTranGwPNm { get; set; }
            /// <summary>【ネットワークインスタンス名】</summary>
            public string nicNm { get; set; }
            /// <summary>【定期P/Gタイマ値】</summary>
            public string pingTm { get; set; }
            /// <summary>【定期Pオンタイマ値】</summary>
            public string pongTm { get; set; }
            /// <summary>【チケット拡張】</summary>
            public string ticketEx { get; set; }
            /// <summary>【割引コード】</summary>
            public string frdCd { get; set; }
            /// <summary>【料金プラン】</summary>
            public string chargPlan { get; set; }
            /// <summary>【050番号】</summary>
            public string rNo050 { get; set; }
            /// <summary>【ユーザID】</summary>
            public string rDistingId { get; set; }

            /// <summary>Parseメソッド</summary>
            /// <remarks>XML解析を行います</remarks>
            /// <param name="strResponseBody">XMLの文字列</param>
            /// <returns>解析結果(0:成功,-1:失敗)</returns>
            public override int Parse(string strResponseBody)
            {
                // Set before base.Parse so that a header error is looked up for this interface.
                this.onsiteIFNumber = OnsiteIFNumber.IF3_3;
                // 共通ヘッダのXML解析をする
                if (base.Parse(strResponseBody) == (int)PARSE_RESULT_FAILED)
                {
                    // A header that cannot be read, because of bad XML or a missing resCd or
                    // resMsg, stops here before any body field is examined.
                    return (int)PARSE_RESULT_FAILED;
                }

                // For an error resCd the method reports success but reads no body, and all
                // thirteen properties keep their previous values (null on a new instance).
                if (resCd != RESPONSE_CODE_SUCCESS
                    && resCd != RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    // 共通ヘッダのresCdが正常値以外は処理を抜ける
                    return (int)PARSE_RESULT_SUCCESS;
                }

                // Locals gather the values so the properties change only after the whole try
                // succeeds. A single missing required node discards every value read before it.
                string strSipId;
                string strSipPwd;
                string strTranGwAd;
                string strPayTranGwPNm;
                string strFreeTranGwPNm;
                string strNicNm;
                string strPingTm;
                string strPongTm;
                string strTicketEx;
                string strFrdCd;
                string strChargPlan;
                string strRNo050;
                string strRDistingId;

                // レスポンスボディのXML解析をする
                try
                {
                    // SIP-ID
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_SIPID, out strSipId, true);
                    // SIPパスワード
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_SIPPWD, out strSipPwd, true);
                    // トランスレーションゲートウエイアドレス
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_TRANGWINFO_TRANGWAD, out strTranGwAd, true);
                    // ネットワークインスタンス名（通話有り）
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_TRANGWINFO_PAYTRANGWPNM, out strPayTranGwPNm, true);
                    // ネットワークインスタンス名（通話無し）
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_TRANGWINFO_FREETRANGWPNM, out strFreeTranGwPNm, true);
                    // ネットワークインスタンス名
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_TRANGWINFO_NICNM, out strNicNm, true);
                    // 定期P/G（Ping）タイマー
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_TRANGWINFO_PINGTM, out strPingTm, true);
                    // 定期P/O（Pong）タイマー
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_TRANGWINFO_PONGTM, out strPongTm, true);
                    // チケット拡張
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_TICKETINFO_TICKETEX, out strTicketEx, false);
                    // 割引コード
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_FRDCD, out strFrdCd, true);
                    // 料金プラン
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_CHARGPLAN, out strChargPlan, true);
                    // 050番号
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_RNO050, out strRNo050, true);
                    // ユーザID
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_RDISTINGID, out strRDistingId, true);
                }
                catch (Exception e)
                {
                    // The exception is logged and swallowed, so the caller sees only
                    // PARSE_RESULT_FAILED.
                    Log.AplExLog(MethodBase.GetCurrentMethod().Name, e);
                    return (int)PARSE_RESULT_FAILED;
                }

                // XML解析結果を各プロパティにセットする
                this.sipID = strSipId;
                this.sipPwd = strSipPwd;
                this.tranGwAd = strTranGwAd;
                this.payTranGwPNm = strPayTranGwPNm;
                this.freeTranGwPNm = strFreeTranGwPNm;
                this.nicNm = strNicNm;
                this.pingTm = strPingTm;
                this.pongTm = strPongTm;
                // ticketEx is null when the optional ticketInfo/ticketEx node is absent, and an
                // empty string when the element exists but has no text.
                this.ticketEx = strTicketEx;
                this.frdCd = strFrdCd;
                this.chargPlan = strChargPlan;
                this.rNo050 = strRNo050;
                this.rDistingId = strRDistingId;

                return (int)PARSE_RESULT_SUCCESS;
            }
        }
    }
}
