using System;
using System.Xml;

namespace WebPhonebookModule
{
    /// <summary>
    /// Web電話帳サーバの応答 (text/xml, ルート要素 wpbResponse) を読む。
    /// どの応答も result 要素を持ち、0 が成功、それ以外はサーバのエラー番号。
    /// </summary>
    public class WebPhonebookParser
    {
        public class AuthenticationStatusResponse { }

        /// <summary>
        /// 番号が電話帳に無いときは name が null。
        /// </summary>
        public class SearchInfoResponse
        {
            public string name;
        }

        /// <summary>
        /// result の値を返す。result 要素の無い応答は例外になる。
        /// </summary>
        public static int ParseResult(string xml, out XmlElement root)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            root = doc.DocumentElement;
            return int.Parse(root["result"].InnerText);
        }

        public static SearchInfoResponse ParseSearchInfo(XmlElement root)
        {
            return new SearchInfoResponse { name = root["name"]?.InnerText };
        }

        /// <summary>
        /// image 要素 (Base64) の画像。写真が無いときは null。
        /// </summary>
        public static byte[] ParseSearchImage(XmlElement root)
        {
            return root["image"] == null ? null : Convert.FromBase64String(root["image"].InnerText);
        }

        /// <summary>
        /// サーバが受け取った履歴 (json 要素)。id だけが入っている。
        /// </summary>
        public static RecentRequestItems ParseUploadRecent(XmlElement root)
        {
            return RecentRequestItems.FromJson(root["json"].InnerText);
        }
    }
}
