/*
 * Encodes six cancellation answers after the common fields and parses the reply's common header
 * under IF3_21. Unlike most requests here, every answer is optional. The response has no body
 * fields, so the caller judges the outcome from resCd.
 */
namespace pritaFen
{
    /// <summary>
    /// Gokan_IF3_21クラス
    /// </summary>
    public partial class OnsiteKasukonMessageParser
    {
        /// <summary>
        /// 契約解除リクエスト
        /// </summary>
        public class CancelContractRequest : CommonRequestParam
        {

            /// <summary>
            /// 【設問回答1】
            /// </summary>
            public string canResAns1 { get; set; }

            /// <summary>
            /// 【設問回答2】
            /// </summary>
            public string canResAns2 { get; set; }

            /// <summary>
            /// 【設問回答3】
            /// </summary>
            public string canResAns3 { get; set; }

            /// <summary>
            /// 【設問回答4】
            /// </summary>
            public string canResAns4 { get; set; }

            /// <summary>
            /// 【設問回答5】
            /// </summary>
            public string canResAns5 { get; set; }

            /// <summary>
            /// 【設問回答6】
            /// </summary>
            public string canResAns6 { get; set; }

            /// <summary>ToUrlEncodedStringメソッド</summary>
            /// <remarks>本文のurlencodeしたほうがいいパラメータをurlencodeして返す</remarks>
            public override string ToUrlEncodedString()
            {
                // Each answer key is always emitted, but "=value" is added only when the answer is
                // non-empty, so nulls never reach EscapeDataString. Example: canResAns1 = "a b"
                // with the rest null gives
                // "...&canResAns1=a%20b&canResAns2&canResAns3&canResAns4&canResAns5&canResAns6".
                string strResponse =
                    base.ToUrlEncodedString() +
                    "&canResAns1" +( string.IsNullOrEmpty(canResAns1)? "" : "="+System.Uri.EscapeDataString(canResAns1)) +
                    "&canResAns2" +( string.IsNullOrEmpty(canResAns2)? "" : "="+System.Uri.EscapeDataString(canResAns2)) +
                    "&canResAns3" +( string.IsNullOrEmpty(canResAns3)? "" : "="+System.Uri.EscapeDataString(canResAns3)) +
                    "&canResAns4" +( string.IsNullOrEmpty(canResAns4)? "" : "="+System.Uri.EscapeDataString(canResAns4)) +
                    "&canResAns5" +( string.IsNullOrEmpty(canResAns5)? "" : "="+System.Uri.EscapeDataString(canResAns5)) +
                    "&canResAns6" +( string.IsNullOrEmpty(canResAns6)? "" : "="+System.Uri.EscapeDataString(canResAns6));

                return strResponse;
            }
        }

        /// <summary>
        /// 契約解除レスポンス
        /// </summary>
        public class CancelContractResponse : CommonResponseResult
        {
            /// <summary>Parseメソッド</summary>
            /// <remarks>XML解析を行う</remarks>
            /// <param name="strResponseBody">XMLの文字列</param>
            /// <returns>解析結果(0:成功,-1:失敗)</returns>
            public override int Parse(string strResponseBody)
            {
                // Must be assigned before base.Parse, which uses it together with errCd or resCd
                // to build the error dialog text.
                this.onsiteIFNumber = OnsiteIFNumber.IF3_21;

                // 共通ヘッダのXML解析をする
                return base.Parse(strResponseBody);
            }
        }
    }
}
