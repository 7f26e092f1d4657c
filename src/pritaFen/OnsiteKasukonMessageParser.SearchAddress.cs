/*
 * Looks up addresses for a postal code. The request appends postNm to the common fields. Under
 * IF1_5, the response reads the result count, then pairs each adCd with the address at the same
 * position to form AddressInfo items.
 */
namespace pritaFen
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    /// <summary>
    /// Gokan_IF1クラス
    /// </summary>
    public partial class OnsiteKasukonMessageParser
    {
        /// <summary>
        /// 郵便番号検索リクエスト
        /// </summary>
        public class SearchAddressRequest : CommonRequestParam
        {
            /// <summary>
            /// 【郵便番号】
            /// </summary>
            public string postNm { get; set; }

            /// <summary>ToUrlEncodedStringメソッド</summary>
            /// <remarks>本文のurlencodeしたほうがいいパラメータをurlencodeして返す</remarks>
            public override string ToUrlEncodedString()
            {
                // postNm must be non-null for EscapeDataString; digits and hyphens are unreserved
                // characters and pass through unchanged.
                string strResponse =
                    base.ToUrlEncodedString() +
                    "&postNm=" + System.Uri.EscapeDataString(this.postNm);

                return strResponse;
            }
        }

        /// <summary>
        /// 郵便番号検索レスポンス
        /// </summary>
        public class SearchAddressResponse : CommonResponseResult
        {
            /// <summary>【通知件数】</summary>
            public string adCnt { get; set; }
            /// <summary>郵便番号検索結果情報</summary>
            public List<AddressInfo> addressInfos { get; set; }

            /// <summary>Parseメソッド</summary>
            /// <remarks>XML解析を行う</remarks>
            /// <param name="strResponseBody">XMLの文字列</param>
            /// <returns>解析結果(0:成功,-1:失敗)</returns>
            public override int Parse(string strResponseBody)
            {
                // Set before base.Parse, which uses it for the error message lookup.
                this.onsiteIFNumber = OnsiteIFNumber.IF1_5;

                // 共通ヘッダのXML解析をする
                if (base.Parse(strResponseBody) == (int)PARSE_RESULT_FAILED)
                {
                    return (int)PARSE_RESULT_FAILED;
                }

                // An error resCd returns success before addressInfos is replaced.
                if (this.resCd != RESPONSE_CODE_SUCCESS
                    && this.resCd != RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    // 共通ヘッダのresCdが正常値以外は処理を抜ける
                    return (int)PARSE_RESULT_SUCCESS;
                }

                string strAdCnt;
                List<string> strAdCdList = new List<string>();
                List<string> strAddressList = new List<string>();

                // Created before the reads, so a zero count or a failed body parse leaves an empty
                // list rather than the previous one.
                this.addressInfos = new List<AddressInfo>();

                // レスポンスボディのXML解析をする
                try
                {
                    // 通知件数を取得する
                    xmlParser.getElementValueFromXPath(REPONSE_XPATH_AD_CNT, out strAdCnt, true);
                    // 通知件数が０件の場合以降の処理を行わしない
                    if (Convert.ToInt32(strAdCnt) == 0)
                    {
                        // A count of zero returns from inside the try before adCnt is assigned, so
                        // adCnt keeps its previous value (null on a new instance) while
                        // addressInfos is empty. A non-numeric adCnt throws FormatException and is
                        // reported as PARSE_RESULT_FAILED.
                        return (int)PARSE_RESULT_SUCCESS;
                    }
                    // 都道府県CDを取得する
                    xmlParser.getElementValueListFromXPath(REPONSE_XPATH_AD_INFO_AD_CD, strAdCdList, true);
                    // 都道府県名を取得する
                    xmlParser.getElementValueListFromXPath(REPONSE_XPATH_AD_INFO_ADDRESS, strAddressList, true);
                }
                catch (Exception e)
                {
                    Log.AplExLog(MethodBase.GetCurrentMethod().Name, e);
                    return (int)PARSE_RESULT_FAILED;
                }

                // XML解析結果を各プロパティにセットする
                this.adCnt = strAdCnt;
                AddressInfo response = null;
                // adCnt bounds the loop. Example: adCnt "2" turns the first two adCd and address
                // values into two items. Both lists were read as required.
                for (int i = 0; i < Convert.ToInt32(strAdCnt); i++)
                {
                    response = new AddressInfo();
                    response.adCd = strAdCdList[i];
                    response.address = strAddressList[i];
                    this.addressInfos.Add(response);
                }

                return (int)PARSE_RESULT_SUCCESS;
            }

            /// <summary>
            /// (SearchAddressResponse内クラス)郵便番号検索結果情報
            /// </summary>
            public class AddressInfo
            {
                /// <summary>【都道府県CD】</summary>
                public string adCd { get; set; }
                /// <summary>【都道府県名】</summary>
                public string address { get; set; }
            }
        }
    } // end of OnsiteKasukonMessageParser class
} // namespace end
