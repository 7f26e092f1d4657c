/*
 * Requests billing data for one line and month, then turns the reply into summary values plus a
 * list of detail items. The request appends bundleID and inDemdYM to the common fields. The
 * response parses the common header under IF3_28 and, on a success code, reads five required
 * summary values under demdInfo. When demdCnt is above zero, it collects showOrder, demdName,
 * taxName and demdSum from every demditmInfo node into four parallel lists. These are then
 * combined by index into BillingDetailsInfo items.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace pritaFen
{
    /// <summary>
    /// Gokan_IF3_28クラス
    /// </summary>
    public partial class OnsiteKasukonMessageParser
    {
        /// <summary>
        /// 請求情報取得リクエスト（ボンド用）リクエスト
        /// </summary>
        public class DisplayBillingInfoRequest : CommonRequestParam
        {
            /// <summary>
            /// 【回線ID】
            /// </summary>
            public string bundleID { get; set; }
            /// <summary>
            /// 【請求年月】
            /// </summary>
            public string inDemdYM { get; set; }

            /// <summary>ToUrlEncodedStringメソッド</summary>
            /// <remarks>本文のurlencodeしたほうがいいパラメータをurlencodeして返す</remarks>
            public override string ToUrlEncodedString()
            {
                // bundleID and inDemdYM must be non-null, because EscapeDataString throws
                // ArgumentNullException on null; an empty value is sent as "&bundleID=" with
                // nothing after it.
                string strResponse =
                    base.ToUrlEncodedString() +
                    "&bundleID=" + System.Uri.EscapeDataString(bundleID) + 
                    "&inDemdYM=" + System.Uri.EscapeDataString(inDemdYM);

                return strResponse;
            }
        }

        /// <summary>
        /// 請求情報取得リクエスト（ボンド用）レスポンス
        /// </summary>
        public class DisplayBillingInfoResponse : CommonResponseResult
        {
            /// <summary>【請求年月】</summary>
            public string demdYM { get; set; }
            /// <summary>【請求No】</summary>
            public string demdNo { get; set; }
            /// <summary>【回線収容ID】</summary>
            /// <remarks>勘定系で保持している内部的な回線情報</remarks>
            public string chargReferID { get; set; }
            /// <summary>【合計金額】</summary>
            public string demdTotal { get; set; }
            /// <summary>【請求明細数】</summary>
            public string demdCnt { get; set; }
            /// <summary>【請求明細情報】</summary>
            public List<BillingDetailsInfo> billingDetailsInfos { get; set; }

            /// <summary>Parseメソッド</summary>
            /// <remarks>XML解析を行います。</remarks>
            /// <param name="strResponseBody">XMLの一文字列</param>
            /// <returns>解析結果(0:成功,-1:失敗)</returns>
            public override int Parse(string strResponseBody)
            {
                // Set first because base.Parse needs it to build the error message.
                this.onsiteIFNumber = OnsiteIFNumber.IF3_28;

                // 共通ヘッダのXML解析をする
                if (base.Parse(strResponseBody) == (int)PARSE_RESULT_FAILED)
                {
                    return (int)PARSE_RESULT_FAILED;
                }

                // A non-success resCd returns success without touching any billing property,
                // including billingDetailsInfos.
                if (resCd != RESPONSE_CODE_SUCCESS
                    && resCd != RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    // 共通ヘッダのresCdが正常値以外は処理を抜ける
                    return (int)PARSE_RESULT_SUCCESS;
                }

                string strDemdYM;           // 請求年月
                string strDemdNo;           // 請求No
                string strChargReferID;     // 回線収容ID
                string strDemdTotal;        // 合計金額
                string strDemdCnt;          // 請求明細数


                // Filled in document order. Entry i of each list becomes part of the i-th detail
                // item.
                List<string> showOrderList = new List<string>();        // 表示順リスト
                List<string> demdNameList = new List<string>();         // 項目名リスト
                List<string> taxNameList = new List<string>();          // 消費税区分名リスト
                List<string> demdSumList = new List<string>();          // 金額リスト

                // Created before the try, so a body that fails to parse still leaves an empty list
                // rather than the previous one.
                this.billingDetailsInfos = new List<BillingDetailsInfo>();

                // レスポンスボディのXML解析をする
                try
                {
                    // 請求年月を取得する
                    xmlParser.getElementValueFromXPath(REPONSE_XPATH_DEMD_INFO_DEMDYM, out strDemdYM, true);
                    // 請求Noを取得する
                    xmlParser.getElementValueFromXPath(REPONSE_XPATH_DEMD_INFO_DEMDNO, out strDemdNo, true);
                    // 回線収容IDを取得する
                    xmlParser.getElementValueFromXPath(REPONSE_XPATH_DEMD_INFO_CHARGREFERENCEID, out strChargReferID, true);
                    // 合計金額を取得する
                    xmlParser.getElementValueFromXPath(REPONSE_XPATH_DEMD_INFO_DEMDTOTAL, out strDemdTotal, true);
                    // 明細数を取得する
                    xmlParser.getElementValueFromXPath(REPONSE_XPATH_DEMD_INFO_DEMDCNT, out strDemdCnt, true);
                    // 請求明細数が１以上のときのみ以下の処理を行う
                    if (Convert.ToInt32(strDemdCnt) > 0)
                    {
                        // 表示順を取得する
                        xmlParser.getElementValueListFromXPath(REPONSE_XPATH_DEMD_INFO_ILMITMINFO_SHOWORDER, showOrderList, false);
                        // 項目名を取得する
                        xmlParser.getElementValueListFromXPath(REPONSE_XPATH_DEMD_INFO_ILMITMINFO_DEMDNAME, demdNameList, false);
                        // 消費税区分名を取得する
                        xmlParser.getElementValueListFromXPath(REPONSE_XPATH_DEMD_INFO_ILMITMINFO_TAXNAME, taxNameList, false);
                        // 金額を取得する
                        xmlParser.getElementValueListFromXPath(REPONSE_XPATH_DEMD_INFO_ILMITMINFO_DEMDSUM, demdSumList, true);
                    }

                    // The summary properties are assigned inside the try, before the item loop. If
                    // building the items throws, these values are already replaced even though
                    // PARSE_RESULT_FAILED is returned.
                    this.demdYM = strDemdYM;
                    this.demdNo = strDemdNo;
                    this.chargReferID = strChargReferID;
                    this.demdTotal = strDemdTotal;
                    this.demdCnt = strDemdCnt;

                    // demdCnt, not the list lengths, bounds the loop. Example: with demdCnt "3"
                    // but only two demdName values, index 2 throws ArgumentOutOfRangeException and
                    // the catch returns PARSE_RESULT_FAILED. With demdCnt "0", the lists are never
                    // read and billingDetailsInfos stays empty. A non-numeric demdCnt throws
                    // FormatException earlier, with the same result.
                    BillingDetailsInfo billingDetailsInfo = null;
                    // 請求明細数ループ
                    for (int i = 0; i < Convert.ToInt32(strDemdCnt); i++)
                    {
                        billingDetailsInfo = new BillingDetailsInfo();
                        // An empty showOrder is replaced by int.MaxValue as text, "2147483647",
                        // the largest order value an item can carry. The entry itself must exist,
                        // or indexing throws.
                        billingDetailsInfo.showOrder = (string.IsNullOrEmpty(showOrderList[i]) ? int.MaxValue.ToString() : showOrderList[i]);
                        billingDetailsInfo.demdName = demdNameList[i];
                        billingDetailsInfo.taxName = taxNameList[i];
                        billingDetailsInfo.demdSum = demdSumList[i];

                        this.billingDetailsInfos.Add(billingDetailsInfo);
                    }
                }
                catch (Exception e)
                {
                    Log.AplExLog(MethodBase.GetCurrentMethod().Name, e);
                    return (int)PARSE_RESULT_FAILED;
                }

                return (int)PARSE_RESULT_SUCCESS;
            }

            /// <summary>
            /// (DisplayBillingInfoResponse内クラス)請求明細情報
            /// </summary>
            public class BillingDetailsInfo
            {
                /// <summary>【表示順】</summary>
                public string showOrder { get; set; }
                /// <summary>【項目名】</summary>
                public string demdName { get; set; }
                /// <summary>【消費税区分名】</summary>
                /// <remarks>１：課税対象, ２：非課税対象</remarks>
                public string taxName { get; set; }
                /// <summary>【金額】</summary>
                public string demdSum { get; set; }
            }
        }
    }
}
