/*
 * Keeps a client's connection, timer, logging and feature settings in static fields and fills them
 * from a text file of key-value lines. debugConfig_init opens debug_config.txt in the application
 * base directory and reads it line by line. It matches each line to the first key constant the
 * line starts with, keeps the text after the key and one separator character, then parses, clamps
 * or rejects numeric values per setting. The get methods and the TimerDelayDTMF property return
 * the stored values. Since every field is static, all FileIO instances share one set of settings,
 * and settings with no line in the file keep their initial values.
 */
using System;
using System.IO;
using System.Text;


namespace pritaFen
{
    /// <summary>
    /// ファイル読み込み
    /// </summary>
    public class FileIO
    {
        /// <summary>
        /// DTMF送信間隔
        /// </summary>
        public static int TimerDelayDTMF
        {
            // Reads the same static field as the public nTimerDelayDTMF. It returns -1 until
            // debugConfig_init has parsed a timerDelayDTMF line, or whatever other code has since
            // written to that public field.
            get { return nTimerDelayDTMF; }
        }

        //ログ保持時間（最小値）
        public const int MIN_LOG_AVAILABLE_PERIOD = 1;

        //ログ保持時間（最大値）
        public const int MAX_LOG_AVAILABLE_PERIOD = 48;

        #region サーバ切替
        /// <summary>
        /// Keys for the optional server set. They all begin with "optional-" and no other key
        /// constant is a prefix of them, so they reach their own branches in debugConfig_init even
        /// though those branches sit near the end of the else-if chain.
        /// </summary>
        private static readonly string OPTIONAL_RTP_ENABLE = "optional-rtp-enable";
        private static readonly string OPTIONAL_SERVER_ADDR = "optional-sip-server-addr";
        private static readonly string OPTIONAL_SERVER_PORT = "optional-sip-server-port";
        private static readonly string OPTIONAL_RTP_SERVER_ADDR = "optional-rtp-server-addr";
        private static readonly string OPTIONAL_RTP_SERVER_PORT = "optional-rtp-server-port";
        private static readonly string OPTIONAL_SIP_TRANS = "optional-sip-trans";
        private static readonly string OPTIONAL_RTP_TRANS = "optional-rtp-trans";
        #endregion
        #region リリースデバッグ
 
        /// <summary>
        /// 特定識別用ID
        /// </summary>
        private static readonly string MY_NUMBER = "my-number";

        /// <summary>
        /// The key text is "nic-name", and matching is case-sensitive, so a file line must start
        /// with exactly that spelling to set strNickName.
        /// </summary>
        private static readonly string MY_NICNAME = "nic-name";

        /// <summary>
        /// SIPドメイン
        /// SIPプロキシサーバ（サーバアドレス）
        /// </summary>
        private static readonly string SIP_DOMAIN = "sip-domain";
        /// <summary>
        /// The SIP server address and port keys differ only after "sip-server-" and neither is a
        /// prefix of the other, so their relative order in debugConfig_init does not change which
        /// branch a line takes.
        /// </summary>
        private static readonly string SIP_SERVER_ADDRESS = "sip-server-addr";

        /// <summary>
        /// SIPポート（サーバ受信ポート）
        /// オペレーションシステム割り当て
        /// </summary>
        private static readonly string SIP_SERVER_PORT = "sip-server-port";
        /// <summary>
        /// The value for this key is parsed as an int and cast to ushort for usLocalPort, which
        /// getSipLocalPort returns.
        /// </summary>
        private static readonly string SIP_LOCAL_PORT = "sip-local-port";

        /// <summary>
        /// 認証ID
        /// 認証パスワード
        /// </summary>
        private static readonly string SIP_AUTH_USER = "sip-auth-user";
        /// <summary>
        /// Both authentication keys start with "sip-auth-" but differ after it, so a
        /// "sip-auth-password" line cannot fall into the sip-auth-user branch, which is tested
        /// first.
        /// </summary>
        private static readonly string SIP_AUTH_PASS = "sip-auth-password";

        /// <summary>
        /// CODEC設定
        /// </summary>
        private static readonly string SIP_CODEC = "codec";

        /// <summary>
        /// SIP接続TCP/UDP
        /// </summary>
        private static readonly string SIP_TRANS = "sip-trans";

        /// <summary>
        /// RTPサーバアドレス
        /// </summary>
        private static readonly string RTP_SERVER_ADDRESS = "rtp-server-addr";
        /// <summary>
        /// The RTP server address and port keys are matched as prefixes in the same way as the SIP
        /// ones, and the port value is cast to ushort like the other ports.
        /// </summary>
        private static readonly string RTP_SERVER_PORT = "rtp-server-port";
        /// <summary>
        /// RTP-TCP/UDP-SSLHTTPS-HTTP
        /// </summary>
        private static readonly string RTP_TRANS = "rtp-transport";

        /// <summary>
        /// voip戦略_送信間間隔(msec)
        /// </summary>
        private static readonly string RTP_SENDTIME = "rtp-interval";

        /// <summary>
        /// 暗号化区間(0:無効/1:SRTP)
        /// [3G線発着信RTCAT Ver1.46 20080214 仕様書]
        /// SRTP化対応
        /// </summary>
        private static readonly string RTP_CRYPT = "rtp-crypttype";

        /// <summary>
        /// ダミーRTPの送信間隔（10ms/20ms/40ms/80ms の何れか）
        /// [3G線発着信RTCAT Ver1.94 20090224 仕様書]
        /// ダミーRTPの送信間隔を設定値から読み込む
        /// </summary>
        private static readonly string DUMMY_RTP_INTERVAL = "dummy-rtp-interval";

        /// <summary>
        /// 0:使用しない
        /// 1:使用する
        /// </summary>
        private static readonly string RTP_ENABLE = "rtp-enable";

        /// <summary>
        /// ログの出力先
        /// [3G線発着信RTCAT Ver1.46 20080214 仕様書]
        /// ログの出力先・ログレベル設定を読み込む
        /// </summary>
        private static readonly string LOG_DIR = "log-dir";
        /// <summary>
        /// debugConfig_init clamps log-level into 0..5 and log-output into 0..3 instead of
        /// rejecting out-of-range values, unlike most other numeric keys here.
        /// </summary>
        private static readonly string LOG_LEVEL = "log-level";
        private static readonly string LOG_OUTPUT = "log-output";

        /// <summary>
        /// テスト用接続XMLサーバ
        /// </summary>
        private static readonly string TEST_SERVER_ADDRESS = "test-addr";
        /// <summary>
        /// Like the other port keys, the test-port value is cast from int to ushort without a range
        /// check.
        /// </summary>
        private static readonly string TEST_SERVER_PORT = "test-port";
        /// <summary>
        /// Both test timer keys replace a zero or negative value with a fixed default in
        /// debugConfig_init: 10 for test-recordtimer and 12 for test-playtimer.
        /// </summary>
        private static readonly string TEST_RECORDTIMER = "test-recordtimer";
        private static readonly string TEST_PLAYTIMER = "test-playtimer";

        /// <summary>
        /// 端末別の初期着信先
        /// (通話モード時)
        /// L1A=通話モード時、L1A(アナウンス再生)状態へ遷移した時に起動するタイマー
        /// L2A=通話モード時、L2A(通話中)状態へ遷移にした時に起動するタイマー
        /// </summary>
        private static readonly string INITTEL = "inittel";
        /// <summary>
        /// The values for these keys go into nL1aTimer and nL2aTimer exactly as parsed, with no
        /// range check.
        /// </summary>
        private static readonly string L1ATIMER = "l1atimer";
        private static readonly string L2ATIMER = "l2atimer";

        /// <summary>
        /// プライバシー機能 (0:無効/1:有効)
        /// </summary>
        private static readonly string PRIVACY_ENABLE = "privacy-enable";

        /// <summary>
        /// SIPタイマー値
        /// </summary>
        private static readonly string TIMER_P = "timerP";
        /// <summary>
        /// Apart from reg-timer, each timer key in this group is stored as parsed into one public
        /// nTimer field. Keys are compared case-sensitively, so capitals such as those in
        /// "timerWbase" and "timerWmax" must match.
        /// </summary>
        private static readonly string TIMER_Q = "timerQ";
        private static readonly string TIMER_N = "timerN";
        private static readonly string TIMER_X21 = "timerX21";
        private static readonly string TIMER_X22 = "timerX22";
        private static readonly string TIMER_R = "timerR"; // response時間
        private static readonly string TIMER_S = "timerS"; // session時間
        private static readonly string TIMER_U = "timerU"; // RTP受信監視時間
        private static readonly string TIMER_V = "timerV"; // RTP監視時間【未使用】
        private static readonly string TIMER_WBASE = "timerWbase";
        private static readonly string TIMER_WMAX = "timerWmax";
        private static readonly string TIMER_KEY_PRESS = "timerKeyPress";
        /// <summary>
        /// reg-timer is the one key in this group whose value is checked: zero or negative becomes
        /// 30.
        /// </summary>
        private static readonly string REG_TIMER = "reg-timer";
        private static readonly string TIMER_WPBName = "timerWPBName";
        private static readonly string TIMER_WPBImage = "timerWPBImage";
        /// <summary>
        /// Unlike its neighbours, this key is spelled with a hyphen, "timer-WPBAuth". A file line
        /// must use that exact form to set nTimerWPBAuth.
        /// </summary>
        private static readonly string TIMER_WPBAuth = "timer-WPBAuth";

        /// <summary>
        /// APKが起動中時のWPBImage取得継続/中断設定
        /// </summary>
        private static readonly string STOP_WPBIMAGE = "stopWPBImage";

        /// <summary>
        /// 無通話状態解消時の初回WPBImage取得
        /// </summary>
        private static readonly string GET_WPBIMAGE = "getWPBImage";

        /// <summary>
        /// SIPメッセージ用ping-pongセット用定義
        /// ping:A端末から10秒間隔
        /// pong:B端末から対応case設定
        /// </summary>
        private static readonly string PINGPONG_ENABLE = "pingpong-enable";

        /// <summary>
        /// 証明書チェック有効/無効（0:無効/1:有効）
        /// SSL通信で通信して良いかどうか、証明書自身の整合性のチェックをしない場合は0を設定
        /// </summary>
        private static readonly string CERTCHECK = "certcheck";

        /// <summary>
        /// ログ
        /// </summary>
        private static readonly string CCLOG_ENABLE = "cclog-enable";
        /// <summary>
        /// cclog-level is clamped to 0..2. cclog-enable and toslog-enable turn any nonzero value
        /// into 1.
        /// </summary>
        private static readonly string CCLOG_LEVEL = "cclog-level";
        private static readonly string TOSLOG_ENABLE = "toslog-enable";

        /// <summary>
        /// VCHのFriendCode
        /// </summary>
        private static readonly string FRIENDCODE = "friend-code";

        //バージョン管理
        /// <summary>
        /// VCHのversion確認
        /// </summary>
        private static readonly string APP_VER = "app-ver";

        /// <summary>
        /// 最新バージョンを扱うサーバから、VCHのインストールリンクを取得するためのリンクを取得する.
        /// </summary>
        private static readonly string APP_VER_CHECK_URL = "app-ver-check-url";

        /// <summary>
        /// ログ添付メール送信先
        /// </summary>
        private static readonly string LOG_MAIL = "log-mail";

        //onsite関連
        /// <summary>
        /// 拠点内有無確認機能サーバアドレス（末尾の/なし）
        /// </summary>
        private static readonly string ONSITE_SERVER_ADDR = "onsite-server-addr";

        /// <summary>
        /// カスコムサーバアドレス（末尾の/なし）
        /// </summary>
        private static readonly string KASUKON_SERVER_ADDR = "kasukon-server-addr";

        /// <summary>
        /// 初期設定を行う場合のカウント
        /// </summary>
        private static readonly string INITSET_TIME = "initset-time";

        /// <summary>
        /// 初期設定を行う場合は認証キーを付与して送信される
        /// 認証キーは16桁の半角英数字
        /// </summary>
        private static readonly string INITSET_KEY = "initset-key";

        /// <summary>
        /// オフボードLAN対応
        /// テスト回線キー番号
        /// </summary>
        private static readonly string TEST_NUM = "test-num";

        /// <summary>
        /// 認証継続確認メッセージインターバルタイマー
        /// </summary>
        private static readonly string TIMER_OPTIONS = "options-timer";

        /// <summary>
        /// DTMF送信間隔
        /// </summary>
        private static readonly string TIMER_DELAY_DTMF = "timerDelayDTMF";

        /// <summary>
        /// ShareModeLog保持時間（1～48時間）
        /// </summary>
        private static readonly string LOG_AVAILABLE_PERIOD = "log-AvailablePeriod";
        #endregion

        /// <summary>
        ///  自局ディレクトリ
        /// </summary>
        private static string strMyNum = "";

        /// <summary>
        /// ニックネーム
        /// </summary>
        private static string strNickName = "";

        /// <summary>
        /// サーバドメイン
        /// </summary>
        private static string strSipDomain = "";

        /// <summary>
        /// 認証用ID
        /// </summary>
        private static string strAuthUser = "";

        /// <summary>
        /// 認証用パスワード
        /// </summary>
        private static string strAuthPass = "";

        /// <summary>
        /// サーバアドレス
        /// </summary>
        private static string strServerAddress = "";

        /// <summary>
        /// サーバアドレス
        /// </summary>
        private static string strRtpServerAddress = "";

        /// <summary>
        /// サーバーポート番号
        /// </summary>
        private static ushort usServerPort = 0;

        /// <summary>
        /// Sipレシーブポート番号
        /// </summary>
        private static ushort usLocalPort = 0;

        /// <summary>
        /// RTPサーバーポート番号
        /// </summary>
        private static ushort usRtpServerPort = 0;

        /// <summary>
        /// RTP受信フラグ
        /// 以下の判定に使用
        /// ・SIP INVITE SDP(RtpEnable=0:RTP受信待ち不可, 1=可)
        /// ・通話状態 STATE_1A → STATE_2A (0:若しくはRTP情報が空の場合はSTATE_2Aに遷移しない 1:RTPセッションが存在する場合に遷移する)
        /// 画像送信を使用する場合に0を設定する(STATE_1Aで待機する事でSTATE_2A(通話開始)を防止する)
        /// </summary>
        private static int nRtpEnable = 1;
        /// <summary>
        /// RTPインターバルタイマー値
        /// </summary>
        private static int nRtpInterval = -1;

        /// <summary>
        /// RTP暗号化区間
        /// </summary>
        private static int nRtpCrypt = -1;

        /// <summary>
        /// 送信間間隔
        /// </summary>
        /// [3G線発着信RTCAT Ver1.55 20080312 仕様書]
        /// ダミーRTPの約20ms送信間隔のチェック処理
        private static int nDummyRtpInterval = -1;

        /// <summary>
        /// クラスコード(CODEC)
        /// </summary>
        private static int nCodec = -1;

        /// <summary>
        /// SIP転送方式: TCP / UDP
        /// </summary>
        private static int nSipTrans = -1;

        /// <summary>
        /// RTP転送方式: TCP / UDP / SSLHTTPS / HTTP
        /// </summary>
        private static int nRtpTrans = -1;

        /// <summary>
        /// L1Aタイマー
        /// </summary>
        private static int nL1aTimer = -1;

        /// <summary>
        /// L2Aタイマー
        /// </summary>
        private static int nL2aTimer = -1;

        /// <summary>
        /// プライバシー機能
        /// </summary>
        private static int nPrivacyEnable = 0;

        //optional server変更する時はこっちを使用する
        private static int nRtpOptionEnable = 1;

        /// <summary>
        /// ログ保存ディレクトリ
        /// </summary>
        private static string strLogDir = "";

        /// <summary>
        /// ログレベル
        /// </summary>
        private static int nLogLevel = -1;

        /// <summary>
        /// ログ出力
        /// </summary>
        private static int nLogOutput = -1;

        /// <summary>
        /// ccXMLログ記録レベル
        /// </summary>
        private static int nCCLogLevel = -1;

        /// <summary>
        /// ccXMLログ記録
        /// </summary>
        private static int nCCLogEnble = -1;

        /// <summary>
        /// ccXML受信の処理開始タイムログ出力
        /// </summary>
        private static int nTosLogEnble = -1;

        /// <summary>
        /// ログ添付メール送信先
        /// </summary>
        private static string strLogMail = "";

        /// <summary>
        /// SIPタイマーデフォルト値
        /// </summary>
        public static int nTimerP = -1;
        /// <summary>
        /// The SIP timer fields are public static, so any other code can write them as well as
        /// debugConfig_init, and the get methods return whatever value is current. They start at -1
        /// and stay there unless a matching line or other code sets them.
        /// </summary>
        public static int nTimerQ = -1;
        public static int nTimerN = -1;
        public static int nTimerX21 = -1;
        public static int nTimerX22 = -1;
        public static int nTimerR = -1;
        public static int nTimerS = -1;
        public static int nTimerU = -1;
        public static int nTimerV = -1;
        public static int nTimerWbase = -1;
        public static int nTimerWmax = -1;
        public static int nTimerKeyPress = -1;
        public static int nRegTimer = -1;
        /// <summary>
        /// nPpEnable and nCertcheck are stored exactly as parsed, so values other than 0 and 1
        /// reach their getters unchanged.
        /// </summary>
        public static int nPpEnable = -1;
        public static int nCertcheck = -1;
        /// <summary>
        /// Filled from the options-timer line and returned by getOptionsTimer.
        /// </summary>
        public static int nOptionsTimer = -1;

        /// <summary>
        /// WPB用タイマー
        /// </summary>
        public static int nTimerWPBName = -1;
        /// <summary>
        /// Stored as parsed from the timerWPBName, timerWPBImage and timer-WPBAuth lines, with no
        /// range check.
        /// </summary>
        public static int nTimerWPBImage = -1;
        public static int nTimerWPBAuth = -1;

        /// <summary>
        /// APKが起動中時のWPBImage取得継続/中断設定
        /// </summary>
        public static int nStopWPBImage = -1;

        /// <summary>
        /// 無通話状態解消時の初回WPBImage取得
        /// </summary>
        public static int nGetWPBImage = -1;


        /// <summary>
        /// テスト用接続XMLサーバ
        /// </summary>
        public static string strTestServerAddress = "";
        /// <summary>
        /// Stays 0 until a test-port line is read; the value is cast from int to ushort while
        /// reading.
        /// </summary>
        public static ushort usTestServerPort = 0;
        /// <summary>
        /// Both start at -1. Once a line for them is read they are never zero or negative, because
        /// debugConfig_init replaces such values with 10 and 12.
        /// </summary>
        public static int nTestRecordTimer = -1;
        public static int nTestPlayTimer = -1;

        /// <summary>
        /// オフボードLAN対応
        /// テスト回線キー番号
        /// </summary>
        public static string strTestNum = "";
        /// <summary>
        /// VCHのFriendCode
        /// </summary>
        public static string strFriendCode = "";

        /// <summary>
        /// 端末別の初期着信先
        /// </summary>
        private static string strInitTelnum = "";

        /// <summary>
        /// VCHのバージョン情報
        /// </summary>
        private static string strAppVersion = "";

        /// <summary>
        /// 最新バージョンを扱うサーバから、VCHのインストールリンクを取得するためのリンクを取得する.
        /// </summary>
        private static string strAppVerCheckUrl = "";

        /// <summary>
        /// onsite-chからサーバへのXMLメッセージ送信回数設定
        /// 0=初期設定を受信しないが、上書きもしない
        /// 1＝初期設定を受信する
        /// </summary>
        private static int nInitsetTime = -1;

        /// <summary>
        /// onsite-chからサーバへのXMLメッセージ初期設定時の文字列
        /// </summary>
        private static string strInitsetKey = "";

        /// <summary>
        /// 拠点内有無確認機能サーバアドレス
        /// </summary>
        private static string strOnsiteServerAddress = "";

        /// <summary>
        /// カスコムサーバアドレス
        /// </summary>
        private static string strKasukonServerAddress = "";

        /// <summary>
        /// 認証継続タイマー設定値
        /// </summary>
        private static string strConfirmAuthenStateInterval = "";

        /// <summary>
        /// ユーザ状態継続タイマー設定値
        /// </summary>
        private static string strConfirmUserStateInterval = "";

        /// <summary>
        /// 拠点内通話機能使用有無  有：true / 無：false
        /// </summary>
        private static bool bOnsiteEnable = true;

        private static string strPrivateServerAddress = "";
        private static ushort usPrivateServerPort = 0;
        private static string strPrivateRtpServerAddress = "";
        private static ushort usPrivateRtpServerPort = 0;
        private static int nPrivateSipTrans = -1;
        private static int nPrivateRtpTrans = -1;

        /// <summary>
        /// The Global set also has getters below, but nothing in this file assigns it, so these
        /// keep their initial values.
        /// </summary>
        private static string strGlobalServerAddress = "";
        private static ushort usGlobalServerPort = 0;
        private static string strGlobalRtpServerAddress = "";
        private static ushort usGlobalRtpServerPort = 0;
        private static int nGlobalSipTrans = -1;
        private static int nGlobalRtpTrans = -1;

        /// <summary>
        /// The optional server set is filled only from the optional-* lines. Its transport fields
        /// are stored as -1 when the file value falls outside 0..2 for SIP or 0..1 for RTP.
        /// </summary>
        private static string strOptionalServerAddress = "";
        private static ushort usOptionalServerPort = 0;
        private static string strOptionalRtpServerAddress = "";
        private static ushort usOptionalRtpServerPort = 0;
        private static int nOptionalSipTrans = -1;
        private static int nOptionalRtpTrans = -1;

        /// <summary>
        /// ShareModeLog保持時間
        /// </summary>
        private static int nLogAvailablePeriod = -1;

        /// <summary>
        /// DTMF送信時間
        /// </summary>
        public static int nTimerDelayDTMF = -1;

        /// <summary>
        /// 自局ディレクトリ
        /// </summary>
        public string getMynum()
        {
            // Every get method reads a static field, so all FileIO instances return the same
            // value. strMyNum is private and changes only when debugConfig_init reads a my-number
            // line, on any instance.
            return strMyNum;
        }

        /// <summary>
        /// ニックネーム
        /// </summary>
        public string getNicname()
        {
            // Returns the text after "nic-name" and one separator character, kept with any
            // trailing spaces, or "" if no such line was read.
            return strNickName;
        }

        /// <summary>
        /// 端末別の初期着信先
        /// </summary>
        public string getInitTelnum()
        {
            // Set from an inittel line as raw text, with no check.
            return strInitTelnum;
        }

        /// <summary>
        /// 認証用サーバドメイン
        /// </summary>
        public string getSipDomain()
        {
            // Returns the raw text after "sip-domain" and one separator character, neither trimmed
            // nor validated.
            return strSipDomain;
        }

        /// <summary>
        /// 認証用ID
        /// </summary>
        public string getAuthuser()
        {
            return strAuthUser;
        }

        /// <summary>
        /// 認証用パスワード
        /// </summary>
        public string getAuthpass()
        {
            return strAuthPass;
        }

        /// <summary>
        /// SIPサーバアドレス
        /// </summary>
        public string getServerAddress()
        {
            // Returns "" until a sip-server-addr line is read; the address text is not checked.
            return strServerAddress;
        }

        /// <summary>
        /// SIPサーバーポート番号
        /// </summary>
        public ushort getServerPort()
        {
            // The value was parsed as int and then cast to ushort. In the default unchecked
            // context, a file value such as 65537 wraps to 1 and -1 becomes 65535.
            return usServerPort;
        }

        /// <summary>
        /// SIPレシーブポート番号
        /// </summary>
        public ushort getSipLocalPort()
        {
            return usLocalPort;
        }

        /// <summary>
        /// RTP受信フラグ
        /// </summary>
        public int getRtpEnable()
        {
            // Returns 1 when no rtp-enable line was read, because the field starts at 1. After
            // such a line it is 0 only for a value of 0; any other number gives 1.
            return nRtpEnable;
        }

        /// <summary>
        /// RTPサーバアドレス
        /// </summary>
        public string getRtpServerAddress()
        {
            return strRtpServerAddress;
        }

        /// <summary>
        /// RTPサーバーポート番号
        /// </summary>
        public ushort getRtpServerPort()
        {
            return usRtpServerPort;
        }

        /// <summary>
        /// ダミーRTPの送信間隔設定値
        /// </summary>
        /// [3G線発着信RTCAT Ver1.94 20090224 仕様書]
        /// ダミーRTPの送信間隔を設定値から読み込む処理を追加
        public int getDummyRtpint()
        {
            // Returns the dummy-rtp-interval value exactly as parsed, or -1 if no such line was
            // read.
            return nDummyRtpInterval;
        }

        /// <summary>
        /// SIP転送方式
        /// </summary>
        public int getSiptrans()
        {
            // Returns 0, 1 or 2 from a sip-trans line, or -1 when no such line was read or its
            // value was outside that range.
            return nSipTrans;
        }

        /// <summary>
        /// RTP転送方式
        /// </summary>
        public int getRtptrans()
        {
            // Returns 0 or 1 from an rtp-transport line, or -1 when no such line was read or the
            // value was out of range.
            return nRtpTrans;
        }

        /// <summary>
        /// RTPインターバルタイター設定値
        /// </summary>
        public int getRtpint()
        {
            return nRtpInterval;
        }

        /// <summary>
        /// RTP暗号化区間
        /// </summary>
        public int getRtpCrypt()
        {
            // Returns 0 or 1 after an rtp-crypttype line; any other parsed value is stored as -1.
            return nRtpCrypt;
        }

        /// <summary>
        /// クラスコード(CODEC)
        /// </summary>
        public int getCodec()
        {
            // Only 1 and 2 are accepted. For example, "codec=2" gives 2, while "codec=0" or
            // "codec=3" leaves -1.
            return nCodec;
        }

        /// <summary>
        /// テスト用サーバアドレス
        /// </summary>
        public string getTestServerAddress()
        {
            return strTestServerAddress;
        }

        /// <summary>
        /// テスト用サーバポート番号
        /// </summary>
        public ushort getTestServerPort()
        {
            // Returns 0 until a test-port line has been read, then the low 16 bits of the parsed
            // value.
            return usTestServerPort;
        }

        /// <summary>
        /// L1Aタイマー値
        /// </summary>
        public int getL1aTimer()
        {
            // Returns the l1atimer value as parsed, or -1 if no such line was read.
            return nL1aTimer;
        }

        /// <summary>
        /// L2Aタイマー値
        /// </summary>
        public int getL2aTimer()
        {
            return nL2aTimer;
        }

        /// <summary>
        /// プライバシー機能
        /// </summary>
        public int getPrivacyEnable()
        {
            // Starts at 0, not -1, so without a privacy-enable line this returns 0. A line whose
            // value is neither 0 nor 1 makes it -1.
            return nPrivacyEnable;
        }

        /// <summary>
        /// ログレベルの出力設定
        /// </summary>
        public int getLogLevel()
        {
            // The value is clamped, not rejected: "log-level=9" gives 5 and "log-level=-2" gives
            // 0. So -1 is returned only when no such line was read.
            return nLogLevel;
        }

        /// <summary>
        /// ログレベルの出力書き込み設定
        /// </summary>
        public int getLogOutput()
        {
            // Clamped into 0..3 the same way; for example, 7 becomes 3.
            return nLogOutput;
        }

        /// <summary>
        /// SIPタイマー値設定値
        /// </summary>
        public int getTimerP()
        {
            // nTimerP is public, so this getter and direct access to the field see the same value.
            return nTimerP;
        }

        /// <summary>
        /// SIPタイマー値設定値
        /// </summary>
        public int getTimerQ()
        {
            return nTimerQ;
        }

        /// <summary>
        /// SIPタイマー値設定値
        /// </summary>
        public int getTimerN()
        {
            return nTimerN;
        }

        /// <summary>
        /// SIPタイマー値設定値
        /// </summary>
        public int getTimerX21()
        {
            return nTimerX21;
        }

        /// <summary>
        /// SIPタイマー値設定値
        /// </summary>
        public int getTimerX22()
        {
            return nTimerX22;
        }

        /// <summary>
        /// SIPタイマー値設定値
        /// </summary>
        public int getTimerR()
        {
            return nTimerR;
        }

        /// <summary>
        /// SIPタイマー値設定値
        /// </summary>
        public int getTimerS()
        {
            return nTimerS;
        }

        /// <summary>
        /// SIPタイマー値設定値
        /// </summary>
        public int getTimerU()
        {
            return nTimerU;
        }

        /// <summary>
        /// SIPタイマー値設定値
        /// </summary>
        public int getTimerV()
        {
            return nTimerV;
        }

        /// <summary>
        /// SIPタイマー値設定値
        /// </summary>
        public int getTimerWbase()
        {
            return nTimerWbase;
        }

        /// <summary>
        /// SIPタイマー値設定値
        /// </summary>
        public int getTimerWmax()
        {
            return nTimerWmax;
        }

        /// <summary>
        /// SIPタイマー値設定値
        /// </summary>
        public int getTimerKeyPress()
        {
            // Returns the timerKeyPress value as parsed, which may be zero or negative.
            return nTimerKeyPress;
        }

        /// <summary>
        /// WPBのタイマー値
        /// </summary>
        public int getTimerWPBName()
        {
            return nTimerWPBName;
        }

        /// <summary>
        /// WPBのタイマー値
        /// </summary>
        public int getTimerWPBImage()
        {
            return nTimerWPBImage;
        }

        /// <summary>
        /// WPBのタイマー値
        /// </summary>
        public int getTimerWPBAuth()
        {
            return nTimerWPBAuth;
        }

        /// <summary>
        /// APKが起動中時のWPBImage取得継続/中断設定
        /// </summary>
        public int getStopWPBImage()
        {
            // Returns 0 or 1 when set by a stopWPBImage line, otherwise -1.
            return nStopWPBImage;
        }

        /// <summary>
        /// 無通話状態解消時の初回WPBImage取得
        /// </summary>
        public int getGetWPBImage()
        {
            // Returns 0 or 1 when set by a getWPBImage line, otherwise -1.
            return nGetWPBImage;
        }

        /// <summary>
        /// テスト用画像送受信タイマー
        /// </summary>
        public int getTestRecordtimer()
        {
            // Never zero or negative after a test-recordtimer line, since such values become 10;
            // returns -1 if no line was read.
            return nTestRecordTimer;
        }

        /// <summary>
        /// テスト用画像送受信タイマー
        /// </summary>
        public int getTestPlaytimer()
        {
            // Never zero or negative after a test-playtimer line, since such values become 12.
            return nTestPlayTimer;
        }

        /// <summary>
        /// REG継続タイマー
        /// </summary>
        public int getRegTimer()
        {
            // After a reg-timer line this is at least 1, because 0 or less becomes 30.
            return nRegTimer;
        }

        /// <summary>
        /// OPTIONS継続タイマー
        /// </summary>
        public int getOptionsTimer()
        {
            return nOptionsTimer;
        }

        /// <summary>
        /// Ping-Pong機能
        /// </summary>
        public int getPpEnable()
        {
            // Returns the pingpong-enable value as parsed, with no normalisation to 0 or 1.
            return nPpEnable;
        }

        /// <summary>
        /// 証明書チェック有効/無効（0:無効/1:有効）
        /// </summary>
        public int getCertCheck()
        {
            return nCertcheck;
        }

        /// <summary>
        /// ログ出力レベル設定
        /// </summary>
        public int getCcLogLevel()
        {
            // Clamped into 0..2 when read, so a value of 4 becomes 2.
            return nCCLogLevel;
        }

        /// <summary>
        /// CCログ記録
        /// </summary>
        public int getCcLogEnble()
        {
            // Returns 1 for any nonzero cclog-enable value, 0 for zero, and -1 when no line was
            // read.
            return nCCLogEnble;
        }

        /// <summary>
        /// Tosログをログファイルに書き込む
        /// </summary>
        public int getTosLogEnble()
        {
            // Follows the same rule as getCcLogEnble, applied to the toslog-enable line.
            return nTosLogEnble;
        }

        /// <summary>
        /// VCHのFriendCode
        /// </summary>
        public string getFriendCode()
        {
            // strFriendCode is public, so this returns whatever a friend-code line or other code
            // last wrote there.
            return strFriendCode;
        }

        /// <summary>
        /// VCHのバージョン情報
        /// </summary>
        public string getAppVersion()
        {
            return strAppVersion;
        }


        /// <summary>
        /// アップデートチェックURL
        /// </summary>
        public string getAppVersionCheckUrl()
        {
            // Set from an app-ver-check-url line, which debugConfig_init tests before app-ver so
            // the two values stay apart.
            return strAppVerCheckUrl;
        }

        //onsite関連
        /// <summary>
        /// ログ添付メール送信先
        /// </summary>
        public string getLogMail()
        {
            return strLogMail;
        }

        /// <summary>
        /// 初期設定を行う場合のカウント
        /// </summary>
        public int getInitsetTime()
        {
            // Stored as parsed from initset-time with no range check, so negative values pass
            // through.
            return nInitsetTime;
        }

        /// <summary>
        /// 初期設定を行う場合は認証キーを付与して送信される
        /// 認証キーは16桁の半角英数字
        /// </summary>
        public string getInitsetKey()
        {
            // Returns either a 16-character key from an initset-key line or "", because a value of
            // any other length is discarded. Only the length is checked.
            return strInitsetKey;
        }

        //オフボードLAN対応
        /// <summary>
        /// テスト回線キー番号
        /// </summary>
        public string getTestNum()
        {
            // strTestNum is public static, so the value may come from a test-num line or from
            // other code.
            return strTestNum;
        }

        /// <summary>
        /// 拠点内有無確認機能
        /// 拠点内有無確認機能サーバアドレス
        /// </summary>
        public string getOnsiteServerAddress()
        {
            // Returns the onsite-server-addr text exactly as written after the separator.
            return strOnsiteServerAddress;
        }

        /// <summary>
        /// カスコムサーバアドレス
        /// </summary>
        public string getKasukonServerAddress()
        {
            return strKasukonServerAddress;
        }

        /// <summary>
        /// 認証継続確認チェック設定値
        /// </summary>
        public string getConfirmAuthenStateInterval()
        {
            return strConfirmAuthenStateInterval;
        }

        /// <summary>
        /// ユーザ状態継続タイマー設定値
        /// </summary>
        public string getConfirmUserStateInterval()
        {
            return strConfirmUserStateInterval;
        }

        /// <summary>
        /// 拠点内通話機能使用有無  有：true / 無：false
        /// </summary>
        public bool getOnsiteEnable()
        {
            return bOnsiteEnable;
        }

        public string getPrivateServerAddress()
        {
            return strPrivateServerAddress;
        }
        public ushort getPrivateServerPort()
        {
            return usPrivateServerPort;
        }
        public string getPrivateRtpServerAddress()
        {
            return strPrivateRtpServerAddress;
        }
        public ushort getPrivateRtpServerPort()
        {
            return usPrivateRtpServerPort;
        }
        public int getPrivateSiptrans()
        {
            return nPrivateSipTrans;
        }
        public int getPrivateRtptrans()
        {
            return nPrivateRtpTrans;
        }

        public string getGlobalServerAddress()
        {
            return strGlobalServerAddress;
        }
        public ushort getGlobalServerPort()
        {
            return usGlobalServerPort;
        }
        public string getGlobalRtpServerAddress()
        {
            return strGlobalRtpServerAddress;
        }
        public ushort getGlobalRtpServerPort()
        {
            return usGlobalRtpServerPort;
        }
        public int getGlobalSiptrans()
        {
            return nGlobalSipTrans;
        }
        public int getGlobalRtptrans()
        {
            return nGlobalRtpTrans;
        }
        /// <summary>
        /// Starts at 1. An optional-rtp-enable line sets 0 only for a value of 0, and 1 for
        /// anything else.
        /// </summary>
        public int getOptionRtpEnable()
        {
            return nRtpOptionEnable;
        }
        /// <summary>
        /// The Optional getters return values set only by the optional-* lines. They do not fall
        /// back to the main server settings when those lines are missing.
        /// </summary>
        public string getOptionalServerAddress()
        {
            return strOptionalServerAddress;
        }
        public ushort getOptionalServerPort()
        {
            return usOptionalServerPort;
        }
        public string getOptionalRtpServerAddress()
        {
            return strOptionalRtpServerAddress;
        }
        public ushort getOptionalRtpServerPort()
        {
            return usOptionalRtpServerPort;
        }
        public int getOptionalSiptrans()
        {
            return nOptionalSipTrans;
        }
        public int getOptionalRtptrans()
        {
            return nOptionalRtpTrans;
        }
        public int getLogAvailablePeriod()
        {
            // Returns a value between 1 and 48 when a valid log-AvailablePeriod line was read,
            // otherwise -1.
            return nLogAvailablePeriod;
        }
        /// <summary>
        /// リリースデバッグ内容読み込み
        /// </summary>
        /// <returns></returns>
        public bool debugConfig_init()
        {
            DirectoryInfo ExistDir = new DirectoryInfo(".");
            // The path is built from the application base directory, not the current working
            // directory. So the file is looked for next to the application, whichever folder it
            // was started from.
            string filename = AppDomain.CurrentDomain.BaseDirectory + "\\debug_config.txt";

            // Without the file nothing is read, every setting keeps its current value, and the
            // method returns false.
            if (File.Exists(filename))
            {
                //ファイル読み込み
                StreamReader reader = new StreamReader(filename, Encoding.Default);

              // 確認用
                string strDebug = String.Empty;

                // Peek returns -1 at end of stream, so the loop reads each line once, including a
                // last line with no trailing newline.
                while (reader.Peek() >= 0)
                {
                    string debug_str = reader.ReadLine();
                    strDebug += debug_str + System.Environment.NewLine;
                    // The length test comes first so that Substring(0, 1) is never called on an
                    // empty line. A line starting with spaces is not treated as a comment, but it
                    // matches no key and is ignored as well.
                    if (debug_str.Length == 0 || String.Compare(debug_str.Substring(0, 1), "#") == 0)
                    {
                        continue;
                    }
                    // Branches are tried in order, and only the first key the line starts with is
                    // used. Matching is by case-sensitive prefix, and the value starts one
                    // character after the key, so "my-number=123" and "my-number 123" both give
                    // "123". A line that is exactly a key with nothing after it makes Substring
                    // throw ArgumentOutOfRangeException. When a key appears on several lines, the
                    // last one wins.
                    if (debug_str.StartsWith(MY_NUMBER))                     //自局ディレクトリ
                    {
                        // Everything after the separator is kept, including spaces and any further
                        // '=' characters.
                        strMyNum = debug_str.Substring(MY_NUMBER.Length + 1);
                    }
                    else if (debug_str.StartsWith(MY_NICNAME))                     //ニックネーム
                    {
                        strNickName = debug_str.Substring(MY_NICNAME.Length + 1);
                    }
                    else if (debug_str.StartsWith(FRIENDCODE))               //FriendCode
                    {
                        strFriendCode = debug_str.Substring(FRIENDCODE.Length + 1);
                    }
                    else if (debug_str.StartsWith(APP_VER_CHECK_URL))       //アップデートチェックURL
                    {
                        // This branch must stay ahead of the app-ver branch, because
                        // "app-ver-check-url=X" also starts with "app-ver". If app-ver were tested
                        // first, the URL line would set strAppVersion to "check-url=X".
                        strAppVerCheckUrl = debug_str.Substring(APP_VER_CHECK_URL.Length + 1);
                    }
                    else if (debug_str.StartsWith(APP_VER))                  //アプリケーションバージョン
                    {
                        strAppVersion = debug_str.Substring(APP_VER.Length + 1);
                    }
                    else if (debug_str.StartsWith(PRIVACY_ENABLE))           //プライバシー機能
                    {
                        string strWk = debug_str.Substring(PRIVACY_ENABLE.Length + 1);
                        // int.Parse accepts surrounding spaces but throws on text that is not a
                        // whole number, such as "1.0" or an empty value. Nothing here catches the
                        // exception, so it leaves debugConfig_init, later lines are not read, and
                        // values assigned from earlier lines stay in place.
                        nPrivacyEnable = int.Parse(strWk);
                        // Only 0 and 1 are kept. For example, 2 is stored as -1, which differs
                        // from the starting value 0.
                        if (nPrivacyEnable > 1 || nPrivacyEnable < 0)
                        {
                            nPrivacyEnable = -1;
                        }
                    }
                    else if (debug_str.StartsWith(SIP_DOMAIN))              //SIPドメイン
                    {
                        strSipDomain = debug_str.Substring(SIP_DOMAIN.Length + 1);
                    }
                    else if (debug_str.StartsWith(SIP_AUTH_USER))           //SIP認証ID
                    {
                        strAuthUser = debug_str.Substring(SIP_AUTH_USER.Length + 1);
                    }
                    else if (debug_str.StartsWith(SIP_AUTH_PASS))           //SIP認証PASS
                    {
                        strAuthPass = debug_str.Substring(SIP_AUTH_PASS.Length + 1);
                    }
                    else if (debug_str.StartsWith(SIP_SERVER_ADDRESS))      //SIPサーバアドレス
                    {
                        strServerAddress = debug_str.Substring(SIP_SERVER_ADDRESS.Length + 1);
                    }
                    else if (debug_str.StartsWith(RTP_SERVER_ADDRESS))      //RTPサーバアドレス
                    {
                        strRtpServerAddress = debug_str.Substring(RTP_SERVER_ADDRESS.Length + 1);
                    }
                    else if (debug_str.StartsWith(TEST_SERVER_ADDRESS))      //テスト用接続XMLサーバ
                    {
                        strTestServerAddress = debug_str.Substring(TEST_SERVER_ADDRESS.Length + 1);
                    }
                    else if (debug_str.StartsWith(TEST_NUM))                 //テスト回線キー番号
                    {
                        strTestNum = debug_str.Substring(TEST_NUM.Length + 1);
                    }
                    else if (debug_str.StartsWith(LOG_MAIL))                 //ログ添付メール送信先
                    {
                        strLogMail = debug_str.Substring(LOG_MAIL.Length + 1);
                    }
                    else if (debug_str.StartsWith(INITSET_TIME))             //初期設定を行う場合のカウント
                    {
                        string strWk = debug_str.Substring(INITSET_TIME.Length + 1);
                        // Stored as parsed, with no range check.
                        nInitsetTime = int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(INITSET_KEY))              //初期設定を行う場合は認証キー
                    {
                        strInitsetKey = debug_str.Substring(INITSET_KEY.Length + 1);
                        // Only the length is checked. A key that is not exactly 16 characters is
                        // discarded as "", so a trailing space after a 16-character key also
                        // empties it.
                        if (strInitsetKey.Length != 16)
                        {
                            strInitsetKey = "";
                        }
                    }
                    else if (debug_str.StartsWith(SIP_TRANS))               //SIP転送方式【デバッグ】
                    {
                        string strWk = debug_str.Substring(SIP_TRANS.Length + 1);
                        nSipTrans = int.Parse(strWk);
                        // SIP transport accepts 0 to 2; for example, 3 or -1 is stored as -1.
                        if (nSipTrans > 2 || nSipTrans < 0)
                        {
                            nSipTrans = -1;
                        }
                    }
                    else if (debug_str.StartsWith(RTP_TRANS))               //RTP転送方式【デバッグ】
                    {
                        string strWk = debug_str.Substring(RTP_TRANS.Length + 1);
                        nRtpTrans = int.Parse(strWk);
                        // RTP transport accepts only 0 or 1, a narrower range than SIP transport,
                        // so 2 is stored as -1.
                        if (nRtpTrans > 1 || nRtpTrans < 0)
                        {
                            nRtpTrans = -1;
                        }
                    }
                    else if (debug_str.StartsWith(RTP_SENDTIME))            //RTP送信間間隔
                    {
                        string strWk = debug_str.Substring(RTP_SENDTIME.Length + 1);
                        // Stored as parsed, with no range check.
                        nRtpInterval = int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(RTP_CRYPT))               //暗号化区間
                    {
                        string strWk = debug_str.Substring(RTP_CRYPT.Length + 1);
                        nRtpCrypt = int.Parse(strWk);
                        // Values outside 0..1 become -1.
                        if (nRtpCrypt > 1 || nRtpCrypt < 0)
                        {
                            nRtpCrypt = -1;
                        }
                    }
                    else if (debug_str.StartsWith(DUMMY_RTP_INTERVAL))      //ダミーRTPの送信間隔
                    {
                        string strWk = debug_str.Substring(DUMMY_RTP_INTERVAL.Length + 1);
                        nDummyRtpInterval = int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(SIP_CODEC))               //CODEC【デバッグ】
                    {
                        string strWk = debug_str.Substring(SIP_CODEC.Length + 1);
                        nCodec = int.Parse(strWk);
                        // The accepted range is 1..2, not 0..2 as for sip-trans, so "codec=0"
                        // stores -1.
                        if (nCodec > 2 || nCodec < 1)
                        {
                            nCodec = -1;
                        }
                    }
                    else if (debug_str.StartsWith(RTP_ENABLE))              //RTP受信フラグ
                    {
                        string strWk = debug_str.Substring(RTP_ENABLE.Length + 1);
                        nRtpEnable = int.Parse(strWk);
                        // Normalised to a flag: 0 stays 0, and any other number, including
                        // negatives, becomes 1.
                        if (nRtpEnable != 0)
                        {
                            nRtpEnable = 1;
                        }
                    }
                    else if (debug_str.StartsWith(SIP_SERVER_PORT))         //SIPサーバーポート番号
                    {
                        string strWk = debug_str.Substring(SIP_SERVER_PORT.Length + 1);
                        // Parsed as int, then cast to ushort. In the default unchecked context the
                        // cast keeps only the low 16 bits, so 65536 becomes 0 and -1 becomes
                        // 65535. A value too large for int makes int.Parse throw instead.
                        usServerPort = (ushort)int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(SIP_LOCAL_PORT))          //SIP送信ポート番号
                    {
                        string strWk = debug_str.Substring(SIP_LOCAL_PORT.Length + 1);
                        // Uses the same int-to-ushort cast as the SIP server port.
                        usLocalPort = (ushort)int.Parse(strWk);
                    }

                    else if (debug_str.StartsWith(RTP_SERVER_PORT))         //RTPサーバーポート番号
                    {
                        string strWk = debug_str.Substring(RTP_SERVER_PORT.Length + 1);
                        // Uses the same int-to-ushort cast, so an out-of-range port wraps instead
                        // of being rejected.
                        usRtpServerPort = (ushort)int.Parse(strWk);
                    }

                    else if (debug_str.StartsWith(TEST_SERVER_PORT))        //テスト用サーバポート番号
                    {
                        string strWk = debug_str.Substring(TEST_SERVER_PORT.Length + 1);
                        // Uses the same int-to-ushort cast as the other ports.
                        usTestServerPort = (ushort)int.Parse(strWk);
                    }

                    else if (debug_str.StartsWith(INITTEL))                      //端末別の初期着信先
                    {
                        // inittel is tested after the initset keys. The two spellings differ at
                        // their fifth character, so neither key can take the other's line.
                        strInitTelnum = debug_str.Substring(INITTEL.Length + 1);
                    }

                    else if (debug_str.StartsWith(PINGPONG_ENABLE))         //Ping-Pong機能
                    {
                        string strWk = debug_str.Substring(PINGPONG_ENABLE.Length + 1);
                        // Stored as parsed, with no normalisation to 0 or 1.
                        nPpEnable = int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(CERTCHECK))               //証明書チェック
                    {
                        string strWk = debug_str.Substring(CERTCHECK.Length + 1);
                        // Stored as parsed, so values such as 2 reach getCertCheck unchanged.
                        nCertcheck = int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(TEST_RECORDTIMER))        //テスト用画像送受信タイマー
                    {
                        string strWk = debug_str.Substring(TEST_RECORDTIMER.Length + 1);
                        nTestRecordTimer = int.Parse(strWk);
                        // Zero or negative falls back to 10, so "test-recordtimer=0" gives 10
                        // while "test-recordtimer=5" keeps 5.
                        if (nTestRecordTimer <= 0)
                        {
                            nTestRecordTimer = 10;
                        }
                    }
                    else if (debug_str.StartsWith(TEST_PLAYTIMER))          //テスト用画像送受信タイマー
                    {
                        string strWk = debug_str.Substring(TEST_PLAYTIMER.Length + 1);
                        nTestPlayTimer = int.Parse(strWk);
                        if (nTestPlayTimer <= 0)
                        {
                            // Same rule as the record timer, with a fallback of 12.
                            nTestPlayTimer = 12;
                        }
                    }
                    else if (debug_str.StartsWith(REG_TIMER))              //REG継続タイマー
                    {
                        string strWk = debug_str.Substring(REG_TIMER.Length + 1);
                        nRegTimer = int.Parse(strWk);
                        if (nRegTimer <= 0)
                        {
                            // Zero or negative falls back to 30; positive values are kept as
                            // given.
                            nRegTimer = 30;
                        }
                    }

                    else if (debug_str.StartsWith(L1ATIMER))                 //L1Aタイマー
                    {
                        string strWk = debug_str.Substring(L1ATIMER.Length + 1);
                        // Stored as parsed, with no range check.
                        nL1aTimer = int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(L2ATIMER))                 //L2Aタイマー
                    {
                        string strWk = debug_str.Substring(L2ATIMER.Length + 1);
                        nL2aTimer = int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(TIMER_P))                  //timerP
                    {
                        string strWk = debug_str.Substring(TIMER_P.Length + 1);
                        // The branches from timerP through timer-WPBAuth write the public timer
                        // fields directly with no range checks, so zero or negative values reach
                        // the getters unchanged.
                        nTimerP = int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(TIMER_Q))                  //timerQ
                    {
                        string strWk = debug_str.Substring(TIMER_Q.Length + 1);
                        nTimerQ = int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(TIMER_N))                  //timerN
                    {
                        string strWk = debug_str.Substring(TIMER_N.Length + 1);
                        nTimerN = int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(TIMER_X21))                //timerX21
                    {
                        string strWk = debug_str.Substring(TIMER_X21.Length + 1);
                        nTimerX21 = int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(TIMER_X22))                //timerX22
                    {
                        string strWk = debug_str.Substring(TIMER_X22.Length + 1);
                        nTimerX22 = int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(TIMER_R))                  //timerR
                    {
                        string strWk = debug_str.Substring(TIMER_R.Length + 1);
                        nTimerR = int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(TIMER_S))                  //timerS
                    {
                        string strWk = debug_str.Substring(TIMER_S.Length + 1);
                        nTimerS = int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(TIMER_U))                  //timerU
                    {
                        string strWk = debug_str.Substring(TIMER_U.Length + 1);
                        nTimerU = int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(TIMER_V))                  //timerV
                    {
                        string strWk = debug_str.Substring(TIMER_V.Length + 1);
                        nTimerV = int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(TIMER_WBASE))              //timerWbase
                    {
                        string strWk = debug_str.Substring(TIMER_WBASE.Length + 1);
                        nTimerWbase = int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(TIMER_WMAX))              //timerWmax
                    {
                        string strWk = debug_str.Substring(TIMER_WMAX.Length + 1);
                        nTimerWmax = int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(TIMER_KEY_PRESS))          //timerKeyPress
                    {
                        string strWk = debug_str.Substring(TIMER_KEY_PRESS.Length + 1);
                        nTimerKeyPress = int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(TIMER_WPBName))            //timerWPBName
                    {
                        string strWk = debug_str.Substring(TIMER_WPBName.Length + 1);
                        nTimerWPBName = int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(TIMER_WPBImage))           //timerWPBImage
                    {
                        string strWk = debug_str.Substring(TIMER_WPBImage.Length + 1);
                        nTimerWPBImage = int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(TIMER_WPBAuth))            //timerWPBAuth
                    {
                        string strWk = debug_str.Substring(TIMER_WPBAuth.Length + 1);
                        // Matched on the hyphenated "timer-WPBAuth". A line written "timerWPBAuth"
                        // matches no key and is ignored.
                        nTimerWPBAuth = int.Parse(strWk);
                    }

                    else if (debug_str.StartsWith(STOP_WPBIMAGE))            //ABKが起動中時のWPBImage取得継続/中断設定
                    {
                        string strWk = debug_str.Substring(STOP_WPBIMAGE.Length + 1);
                        nStopWPBImage = int.Parse(strWk);
                        // Only 0 and 1 are kept; any other value becomes -1.
                        if (nStopWPBImage != 0 && nStopWPBImage != 1)
                        {
                            nStopWPBImage = -1;
                        }
                    }
                    else if (debug_str.StartsWith(GET_WPBIMAGE))            //無通話状態解消時の初回WPBImage取得
                    {
                        string strWk = debug_str.Substring(GET_WPBIMAGE.Length + 1);
                        nGetWPBImage = int.Parse(strWk);
                        // Same rule as stopWPBImage: values other than 0 and 1 become -1.
                        if (nGetWPBImage != 0 && nGetWPBImage != 1)
                        {
                            nGetWPBImage = -1;
                        }
                    }
                    else if (debug_str.StartsWith(LOG_DIR))                  //ログ保存ディレクトリ
                    {
                        strLogDir = debug_str.Substring(LOG_DIR.Length + 1);
                    }
                    else if (debug_str.StartsWith(LOG_LEVEL))               //ログレベル
                    {
                        string strWk = debug_str.Substring(LOG_LEVEL.Length + 1);
                        nLogLevel = int.Parse(strWk);
                        // Clamped into 0..5: values above are lowered to 5 and negatives raised to
                        // 0, so a log-level line never leaves -1.
                        if (nLogLevel > 5)
                        {
                            nLogLevel = 5;
                        }
                        else if (nLogLevel < 0)
                        {
                            nLogLevel = 0;
                        }
                    }
                    else if (debug_str.StartsWith(LOG_OUTPUT))              //ログレベルの出力先
                    {
                        string strWk = debug_str.Substring(LOG_OUTPUT.Length + 1);
                        nLogOutput = int.Parse(strWk);
                        // Clamped into 0..3 in the same way.
                        if (nLogOutput > 3)
                        {
                            nLogOutput = 3;
                        }
                        else if (nLogOutput < 0)
                        {
                            nLogOutput = 0;
                        }
                    }
                    else if (debug_str.StartsWith(CCLOG_ENABLE))            //ccXMLログ記録有無
                    {
                        string strWk = debug_str.Substring(CCLOG_ENABLE.Length + 1);
                        nCCLogEnble = int.Parse(strWk);
                        // Any nonzero value, for example 5 or -1, is stored as 1.
                        if (nCCLogEnble != 0)
                        {
                            nCCLogEnble = 1;
                        }
                    }
                    else if (debug_str.StartsWith(TOSLOG_ENABLE))            //Tosログを記録有無
                    {
                        string strWk = debug_str.Substring(TOSLOG_ENABLE.Length + 1);
                        // Normalised like cclog-enable: 0 stays 0 and any other value becomes 1.
                        nTosLogEnble = int.Parse(strWk);
                        if (nTosLogEnble != 0)
                        {
                            nTosLogEnble = 1;
                        }
                    }
                    else if (debug_str.StartsWith(CCLOG_LEVEL))             //ログ出力レベルencode
                    {
                        // cclog-level is tested after cclog-enable and toslog-enable. The keys
                        // share "cclog-" but differ after it, so this order does not change which
                        // branch a line takes.
                        string strWk = debug_str.Substring(CCLOG_LEVEL.Length + 1);
                        nCCLogLevel = int.Parse(strWk);
                        // Clamped into 0..2.
                        if (nCCLogLevel > 2)
                        {
                            nCCLogLevel = 2;
                        }
                        else if (nCCLogLevel < 0)
                        {
                            nCCLogLevel = 0;
                        }
                    }
                    else if (debug_str.StartsWith(TIMER_OPTIONS))
                    {
                        string strWk = debug_str.Substring(TIMER_OPTIONS.Length + 1);
                        // The options-timer value is stored in nOptionsTimer, the field behind
                        // getOptionsTimer. The check below only re-applies the rtp-transport rule.
                        nOptionsTimer = int.Parse(strWk);
                        if (nRtpTrans > 1 || nRtpTrans < 0)
                        {
                            nRtpTrans = -1;
                        }
                    }
                    else if (debug_str.StartsWith(OPTIONAL_RTP_ENABLE))
                    {
                        string strWk = debug_str.Substring(OPTIONAL_RTP_ENABLE.Length + 1);
                        nRtpOptionEnable = int.Parse(strWk);
                        // Any nonzero value becomes 1, matching the rule for rtp-enable.
                        if (nRtpOptionEnable != 0)
                        {
                            nRtpOptionEnable = 1;
                        }
                    }
                    else if (debug_str.StartsWith(OPTIONAL_SERVER_ADDR))
                    {
                        strOptionalServerAddress = debug_str.Substring(OPTIONAL_SERVER_ADDR.Length + 1);
                    }
                    else if (debug_str.StartsWith(OPTIONAL_RTP_SERVER_ADDR))
                    {
                        strOptionalRtpServerAddress = debug_str.Substring(OPTIONAL_RTP_SERVER_ADDR.Length + 1);
                    }
                    else if (debug_str.StartsWith(OPTIONAL_SERVER_PORT))         //SIPサーバーポート番号
                    {
                        string strWk = debug_str.Substring(OPTIONAL_SERVER_PORT.Length + 1);
                        // Uses the same int-to-ushort cast as the main ports.
                        usOptionalServerPort = (ushort)int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(OPTIONAL_RTP_SERVER_PORT))         //RTPサーバーポート番号
                    {
                        string strWk = debug_str.Substring(OPTIONAL_RTP_SERVER_PORT.Length + 1);
                        // Uses the same int-to-ushort cast, so values outside 0..65535 wrap.
                        usOptionalRtpServerPort = (ushort)int.Parse(strWk);
                    }
                    else if (debug_str.StartsWith(OPTIONAL_SIP_TRANS))               //SIP転送方式【デバッグ】
                    {
                        string strWk = debug_str.Substring(OPTIONAL_SIP_TRANS.Length + 1);
                        nOptionalSipTrans = int.Parse(strWk);
                        // Same 0..2 rule as sip-trans.
                        if (nOptionalSipTrans > 2 || nOptionalSipTrans < 0)
                        {
                            nOptionalSipTrans = -1;
                        }
                    }
                    else if (debug_str.StartsWith(OPTIONAL_RTP_TRANS))               //RTP転送方式【デバッグ】
                    {
                        string strWk = debug_str.Substring(OPTIONAL_RTP_TRANS.Length + 1);
                        nOptionalRtpTrans = int.Parse(strWk);
                        // Same 0..1 rule as rtp-transport.
                        if (nOptionalRtpTrans > 1 || nOptionalRtpTrans < 0)
                        {
                            nOptionalRtpTrans = -1;
                        }
                    }
                    else if (debug_str.StartsWith(TIMER_DELAY_DTMF))         //DTMF送信間隔
                    {
                        string strWk = debug_str.Substring(TIMER_DELAY_DTMF.Length + 1);
                        // Stored as parsed. Both TimerDelayDTMF and the public field expose the
                        // value.
                        nTimerDelayDTMF = int.Parse(strWk);
                     }
                    else if (debug_str.StartsWith(LOG_AVAILABLE_PERIOD))         //ShareModeLog保持時間
                    {
                        string strWk = debug_str.Substring(LOG_AVAILABLE_PERIOD.Length + 1);
                        //不正値チェック
                        Int32.TryParse(strWk, out nLogAvailablePeriod);
                        // TryParse never throws here. When the text is not a number it sets the
                        // field to 0, which is below MIN_LOG_AVAILABLE_PERIOD and therefore
                        // becomes -1. For example, "48" is kept, "49" and "0" become -1, and "abc"
                        // becomes 0 and then -1.
                        if (nLogAvailablePeriod < MIN_LOG_AVAILABLE_PERIOD ||
                            nLogAvailablePeriod > MAX_LOG_AVAILABLE_PERIOD)
                        {
                            nLogAvailablePeriod = -1;
                        }
                    }
                    else if (debug_str.StartsWith(ONSITE_SERVER_ADDR))
                    {
                        // The address text is kept exactly as given after the separator.
                        strOnsiteServerAddress = debug_str.Substring(ONSITE_SERVER_ADDR.Length + 1);
                    }
                    else if (debug_str.StartsWith(KASUKON_SERVER_ADDR))
                    {
                        strKasukonServerAddress = debug_str.Substring(KASUKON_SERVER_ADDR.Length + 1);
                    }
                }

                // Closes the file after the last line has been processed, then reports success.
                reader.Close();

                // A result of true means the file existed and was read to the end. It does not
                // mean any key was recognised or any value accepted.
                return true;
            }
            else
            {
                // A result of false means only that the file was absent. Settings already held,
                // from an earlier call or written by other code, are left as they were.
                return false;
            }
        }
    }
}
