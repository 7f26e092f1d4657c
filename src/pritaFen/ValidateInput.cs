// SKELETON: generated from the callers' signatures; to be replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
    public static class ValidateInput
    {
        public static bool IsHalfWidthNumber(string s){ throw new NotImplementedException(); }
        public static bool IsHankakuString(string s){ throw new NotImplementedException(); }
        public static string ToFullWidthString(string s){ throw new NotImplementedException(); }
        public static bool IsZenkakuString(string s){ throw new NotImplementedException(); }
        public static bool IsHalfWidthNumberLetterPassword(string s){ throw new NotImplementedException(); }
        public static bool IsValidMailCharacter(string s){ throw new NotImplementedException(); }
        public const int PASSCODE_FIXED_LENGTH = 0;
        public const int CANCEL_CONTRACT_FREE_COMMENT_MAX_LENGTH = 0;
        public const int PASSWORD_MIN_LENGTH = 0;
        public const int PASSWORD_MAX_LENGTH = 0;
        public const int TEL_NUMBER_FIXED_LENGTH = 0;
        public const int CONTACT_MAIL_ADDRESS_MAX_LENGTH = 0;
        public const int POSTAL_CODE_FIXED_LENGTH = 0;
        public const int LOT_NUMBER_MAX_LENGTH = 0;
        public const int BUILDING_MAX_LENGTH = 0;
        public const int CONTACT_TEL_NUMBER_FIXED_LENGTH_1 = 0;
        public const int CONTACT_TEL_NUMBER_FIXED_LENGTH_2 = 0;
        public const string TEL_NUMBER_PREFIX = "";
        public const string CONTACT_TEL_NUMBER_PREFIX_1 = "";
        public const string CONTACT_TEL_NUMBER_PREFIX_2 = "";
        public const string CONTACT_TEL_NUMBER_PREFIX_3 = "";
        public const string CONTACT_TEL_NUMBER_PREFIX_4 = "";
        public const string CONTACT_TEL_NUMBER_PREFIX_5 = "";
        public const string CONTACT_TEL_NUMBER_PREFIX_6 = "";
        public const string CONTACT_TEL_NUMBER_PREFIX_7 = "";
        public const string CONTACT_TEL_NUMBER_PREFIX_8 = "";
        public const string CONTACT_TEL_NUMBER_PREFIX_9 = "";
        public const string CONTACT_TEL_NUMBER_PREFIX_10 = "";
        public const string CONTACT_TEL_NUMBER_PREFIX_11 = "";
        public const string CONTACT_TEL_NUMBER_PREFIX_12 = "";
    }
}
