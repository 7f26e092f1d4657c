/*
 * Defines the string key names for application settings as static fields, grouped into general
 * account and connection keys, on-site password keys, PBX keys and web phonebook keys. Code refers
 * to a key through its field, so a field's name and its string value are independent. Renaming a
 * field leaves the key unchanged, but changing a string value changes which entry every user of
 * that field reaches.
 */
namespace LogArchive
{
    class SettingKeys
    {
        /// <summary>
        /// These fields are static readonly rather than const, so code in other assemblies picks up
        /// a changed value without being rebuilt.
        /// </summary>
        public static readonly string APL_INIT = "ApplicationInit";
        public static readonly string SIP_ID = "sipID";
        public static readonly string SIP_PASSWORD = "sipPwd";
        public static readonly string TRANSFER_GATEWAY_ADDRESS = "tranGwAd";
        public static readonly string TRANSFER_GATEWAY_PAY_PORT_NUMBER = "payTranGwPNm";
        public static readonly string TRANSFER_GATEWAY_FREE_PORT_NUMBER = "freeTranGwPNm";
        public static readonly string NIC_NAME = "nicNm";
        public static readonly string PING_INTERVAL = "pingTm";
        public static readonly string PONG_INTERVAL = "pongTm";
        public static readonly string CALL_TICKET_EXPIRATION_DATE = "ticketEx";
        public static readonly string FRIEND_INTRODUCTION_CODE = "frdCd";
        public static readonly string CHARGE_PLAN = "chargPlan";
        public static readonly string TEL_NUMBER = "rNo050";
        public static readonly string AUTHENTICATION_ID = "rDistingId";
        public static readonly string INITIALIZED_STATUS = "bInitialized";

        /// <summary>
        /// The on-site group uses plain lowercase values, unlike the abbreviated camel-case values
        /// above, so match each value exactly as written.
        /// </summary>
        public static readonly string ONSITE_PASSWORD = "password";
        public static readonly string ONSITE_MYNUMBER = "mynumber";
        public static readonly string ONSITE_STATE = "onsaistate";
        public static readonly string PASSWORD_OMISSION = "password_omission";
        public static readonly string PASSWORD_CHANGED = "password_changed";
        public static readonly string INSERT_FRIEND_INTRO_CODE_IN_MAIL = "insert_friend_intro_code";

        // Setting for PBX
        public static readonly string PBX_SERVER_ADDRESS = "pbx_server_address";
        public static readonly string PBX_SERVER_ADDRESS_DISPLAY = "pbx_sever_address_display";
        public static readonly string PBX_VPN_SERVER_ADDRESS = "pbx_vpn_server_address";
        public static readonly string PBX_EXTENSION_NUMBER = "pbx_extention_number";
        public static readonly string SERVER_MODE = "server_mode";

        // Setting for Web Phonebook
        public static readonly string APP_WEBPB_USE = "webPB_USE";
        public static readonly string APP_WEBPB_ID = "webPB_ID";
        public static readonly string APP_WEBPB_PASS = "webPB_Pwd";
        public static readonly string APP_WEBPB_WEBLINK = "webPB_Weblink";
        public static readonly string APP_WEBPB_CHECK_SSL = "bCheckSSL";

        /// <summary>
        /// The VPN keys repeat the web phonebook use, link and SSL-check settings under separate
        /// names, so the normal and VPN connections each keep their own values.
        /// </summary>
        public static readonly string APP_WEBPB_VPN_USE = "webPB_VPN_USE";
        public static readonly string APP_WEBPB_VPN_WEBLINK = "webPB_VPN_Weblink";
        public static readonly string APP_WEBPB_VPN_CHECK_SSL = "bCheckSSL_VPN";
    }
}
