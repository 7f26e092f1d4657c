/*
 * Character-class and format checks for form input, plus the lengths and prefixes that screens
 * compare against. The checks look only at characters and leave lengths to callers. The Linq-based
 * checks throw ArgumentNullException on null. On an empty string, the All-based checks and
 * IsZenkakuString return true, while IsValidMailCharacter returns false.
 */
using System.Linq;
using System.Text.RegularExpressions;

namespace pritaFen
{
    /// <summary>
    /// 入力チェック（文字種・桁数）
    /// </summary>
    public static class ValidateInput
    {
        /// <summary>パスコード桁数</summary>
        public const int PASSCODE_FIXED_LENGTH = 4;
        /// <summary>解約アンケート自由記入の最大文字数</summary>
        public const int CANCEL_CONTRACT_FREE_COMMENT_MAX_LENGTH = 200;
        /// <summary>パスワード桁数（最小）</summary>
        public const int PASSWORD_MIN_LENGTH = 8;
        /// <summary>パスワード桁数（最大）</summary>
        public const int PASSWORD_MAX_LENGTH = 16;
        /// <summary>050番号桁数</summary>
        public const int TEL_NUMBER_FIXED_LENGTH = 11;
        /// <summary>連絡先メールアドレスの最大文字数</summary>
        public const int CONTACT_MAIL_ADDRESS_MAX_LENGTH = 100;
        /// <summary>郵便番号桁数</summary>
        public const int POSTAL_CODE_FIXED_LENGTH = 7;
        /// <summary>番地の最大文字数</summary>
        public const int LOT_NUMBER_MAX_LENGTH = 50;
        /// <summary>建物名の最大文字数</summary>
        public const int BUILDING_MAX_LENGTH = 50;
        /// <summary>連絡先電話番号桁数（携帯：PREFIX_1～3）</summary>
        public const int CONTACT_TEL_NUMBER_FIXED_LENGTH_1 = 11;
        /// <summary>連絡先電話番号桁数（固定：PREFIX_4～12）</summary>
        public const int CONTACT_TEL_NUMBER_FIXED_LENGTH_2 = 10;
        /// <summary>050番号の先頭</summary>
        public const string TEL_NUMBER_PREFIX = "050";
        public const string CONTACT_TEL_NUMBER_PREFIX_1 = "090";
        public const string CONTACT_TEL_NUMBER_PREFIX_2 = "080";
        public const string CONTACT_TEL_NUMBER_PREFIX_3 = "070";
        /// <summary>
        /// The two-digit prefixes "07", "08" and "09" also begin the three mobile prefixes. The
        /// order a caller tests them in therefore decides whether 11 or 10 digits apply.
        /// </summary>
        public const string CONTACT_TEL_NUMBER_PREFIX_4 = "01";
        public const string CONTACT_TEL_NUMBER_PREFIX_5 = "02";
        public const string CONTACT_TEL_NUMBER_PREFIX_6 = "03";
        public const string CONTACT_TEL_NUMBER_PREFIX_7 = "04";
        public const string CONTACT_TEL_NUMBER_PREFIX_8 = "05";
        public const string CONTACT_TEL_NUMBER_PREFIX_9 = "06";
        public const string CONTACT_TEL_NUMBER_PREFIX_10 = "07";
        public const string CONTACT_TEL_NUMBER_PREFIX_11 = "08";
        public const string CONTACT_TEL_NUMBER_PREFIX_12 = "09";

        /// <summary>半角数字のみか</summary>
        public static bool IsHalfWidthNumber(string s)
        {
            // Only ASCII 0–9 pass; full-width digits fail, unlike with char.IsDigit.
            return s.All(c => c >= '0' && c <= '9');
        }

        /// <summary>半角文字（ASCII・半角カナ）のみか</summary>
        public static bool IsHankakuString(string s)
        {
            return s.All(IsHankaku);
        }

        /// <summary>半角英数記号・空白を全角に変換する（未入力のプレースホルダ欄は null → 空文字）</summary>
        public static string ToFullWidthString(string s)
        {
            // Printable ASCII from '!' to '~' shifts by 0xFEE0 into the full-width block, e.g. 'A'
            // (0x41) becomes 0xFF21 'Ａ'. A space becomes U+3000, and everything else, half-width
            // katakana included, is kept.
            return new string((s ?? "").Select(c => c == ' ' ? '\u3000' : (c > ' ' && c < '\u007f') ? (char)(c + 0xFEE0) : c).ToArray());
        }

        /// <summary>全角文字のみか</summary>
        public static bool IsZenkakuString(string s)
        {
            // True when no character is hankaku, so any character outside those ranges counts,
            // e.g. 'é' or a kanji.
            return !s.Any(IsHankaku);
        }

        /// <summary>半角英数字のみか（パスワード）</summary>
        public static bool IsHalfWidthNumberLetterPassword(string s)
        {
            // The ASCII bound matters because char.IsLetterOrDigit alone would also accept
            // full-width 'Ａ' or kana.
            return s.All(c => c < '\u0080' && char.IsLetterOrDigit(c));
        }

        /// <summary>メールアドレスとして使える文字・形式か</summary>
        public static bool IsValidMailCharacter(string s)
        {
            // Neither side allows '@', so there is exactly one. The domain need not contain a dot,
            // so "a@b" passes while "a@" fails.
            return Regex.IsMatch(s, @"^[A-Za-z0-9.!#$%&'*+/=?^_`{|}~-]+@[A-Za-z0-9.-]+$");
        }

        private static bool IsHankaku(char c)
        {
            // Hankaku means either below U+007F, which includes control characters but not DEL, or
            // the half-width block U+FF61–U+FF9F.
            return c < '\u007f' || (c >= '\uff61' && c <= '\uff9f');
        }
    }
}
