/*
 * Parses the login reply that carries the full contract record. The request is the inherited
 * no050/pw050 body, and its originalScreen is not encoded. The response's two-argument Parse takes
 * an OriginalScreen of its own and uses it to tag header errors as IF3_9_PW3 or IF3_9_PW1. After a
 * success code, the parse ends quietly if userInfo is absent. Otherwise it reads the scalar
 * fields, two counted groups (optional services and campaigns) as parallel lists, and skyNNo only
 * for credit payment. The scalars are copied to the properties, and then each pair of lists is
 * combined by index into AdditionalServiceInfo and CampainInfo items.
 */
namespace pritaFen
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    /// <summary>
    /// Gokan_IF3_9クラス
    /// </summary>
    public partial class OnsiteKasukonMessageParser
    {
        /// <summary>
        /// ログイン成功リクエスト
        /// </summary>
        public class LoginManagementMenuRequest : DisplayInitializeFormRequest
        {
            /// <summary>
            /// 【呼出元】
            /// </summary>
            public OriginalScreen originalScreen { get; set; }
        }

        /// <summary>
        /// ログイン成功レスポンス
        /// </summary>
        public class LoginManagementMenuResponse : CommonResponseResult
        {
            /// <summary>【端末種別】</summary>
            /// <remarks>01:MA,02:ME変換器</remarks>
            public string userDv { get; set; }
            /// <summary>【料金プラン】</summary>
            public string chargPlan { get; set; }
            /// <summary>【付加サービス数】</summary>
            public string optServNm { get; set; }
            /// <summary>【付加サービス情報】</summary>
            public List<AdditionalServiceInfo> additionalServiceInfo { get; set; }
            /// <summary>【キャンペーンコード数】</summary>
            public string campCdNm { get; set; }
            /// <summary>【キャンペーンコード】</summary>
            public List<CampainInfo> campainInfo { get; set; }
            /// <summary>【050番号】</summary>
            public string no050 { get; set; }
            /// <summary>【申込者_姓】</summary>
            public string kanjSei { get; set; }
            /// <summary>【申込者_名】</summary>
            public string kanjMei { get; set; }
            /// <summary>【申込者_姓 フリガナ】</summary>
            public string kanaSei { get; set; }
            /// <summary>【申込者_名 フリガナ】</summary>
            public string kanaMei { get; set; }
            /// <summary>【郵便番号】</summary>
            public string postNm { get; set; }
            /// <summary>【都道府県CD】</summary>
            public string adCd { get; set; }
            /// <summary>【住所】</summary>
            public string address { get; set; }
            /// <summary>【番地】</summary>
            public string banchi { get; set; }
            /// <summary>【建物】</summary>
            public string tatenm { get; set; }
            /// <summary>【連絡先】</summary>
            public string contactNm { get; set; }
            /// <summary>【メールアドレス】</summary>
            public string mailAd { get; set; }
            /// <summary>【連絡メールアドレス送付要求】</summary>
            /// <remarks>0:送付しない、1:送付</remarks>
            public string reqNoticeMail { get; set; }
            /// <summary>【支払い方法】</summary>
            /// <remarks>01:口座引き落とし,02:クレジット</remarks>
            public string payMeans { get; set; }
            /// <summary>【代理店コード】</summary>
            public string agentCd { get; set; }
            /// <summary>【ユーザID】</summary>
            public string rDistingId { get; set; }
            /// <summary>【回線収容ID】</summary>
            /// <remarks>勘定系で保持している内部的な回線情報</remarks>
            public string chargReferID { get; set; }
            /// <summary>【基準請求年月】</summary>
            /// <remarks>利用基準日より1ヶ月後（利用翌月）</remarks>
            public string demdBaseYM { get; set; }
            /// <summary>【SKY-NNo】</summary>
            /// <remarks>支払い方法が02:クレジットの場合通知</remarks>
            public string skyNNo { get; set; }

            /// <summary>Parseメソッド(ネストになる場合あり)</summary>
            /// <remarks>XML解析を行います。</remarks>
            /// <param name="strResponseBody">XMLの一文字列</param>
            /// <param name="originalScreen">呼出元</param>
            /// <returns>解析結果(0:成功,-1:失敗)</returns>
            public int Parse(string strResponseBody, OriginalScreen originalScreen)
            {
                // Pw1/Pw3で分ける
                if (originalScreen == OriginalScreen.OriginalScreenPW3)
                {
                    // Only OriginalScreenPW3 yields IF3_9_PW3. OriginalScreenPW1,
                    // OriginalScreenInitialize and any other value yield IF3_9_PW1.
                    this.onsiteIFNumber = OnsiteIFNumber.IF3_9_PW3;
                }
                else
                {
                    // The number must be set before base.Parse, which hands it to
                    // OnsiteKasukonErrorMessage.Message when building the error dialog text.
                    this.onsiteIFNumber = OnsiteIFNumber.IF3_9_PW1;
                }

                // 共通ヘッダのXML解析をする
                if (base.Parse(strResponseBody) == (int)PARSE_RESULT_FAILED)
                {
                    // A header that could not be read ends here with PARSE_RESULT_FAILED, and no
                    // contract property is touched.
                    return (int)PARSE_RESULT_FAILED;
                }

                // Error codes return success without reading the body, so callers must check resCd
                // before trusting any property below.
                if (this.resCd != RESPONSE_CODE_SUCCESS
                    && this.resCd != RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    // 共通ヘッダのresCdが正常値以外は処理を抜ける
                    return (int)PARSE_RESULT_SUCCESS;
                }
                // ユーザ情報(userInfo)が存在しない場合はここで処理を終える
                if (this.xmlParser.isXPathExist(RESPONSE_XPATH_USER_INFO) == false)
                {
                    // A successful reply without a userInfo element returns before the lists are
                    // created. additionalServiceInfo and campainInfo then stay null on a new
                    // instance, and every scalar keeps its prior value.
                    return (int)PARSE_RESULT_SUCCESS;
                }

                // Locals collect the scalar values so the properties are assigned only after every
                // read in the try has succeeded.
                string strUserDv;
                string strChargPlan;
                string strOptServNm;
                string strCampCdNm;
                string strNo050;
                string strKanjSei;
                string strKanjMei;
                string strKanaSei;
                string strKanaMei;
                string strPostNm;
                string strAdCd;
                string strAddress;
                string strBanchi;
                string strTatenm;
                string strContactNm;
                string strMailAd;
                string strReqNoticeMail;
                string strPayMeans;
                string strAgentCd;
                string strRDistingId;
                string strChargReferID;
                string strDemdBaseYM;
                // Starts as null because it is read only for credit payment; for any other
                // payMeans, skyNNo ends up null.
                string strSkyNNo = null;

                // Two pairs of parallel lists: service codes with usage fees, and campaign names
                // with campaign codes. Each pair is matched by index when the items are built.
                List<string> strOptServCdList = new List<string>();
                // Fees are kept as the strings from the reply; no numeric conversion is applied.
                List<string> strContractUmList = new List<string>();
                List<string> strCampNmList = new List<string>();
                List<string> strCampCdList = new List<string>();

                // Fresh lists replace the earlier ones once userInfo exists. A later failure
                // inside the try therefore leaves these properties as empty lists, and repeated
                // parses do not accumulate items.
                this.additionalServiceInfo = new List<AdditionalServiceInfo>();
                this.campainInfo = new List<CampainInfo>();

                // レスポンスボディのXML解析をする
                try
                {
                    // 端末種別
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_USERDV, out strUserDv, true);
                    // 料金プラン
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_CHARGPLAN, out strChargPlan, true);

                    // 付加サービス数を取得する
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_OPTSERVNM, out strOptServNm, true);
                    // はじめに付加サービス数の値を調べて１つでも１以上の場合処理を行う
                    if (Convert.ToInt32(strOptServNm) > 0)
                    {
                        // 付加サービスCDを取得する
                        xmlParser.getElementValueListFromXPath(RESPONSE_XPATH_USER_INFO_OPTSERVINFO_OPTSERVCD, strOptServCdList, true);
                        // 利用料を取得する
                        xmlParser.getElementValueListFromXPath(RESPONSE_XPATH_USER_INFO_OPTSERVINFO_CONTRACTUM, strContractUmList, true);
                    }

                    // キャンペーンコードを取得する
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_CAMPCONDNM, out strCampCdNm, true);
                    // はじめにキャンペーンコードの値を調べて１つでも１以上の場合処理を行う
                    if (Convert.ToInt32(strCampCdNm) > 0)
                    {
                        // キャンペーン名を取得する
                        xmlParser.getElementValueListFromXPath(RESPONSE_XPATH_USER_INFO_CAMPCONDINFO_CAMPNM, strCampNmList, true);
                        // キャンペーンCDを取得する
                        xmlParser.getElementValueListFromXPath(RESPONSE_XPATH_USER_INFO_CAMPCONDINFO_CAMPCD, strCampCdList, true);
                    }

                    // 050番号
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_NO050, out strNo050, true);
                    // 申込者_姓
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_KANJSEI, out strKanjSei, true);
                    // 申込者_名
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_KANJMEI, out strKanjMei, true);
                    // 申込者_姓フリガナ
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_KANASEI, out strKanaSei, true);
                    // 　　申込者_名フリガナ
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_KANAMEI, out strKanaMei, true);
                    // 郵便番号
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_POSTNM, out strPostNm, true);
                    // 都道府県CD
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_ADDRESSINFO_ADCD, out strAdCd, true);
                    // 住所
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_ADDRESSINFO_ADDRESS, out strAddress, true);
                    // 番地
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_ADDRESSINFO_BANCHI, out strBanchi, true);
                    // 建物
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_ADDRESSINFO_TATENM, out strTatenm, true);
                    // 連絡先
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_CONTACTNM, out strContactNm, true);
                    // メールアドレス
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_MAILAD, out strMailAd, true);
                    // 連絡メールアドレス送付要求
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_REQNOTICEMAIL, out strReqNoticeMail, true);
                    // 支払い方法
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_PAYMENS, out strPayMeans, true);
                    // 代理店コード
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_AGENTCD, out strAgentCd, false);
                    // ユーザID
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_RDISTINGID, out strRDistingId, true);
                    // 回線収容ID
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_CHARGREFERENCEID, out strChargReferID, true);
                    // 基準請求年月
                    xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_DEMDBASEYM, out strDemdBaseYM, true);

                    // 支払い方法が02:クレジットの場合
                    if (strPayMeans == PAY_MEANS_CREDIT)
                    {
                        // PAY_MEANS_CREDIT is "02". When payMeans matches, skyNNo becomes
                        // required, and its absence fails the whole parse. Example: payMeans "01"
                        // skips this read, while payMeans "02" with no skyNNo element returns
                        // PARSE_RESULT_FAILED.
                        xmlParser.getElementValueFromXPath(RESPONSE_XPATH_USER_INFO_SKYNNO, out strSkyNNo, true);
                    }
                }
                catch (Exception e)
                {
                    // Reached for missing required nodes, for malformed XML paths, and for a
                    // non-numeric optServNm or campCdNm, where Convert.ToInt32 throws
                    // FormatException.
                    Log.AplExLog(MethodBase.GetCurrentMethod().Name, e);
                    return (int)PARSE_RESULT_FAILED;
                }

                // XML解析結果を各プロパティにセットする
                this.userDv = strUserDv;
                this.chargPlan = strChargPlan;
                // optServNm and campCdNm are stored as the raw strings from the reply, separate
                // from the item lists built below.
                this.optServNm = strOptServNm;
                this.campCdNm = strCampCdNm;
                this.no050 = strNo050;
                this.kanjSei = strKanjSei;
                this.kanjMei = strKanjMei;
                this.kanaSei = strKanaSei;
                this.kanaMei = strKanaMei;
                this.postNm = strPostNm;
                this.adCd = strAdCd;
                this.address = strAddress;
                this.banchi = strBanchi;
                this.tatenm = strTatenm;
                this.contactNm = strContactNm;
                this.mailAd = strMailAd;
                this.reqNoticeMail = strReqNoticeMail;
                this.payMeans = strPayMeans;
                // agentCd was read as optional, so it is null when the reply has no agentCd
                // element.
                this.agentCd = strAgentCd;
                this.rDistingId = strRDistingId;
                this.chargReferID = strChargReferID;
                this.demdBaseYM = strDemdBaseYM;
                this.skyNNo = strSkyNNo;

                // optServNm, not the list sizes, bounds this loop, and the lists were filled only
                // when that count was above zero. Example: optServNm "2" with two optServInfo
                // nodes yields two items, pairing optServCd[0] with contractUm[0] and optServCd[1]
                // with contractUm[1]. optServNm "0" leaves the list empty.
                AdditionalServiceInfo additionalServiceInfo = null;
                // 付加サービス数ループ→付加サービスインスタンスへ付加サービスCDと利用料をセットしリストへ追加
                for (int i = 0; i < Convert.ToInt32(strOptServNm); i++)
                {
                    additionalServiceInfo = new AdditionalServiceInfo();
                    additionalServiceInfo.optServCd = strOptServCdList[i];
                    additionalServiceInfo.contractUm = strContractUmList[i];
                    this.additionalServiceInfo.Add(additionalServiceInfo);
                }

                // Built the same way from campCdNm, pairing campNm[i] with campCd[i]. The count
                // string already converted without error inside the try.
                CampainInfo campainInfo = null;
                // キャンペーンコード数ループ→キャンペーンインスタンスへキャンペーン名とCDの値をセットしリストへ追加
                for (int i = 0; i < Convert.ToInt32(strCampCdNm); i++)
                {
                    campainInfo = new CampainInfo();
                    campainInfo.campNm = strCampNmList[i];
                    campainInfo.campCd = strCampCdList[i];
                    this.campainInfo.Add(campainInfo);
                }

                return (int)PARSE_RESULT_SUCCESS;
            }

            /// <summary>
            /// (LoginManagementMenuResponse内クラス)付加サービス情報
            /// </summary>
            public class AdditionalServiceInfo
            {
                /// <summary>【付加サービスCD】</summary>
                public string optServCd { get; set; }
                /// <summary>【利用料】</summary>
                public string contractUm { get; set; }
            }

            /// <summary>
            /// (LoginManagementMenuResponse内クラス)キャンペーン情報
            /// </summary>
            public class CampainInfo
            {
                /// <summary>【キャンペーン名】</summary>
                public string campNm { get; set; }
                /// <summary>【キャンペーンCD】</summary>
                public string campCd { get; set; }
            }
        }
    }
}
