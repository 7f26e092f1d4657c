/*
 * Defines the base types of every request class and of every response class except
 * CheckVersionResponse. CommonRequestParam fills the device, OS and app-version fields at
 * construction and writes them as the leading part of a form-urlencoded body, which each derived
 * request extends with "&key=value" pairs. CommonResponseResult owns one XMLParser per instance.
 * Its Parse loads the reply and reads the shared resultInfo header, and on a non-success code it
 * may show an error dialog on the main form's thread. Derived responses set onsiteIFNumber first,
 * call this Parse, and then query the already-loaded document for their own fields.
 */
namespace pritaFen
{
    using System.Windows.Forms;

    /// <summary>
    /// Gokan_Douwaクラス
    /// </summary>
    public partial class OnsiteKasukonMessageParser
    {

        /// <summary>
        /// 共通リクエストパラメータ
        /// </summary>
        public class CommonRequestParam
        {
            /// <summary>
            /// 【ユーザ ID】
            /// </summary>
            public string distingId { get; set; }

            /// <summary>
            /// Class CommonRequestParam の新しいインスタンスが初化される
            /// </summary>
            public CommonRequestParam()
            {
                // 【ユーザ ID】
                this.distingId = "";

                // 【バージョン名（共通）】
                this.ifVer = "4.0";
                // Provisional only: getApVer overwrites apVer below with a value derived from
                // MainForm.strVersionNo.
                this.apVer = "4.0.4";

                // 【端末機種名】
                this.buildModel = OSInformation.GetDeviceType();

                // OS名
                this.buildOS = OSInformation.GetOSName();

                // OSバージョン、又はエディション
                this.buildVer = OSInformation.GetOSEdition();

                // 【アプリバージョン名】
                // アプリバージョン名を更新する処理
                this.apVer = this.getApVer(MainForm.strVersionNo);

                    Log.Trace("apVer = " + this.apVer);

                // Only Windows8 and Windows8.1 have their edition rewritten: "unknown" becomes
                // "Home" and "Professional" becomes "pro". Any other OS name or edition is sent
                // exactly as OSInformation returned it.
                if (this.buildOS == "Windows8")
                {
                    if (this.buildVer == "unknown")
                    {
                        this.buildVer = "Home";
                    }
                    else if (this.buildVer == "Professional")
                    {
                        this.buildVer = "pro";
                    }
                }
                else if (this.buildOS == "Windows8.1")
                {
                    if (this.buildVer == "unknown")
                    {
                        this.buildVer = "Home";
                    }
                    else if (this.buildVer == "Professional")
                    {
                        this.buildVer = "pro";
                    }
                }
            }

            /// <summary>
            /// 【バージョン名（共通）】
            /// </summary>
            public string ifVer { get; set; }

            /// <summary>
            /// 【アプリバージョン名】
            /// </summary>
            public string apVer { get; set; }

            /// <summary>
            /// 【端末種名】
            /// </summary>
            public string buildModel { get; set; }

            /// <summary>
            /// 【OS名】
            /// </summary>
            public string buildOS { get; set; }

            /// <summary>
            /// 【OSver】
            /// </summary>
            public string buildVer { get; set; }

            /// <summary>
            /// ToUrlEncodedStringメソッド
            /// </summary>
            /// <remarks>本文のurlencodeしたほうがいいパラメータをurlencodeして返します。</remarks>
            /// <returns>urlencoded content</returns>
            public virtual string ToUrlEncodedString()
            {
                // distingIdが空の場合は値を付けない
                string strResponse =
                    "distingId" + (string.IsNullOrEmpty(this.distingId) ? "" : "=" + System.Uri.EscapeDataString(this.distingId)) +
                    "&ifVer=" + System.Uri.EscapeDataString(this.ifVer) +
                    "&apVer=" + System.Uri.EscapeDataString(this.apVer) +
                    "&buildModel=" + System.Uri.EscapeDataString(this.buildModel) +
                    "&buildOS=" + System.Uri.EscapeDataString(this.buildOS) +
                    "&buildVer=" + System.Uri.EscapeDataString(this.buildVer);
                // distingId is the only common key that may be sent bare: null or empty gives
                // "distingId&ifVer=...". The other five values must be non-null for
                // EscapeDataString. Derived requests append "&..." to this string, so it must stay
                // first and end without a trailing '&'.
                return strResponse;
            }

            /// <summary>
            /// アプリバージョン名を更新する
            /// </summary>
            /// <param name="apVer">バージョン名（更新対象）</param>
            /// <returns></returns>
            /// <remarks>.が現れる文字列から３つめをまでを取得する</remarks>
            private string getApVer( string apVer)
            {
                string strVersion = "";
                string[] version = apVer.Split('.');

                if (version.Length == 4)
                {
                    int index = apVer.LastIndexOf('.');
                    strVersion = apVer.Substring(0, index);
                }
                else
                {
                    strVersion = apVer;
                }

                return strVersion;
            }
        }

        /// <summary>
        /// 共通レスポンス共通要素
        /// </summary>
        public class CommonResponseResult
        {
            /// <summary>共通で発生したHTTP通信のエラーコード</summary>
            public int nHTTTErrorCode { get; set; }
            /// <summary>オンサイト管話音側から返却された結果コード</summary>
            public string resCd { get; set; }
            /// <summary>オンサイト管話音側から返却されたメッセージ</summary>
            /// <remarks>エラーメッセージ</remarks>
            public string resMsg { get; set; }
            /// <summary>オンサイト管話音側から返却されたエラーコード</summary>
            public string errCd { get; set; }

            /// <summary>
            /// Created once in the constructor and reloaded by each Parse. Derived Parse methods
            /// query it only after base.Parse has loaded the reply, so that call must come first.
            /// </summary>
            protected XMLParser xmlParser;
            /// <summary>
            /// Stays at the enum default IFAll (0) unless a derived Parse assigns it before calling
            /// base.Parse. It is passed with the code to OnsiteKasukonErrorMessage.Message.
            /// </summary>
            protected OnsiteIFNumber onsiteIFNumber;

            /// <summary>Parseメソッド</summary>
            /// <remarks>XML解析を行います。</remarks>
            /// <param name="strResponseBody">XMLの一文字列</param>
            /// <returns>解析結果(0:成功,-1:失敗)</returns>
            public virtual int Parse(string strResponseBody)
            {

                string strResultCode = null;
                string strResultMessage = null;
                string strErrorCode = null;

                try
                {
                    // Malformed XML, or a missing resCd or resMsg, throws here; errCd is optional
                    // and stays null when absent.
                    xmlParser.loadXml(strResponseBody);
                    // 結果コード
                    xmlParser.getElementValueFromXPath(RESPONSE_RESULT_RESULT_CODE, out strResultCode, true);
                    // エラーメッセージ
                    xmlParser.getElementValueFromXPath(RESPONSE_RESULT_RESULT_MESSAGE, out strResultMessage, true);
                    // エラーコード
                    xmlParser.getElementValueFromXPath(RESPONSE_RESULT_ERROR_CODE, out strErrorCode, false);
                }
                catch (System.Exception e)
                {
                    Log.AplExLog(System.Reflection.MethodBase.GetCurrentMethod().Name, e);
                    // On failure resCd, resMsg and errCd keep their previous values, because they
                    // are assigned only after the try succeeds.
                    return (int)OnsiteKasukonMessageParser.PARSE_RESULT_FAILED;
                }

                this.resCd = strResultCode;
                this.resMsg = strResultMessage;
                this.errCd = strErrorCode;

                // N0000 and W0000 both count as success. Any other code takes the error path, but
                // Parse still returns success, so callers must inspect resCd.
                if (strResultCode != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS
                    && strResultCode != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    MethodInvoker invoker = null;
                    // A non-empty errCd takes precedence; otherwise resCd is the lookup key.
                    // Example: resCd "X" with errCd "" looks up "X".
                    string strErrorMessage = OnsiteKasukonErrorMessage.Message(string.IsNullOrEmpty(strErrorCode) ? strResultCode : strErrorCode, this.onsiteIFNumber);
                    // A dialog appears only when Parse runs off the main form's thread and a
                    // non-empty message exists; on that thread itself nothing is shown.
                    // Control.Invoke is synchronous, so the calling thread waits until the modal
                    // dialog is closed.
                    if (fa.Program.GetMainForm().InvokeRequired && strErrorMessage != "")
                    {
                        MainForm mainF = fa.Program.GetMainForm();
                        if (invoker == null) {
                            invoker = delegate {
                                CommonDialog errDialog = new CommonDialog(LogArchive.Localizer.getString("STR_C_ERR"), strErrorMessage, "");
                                errDialog.Owner = fa.Program.GetMainForm();
                                errDialog.ShowDialog();
                            };
                        }
                        mainF.Invoke(invoker);
                    }
                }

                // Reached after an error dialog as well, so the return value only says whether the
                // header could be read.
                return (int)OnsiteKasukonMessageParser.PARSE_RESULT_SUCCESS;
            }

            public CommonResponseResult()
            {
                this.xmlParser = new XMLParser();
            }
        }
    } // end of OnsiteKasukonMessageParser class
} // namespace end
