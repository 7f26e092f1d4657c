/*
 * Gathers the constants the nested request and response types share: the parse result values, the
 * two result codes treated as success, absolute XPath strings into the replyInfo document for each
 * interface, the credit payment code and two enums. OnsiteIFNumber tags which interface a response
 * belongs to and is passed with error codes to OnsiteKasukonErrorMessage.Message. OriginalScreen
 * chooses between IF-number variants in the two screen-dependent Parse overloads. The XPath fields
 * are private, so only code inside OnsiteKasukonMessageParser, including its nested types, can
 * read them.
 */
namespace pritaFen
{
    /// <summary>
    /// OnsiteKasukonMessageParserクラス（定数・区分値）
    /// </summary>
    public partial class OnsiteKasukonMessageParser
    {
        /// <summary>解析結果：成功</summary>
        public const int PARSE_RESULT_SUCCESS = 0;
        /// <summary>解析結果：失敗</summary>
        public const int PARSE_RESULT_FAILED = -1;

        /// <summary>ユーザ状態：本暗証番号認証完了</summary>
        public const int USER_STATE_REAL_PASSWORD_AUTHENTICATION_COMPLETED = 0;
        /// <summary>ユーザ状態：本暗証番号申込完了</summary>
        public const int USER_STATE_REAL_PASSWORD_APPLIED_COMPLETED = 1;
        /// <summary>ユーザ状態：仮暗証番号認証完了</summary>
        public const int USER_STATE_TEMP_PASSWORD_AUTHENTICATION_COMPLETED = 2;
        /// <summary>ユーザ状態：仮暗証番号申込完了</summary>
        public const int USER_STATE_TEMP_PASSWORD_APPLIED_COMPLETED = 3;

        /// <summary>結果コード：正常</summary>
        public static readonly string RESPONSE_CODE_SUCCESS = "N0000";
        /// <summary>結果コード：正常（非推奨端末）</summary>
        public static readonly string RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL = "W0000";

        // 共通ヘッダ
        private static readonly string RESPONSE_RESULT_RESULT_CODE = "/replyInfo/resultInfo/resCd";
        /// <summary>
        /// resMsg is read as required alongside resCd, so a reply without it fails the header
        /// parse.
        /// </summary>
        private static readonly string RESPONSE_RESULT_RESULT_MESSAGE = "/replyInfo/resultInfo/resMsg";
        /// <summary>
        /// errCd is the only optional header value. When present and non-empty, it replaces resCd
        /// as the key for the error message lookup.
        /// </summary>
        private static readonly string RESPONSE_RESULT_ERROR_CODE = "/replyInfo/resultInfo/errCd";

        // 郵便番号検索
        private static readonly string REPONSE_XPATH_AD_CNT = "/replyInfo/resultAdInfo/adCnt";
        /// <summary>
        /// Read with SelectNodes, so every adInfo element adds one value to each list, in document
        /// order.
        /// </summary>
        private static readonly string REPONSE_XPATH_AD_INFO_AD_CD = "/replyInfo/resultAdInfo/adInfo/adCd";
        private static readonly string REPONSE_XPATH_AD_INFO_ADDRESS = "/replyInfo/resultAdInfo/adInfo/address";

        // 初期表示画面
        private static readonly string RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_NOTICE_USERAPPSTATE = "/replyInfo/resultEarlyStNotice/userAppState";
        /// <summary>
        /// These three paths sit under resultEarlyStNotice, while the initial-setting paths below
        /// use resultEarlySt; the two replies have different wrapper elements.
        /// </summary>
        private static readonly string RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_NOTICE_RNO050 = "/replyInfo/resultEarlyStNotice/rNo050";
        private static readonly string RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_NOTICE_RDISTINGID = "/replyInfo/resultEarlyStNotice/rDistingId";

        // 初期設定画面
        private static readonly string RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_SIPID = "/replyInfo/resultEarlySt/sipID";
        private static readonly string RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_SIPPWD = "/replyInfo/resultEarlySt/sipPwd";
        /// <summary>
        /// The gateway values live in a tranGwInfo child of resultEarlySt. The status check reads
        /// the same element names under userInfo/tranGwInfo instead.
        /// </summary>
        private static readonly string RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_TRANGWINFO_TRANGWAD = "/replyInfo/resultEarlySt/tranGwInfo/tranGwAd";
        private static readonly string RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_TRANGWINFO_PAYTRANGWPNM = "/replyInfo/resultEarlySt/tranGwInfo/payTranGwPNm";
        private static readonly string RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_TRANGWINFO_FREETRANGWPNM = "/replyInfo/resultEarlySt/tranGwInfo/freeTranGwPNm";
        private static readonly string RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_TRANGWINFO_NICNM = "/replyInfo/resultEarlySt/tranGwInfo/nicNm";
        private static readonly string RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_TRANGWINFO_PINGTM = "/replyInfo/resultEarlySt/tranGwInfo/pingTm";
        private static readonly string RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_TRANGWINFO_PONGTM = "/replyInfo/resultEarlySt/tranGwInfo/pongTm";
        /// <summary>
        /// ticketEx is the only initial-setting value read as optional.
        /// </summary>
        private static readonly string RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_TICKETINFO_TICKETEX = "/replyInfo/resultEarlySt/ticketInfo/ticketEx";
        private static readonly string RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_FRDCD = "/replyInfo/resultEarlySt/frdCd";
        private static readonly string RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_CHARGPLAN = "/replyInfo/resultEarlySt/chargPlan";
        private static readonly string RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_RNO050 = "/replyInfo/resultEarlySt/rNo050";
        /// <summary>
        /// rNo050 and rDistingId occur in several replies under different parents, so each
        /// interface has its own path constant.
        /// </summary>
        private static readonly string RESPONSE_XPATH_RESULT_INFO_RESULT_EARLY_ST_RDISTINGID = "/replyInfo/resultEarlySt/rDistingId";

        // 本登録想定の暗証番号発行
        private static readonly string RESPONSE_XPATH_DISTING_INFO_RNO050 = "/replyInfo/distingInfo/rNo050";
        /// <summary>
        /// The real-password reply returns its number and id in distingInfo rather than in
        /// userInfo.
        /// </summary>
        private static readonly string RESPONSE_XPATH_DISTING_INFO_RDISTINGID = "/replyInfo/distingInfo/rDistingId";

        // ログイン成功
        private static readonly string RESPONSE_XPATH_USER_INFO = "/replyInfo/userInfo";
        /// <summary>
        /// Every login field sits under this element, and LoginManagementMenuResponse checks for it
        /// before reading any of them.
        /// </summary>
        private static readonly string RESPONSE_XPATH_USER_INFO_USERDV = "/replyInfo/userInfo/userDv";
        private static readonly string RESPONSE_XPATH_USER_INFO_CHARGPLAN = "/replyInfo/userInfo/chargPlan";
        /// <summary>
        /// Must parse as an integer. Zero skips both optServInfo list reads.
        /// </summary>
        private static readonly string RESPONSE_XPATH_USER_INFO_OPTSERVNM = "/replyInfo/userInfo/optServNm";
        /// <summary>
        /// optServCd and contractUm are matched by position across optServInfo elements.
        /// </summary>
        private static readonly string RESPONSE_XPATH_USER_INFO_OPTSERVINFO_OPTSERVCD = "/replyInfo/userInfo/optServInfo/optServCd";
        private static readonly string RESPONSE_XPATH_USER_INFO_OPTSERVINFO_CONTRACTUM = "/replyInfo/userInfo/optServInfo/contractUm";
        private static readonly string RESPONSE_XPATH_USER_INFO_CAMPCONDNM = "/replyInfo/userInfo/campCdNm";
        private static readonly string RESPONSE_XPATH_USER_INFO_CAMPCONDINFO_CAMPNM = "/replyInfo/userInfo/campCdInfo/campNm";
        private static readonly string RESPONSE_XPATH_USER_INFO_CAMPCONDINFO_CAMPCD = "/replyInfo/userInfo/campCdInfo/campCd";
        private static readonly string RESPONSE_XPATH_USER_INFO_NO050 = "/replyInfo/userInfo/no050";
        private static readonly string RESPONSE_XPATH_USER_INFO_KANJSEI = "/replyInfo/userInfo/kanjSei";
        private static readonly string RESPONSE_XPATH_USER_INFO_KANJMEI = "/replyInfo/userInfo/kanjMei";
        private static readonly string RESPONSE_XPATH_USER_INFO_KANASEI = "/replyInfo/userInfo/kanaSei";
        private static readonly string RESPONSE_XPATH_USER_INFO_KANAMEI = "/replyInfo/userInfo/kanaMei";
        private static readonly string RESPONSE_XPATH_USER_INFO_POSTNM = "/replyInfo/userInfo/postNm";
        /// <summary>
        /// Address parts come from an adInfo child of userInfo, not from the postal-search adInfo
        /// under resultAdInfo.
        /// </summary>
        private static readonly string RESPONSE_XPATH_USER_INFO_ADDRESSINFO_ADCD = "/replyInfo/userInfo/adInfo/adCd";
        private static readonly string RESPONSE_XPATH_USER_INFO_ADDRESSINFO_ADDRESS = "/replyInfo/userInfo/adInfo/address";
        private static readonly string RESPONSE_XPATH_USER_INFO_ADDRESSINFO_BANCHI = "/replyInfo/userInfo/adInfo/banchi";
        private static readonly string RESPONSE_XPATH_USER_INFO_ADDRESSINFO_TATENM = "/replyInfo/userInfo/adInfo/tatenm";
        private static readonly string RESPONSE_XPATH_USER_INFO_CONTACTNM = "/replyInfo/userInfo/contactNm";
        private static readonly string RESPONSE_XPATH_USER_INFO_MAILAD = "/replyInfo/userInfo/mailAd";
        private static readonly string RESPONSE_XPATH_USER_INFO_REQNOTICEMAIL = "/replyInfo/userInfo/reqNoticeMail";
        /// <summary>
        /// payMeans is compared with PAY_MEANS_CREDIT ("02") as a string, so "2" would not match.
        /// </summary>
        private static readonly string RESPONSE_XPATH_USER_INFO_PAYMENS = "/replyInfo/userInfo/payMeans";
        private static readonly string RESPONSE_XPATH_USER_INFO_AGENTCD = "/replyInfo/userInfo/agentCd";
        private static readonly string RESPONSE_XPATH_USER_INFO_RDISTINGID = "/replyInfo/userInfo/rDistingId";
        private static readonly string RESPONSE_XPATH_USER_INFO_CHARGREFERENCEID = "/replyInfo/userInfo/chargReferID";
        private static readonly string RESPONSE_XPATH_USER_INFO_DEMDBASEYM = "/replyInfo/userInfo/demdBaseYM";
        /// <summary>
        /// Queried only when payMeans equals PAY_MEANS_CREDIT.
        /// </summary>
        private static readonly string RESPONSE_XPATH_USER_INFO_SKYNNO = "/replyInfo/userInfo/skyNNo";

        /// <summary>支払い方法：クレジット</summary>
        private static readonly string PAY_MEANS_CREDIT = "02";

        // 請求情報取得
        private static readonly string REPONSE_XPATH_DEMD_INFO_DEMDYM = "/replyInfo/demdInfo/demdYM";
        private static readonly string REPONSE_XPATH_DEMD_INFO_DEMDNO = "/replyInfo/demdInfo/demdNo";
        private static readonly string REPONSE_XPATH_DEMD_INFO_CHARGREFERENCEID = "/replyInfo/demdInfo/chargReferID";
        private static readonly string REPONSE_XPATH_DEMD_INFO_DEMDTOTAL = "/replyInfo/demdInfo/demdTotal";
        /// <summary>
        /// Must be an integer string. Its value decides whether the item lists are read and how
        /// many items are built.
        /// </summary>
        private static readonly string REPONSE_XPATH_DEMD_INFO_DEMDCNT = "/replyInfo/demdInfo/demdCnt";
        /// <summary>
        /// Item paths use the demditmInfo element and are read with SelectNodes, one value per
        /// item; only demdSum is required.
        /// </summary>
        private static readonly string REPONSE_XPATH_DEMD_INFO_ILMITMINFO_SHOWORDER = "/replyInfo/demdInfo/demditmInfo/showOrder";
        private static readonly string REPONSE_XPATH_DEMD_INFO_ILMITMINFO_DEMDNAME = "/replyInfo/demdInfo/demditmInfo/demdName";
        private static readonly string REPONSE_XPATH_DEMD_INFO_ILMITMINFO_TAXNAME = "/replyInfo/demdInfo/demditmInfo/taxName";
        private static readonly string REPONSE_XPATH_DEMD_INFO_ILMITMINFO_DEMDSUM = "/replyInfo/demdInfo/demditmInfo/demdSum";

        // 認証状態確認
        private static readonly string RESPONSE_XPATH_USER_INFO_STATUS = "/replyInfo/userInfo/status";

        // 情報確認
        private static readonly string RESPONSE_XPATH_USER_INFO_FRDCDMAILINFLG = "/replyInfo/userInfo/frdCdMailInFlg";
        private static readonly string RESPONSE_XPATH_USERINFO_TRANGWINFO_TRANGWAD = "/replyInfo/userInfo/tranGwInfo/tranGwAd";
        private static readonly string RESPONSE_XPATH_USERINFO_TRANGWINFO_PAYTRANGWPNM = "/replyInfo/userInfo/tranGwInfo/payTranGwPNm";
        private static readonly string RESPONSE_XPATH_USERINFO_TRANGWINFO_FREETRANGWPNM = "/replyInfo/userInfo/tranGwInfo/freeTranGwPNm";
        private static readonly string RESPONSE_XPATH_USERINFO_TRANGWINFO_NICNM = "/replyInfo/userInfo/tranGwInfo/nicNm";
        private static readonly string RESPONSE_XPATH_USERINFO_TRANGWINFO_PINGTM = "/replyInfo/userInfo/tranGwInfo/pingTm";
        private static readonly string RESPONSE_XPATH_USERINFO_TRANGWINFO_PONGTM = "/replyInfo/userInfo/tranGwInfo/pongTm";
        /// <summary>
        /// Despite USER_INFO in their names, these two paths point at direct children of replyInfo.
        /// </summary>
        private static readonly string RESPONSE_XPATH_USER_INFO_CANCELUM = "/replyInfo/cancelUm";
        private static readonly string RESPONSE_XPATH_USER_INFO_ACCESSDTIME = "/replyInfo/accessDTime";

        /// <summary>オンサイトIF番号 区分値</summary>
        public enum OnsiteIFNumber
        {
            /// <summary>
            /// IFAll is 0, the value an unassigned onsiteIFNumber field holds, so a response whose
            /// Parse never sets the number reports errors under IFAll.
            /// </summary>
            IFAll = 0,
            IF3_1 = 1,
            IF1_9 = 2,
            IF3_23 = 3,
            IF3_3 = 4,
            /// <summary>
            /// IF3_25, IF3_7 and IF3_9 each have two members, chosen in Parse by timing or by
            /// calling screen.
            /// </summary>
            IF3_25_Application_Started = 5,
            IF3_25_Initialize_Finished = 6,
            IF3_28 = 7,
            IF3_21 = 8,
            IF3_7_Initialize = 9,
            IF3_7_PW1 = 10,
            IF3_5 = 11,
            IF3_9_PW3 = 12,
            /// <summary>
            /// Also used for OriginalScreenInitialize and OriginalScreenPW1, since
            /// LoginManagementMenuResponse maps every screen other than PW3 to it.
            /// </summary>
            IF3_9_PW1 = 13,
            IF1_5 = 14,
            IF3_11 = 15,
            IF3_13 = 16,
            IF3_19 = 17,
            IF_HTTP = 18,
        }

        /// <summary>呼出元 区分値</summary>
        public enum OriginalScreen
        {
            /// <summary>初期登録</summary>
            OriginalScreenInitialize = 0,
            /// <summary>PW1</summary>
            OriginalScreenPW1 = 1,
            /// <summary>PW3</summary>
            OriginalScreenPW3 = 2,
        }
    }
}
