/*
 * Shows a user's profile on a settings screen, lets the user edit the postal code, address, lot
 * number, building, contact number and mail address, and sends the edit to a server.
 * ShowUserInformation fills the controls from a login-menu response and keeps it as userInfo. The
 * search-address button checks the postal code and asks for matching addresses; its callback opens
 * a picker whose choice comes back through AddressSelected. The update button runs every
 * validator, builds a request from the controls and the normalised lotNumber and buildingName, and
 * its callback saves locally, marks a rejected field, or hides the control and calls a navigation
 * delegate. Buttons stay disabled from each request until its callback runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace pritaFen
{
    /// <summary>
    /// Button_Click casts Parent to SettingsManagement, so this control must be placed inside one
    /// for the header button to work.
    /// </summary>
    public class SettingsPersonalInformation : UserControl
    {
        /// <summary>
        /// Called on the UI thread after the control hides itself, when a search or update response
        /// carries resCd "E4000"; a null delegate is skipped.
        /// </summary>
        public delegate void OnMoveToReloginDelegate();

        /// <summary>
        /// Called after the control hides itself, when an update response carries a common onsite
        /// response code, or "E3010" with an errCd listed in IsSettingsReturnErrorCode.
        /// </summary>
        public delegate void OnMoveToSettingsDelegate();

        /// <summary>
        /// ShowUserInformation must run before the update button is used, because the request takes
        /// adCd and reqNoticeMail from this. SaveUserInformation writes the edited values back into
        /// it after a successful update.
        /// </summary>
        private OnsiteKasukonMessageParser.LoginManagementMenuResponse userInfo;

        /// <summary>
        /// Set only from the picker's callback, to the response whose list the chosen index belongs
        /// to. AddressSelected and the update request both index into its addressInfos.
        /// </summary>
        private OnsiteKasukonMessageParser.SearchAddressResponse searchAddressResult;

        /// <summary>
        /// -1 means no address was picked, and the update sends userInfo.adCd. Only AddressSelected
        /// changes it.
        /// </summary>
        private int selectedAddressIndex = -1;

        /// <summary>
        /// Full-width form of tbBranch, rewritten by each ValidateLotNumber call. The update
        /// request and SaveUserInformation read this rather than the text box, so validation must
        /// run first; ValidateAll does this before each update.
        /// </summary>
        private string lotNumber = "";

        /// <summary>
        /// Full-width form of tbHouse, rewritten by each ValidateBuilding call and read in the same
        /// way as lotNumber.
        /// </summary>
        private string buildingName = "";

        private SettingsPersonalInformation.OnMoveToReloginDelegate onMoveToRelogin;

        private SettingsPersonalInformation.OnMoveToSettingsDelegate onMoveToSettings;

        private IContainer components;

        private Button btnSettings;

        private Button btnSearchAddress;

        private Button btnUpdate;

        private Panel pnContent;

        private Panel pnHeader;

        private Label lbTitle;

        private Label lbAddressSection;

        private Label lbInforSection;

        private Label lbSurnameField;

        private Label lbFirstnameField;

        private Label lbKanaSurnameField;

        private Label lbKanaFirstnameField;

        private Label lbBuildingField;

        private Label lbLotNumberField;

        private Label lbAddressField;

        private Label lbPostalCodeField;

        private Label lbMailAddressField;

        private Label lbTelNumberField;

        private Label lbInquiryIDField;

        private Label lbSurname;

        private Label lbFirstname;

        private Label lbKanaSurname;

        private Label lbKanaFirstname;

        /// <summary>
        /// Shows tatenm and is the source of buildingName.
        /// </summary>
        private TextBox tbHouse;

        /// <summary>
        /// Shows banchi and is the source of lotNumber.
        /// </summary>
        private TextBox tbBranch;

        /// <summary>
        /// A label, so the user cannot type into it: ShowUserInformation and AddressSelected are
        /// the only code that sets its text.
        /// </summary>
        private Label lbAddress;

        private TextBox tbPostalCode;

        private TextBox tbMailAddress;

        private TextBox tbTelNumber;

        private Label lbInquiryID;

        private Label lbDescription;

        private Label lbInquiryIDSection;

        /// <summary>
        /// A child of this control, not of pnContent, so its Location and pnContent's share one
        /// coordinate space. ShowValidationError and HideValidationError rely on that when they
        /// swap the two positions.
        /// </summary>
        private Label lbValidationError;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// When MainForm.getLanguage() is true, the "_eng" button images are used here and in the
        /// mouse handlers, and the kana rows are hidden. InitializeComponent has already set the
        /// Japanese image, so this assignment overrides it.
        /// </summary>
        public SettingsPersonalInformation(SettingsPersonalInformation.OnMoveToReloginDelegate onMoveToReloginDelegate, SettingsPersonalInformation.OnMoveToSettingsDelegate onMoveToSettingsDelegate)
        {
            this.InitializeComponent();
            if (MainForm.getLanguage())
            {
                this.btnSearchAddress.BackgroundImage = Properties.Resources.settings_btn_address_eng;
            }
            else
            {
                this.btnSearchAddress.BackgroundImage = Properties.Resources.settings_btn_address;
            }
            this.onMoveToRelogin = onMoveToReloginDelegate;
            this.onMoveToSettings = onMoveToSettingsDelegate;
        }

        public void ShowUserInformation(OnsiteKasukonMessageParser.LoginManagementMenuResponse result)
        {
            // Re-enabling first means a screen left disabled by an earlier request is usable once
            // new data arrives.
            this.EnableControls();
            if (MainForm.getLanguage())
            {
                this.lbKanaSurnameField.Visible = false;
                this.lbKanaFirstnameField.Visible = false;
                this.lbKanaSurname.Visible = false;
                this.lbKanaFirstname.Visible = false;
            }
            // The names go into labels, so they are shown but cannot be edited.
            // SaveUserInformation copies them back unchanged.
            this.lbSurname.Text = result.kanjSei;
            this.lbFirstname.Text = result.kanjMei;
            if (!MainForm.getLanguage())
            {
                this.lbKanaSurname.Text = result.kanaSei;
                this.lbKanaFirstname.Text = result.kanaMei;
            }
            this.tbPostalCode.Text = result.postNm;
            this.lbAddress.Text = result.address;
            this.tbBranch.Text = result.banchi;
            this.tbHouse.Text = result.tatenm;
            // A stored contact number starting with "9" that has none of the first three prefixes
            // is shown without its first character. For example, "9" followed by ten digits shows
            // only the ten digits.
            if (!this.IsPrefixedTelNumber(result.contactNm) && result.contactNm.StartsWith("9"))
            {
                this.tbTelNumber.Text = result.contactNm.Remove(0, 1);
            }
            else
            {
                this.tbTelNumber.Text = result.contactNm;
            }
            this.tbMailAddress.Text = result.mailAd;
            this.lbInquiryID.Text = result.chargReferID;
            // Kept so that an update without a new pick can reuse adCd, and so that reqNoticeMail
            // can be passed through.
            this.userInfo = result;
        }

        /// <summary>
        /// Runs only after a successful update. The lot number and building come from lotNumber and
        /// buildingName, which are the validated full-width strings, not the raw boxes. contactNm
        /// takes the text box as shown, and kana is copied only in Japanese mode. adCd and
        /// reqNoticeMail in userInfo are left as loaded.
        /// </summary>
        private void SaveUserInformation()
        {
            this.userInfo.kanjSei = this.lbSurname.Text;
            this.userInfo.kanjMei = this.lbFirstname.Text;
            if (!MainForm.getLanguage())
            {
                this.userInfo.kanaSei = this.lbKanaSurname.Text;
                this.userInfo.kanaMei = this.lbKanaFirstname.Text;
            }
            this.userInfo.postNm = this.tbPostalCode.Text;
            this.userInfo.address = this.lbAddress.Text;
            this.userInfo.banchi = this.lotNumber;
            this.userInfo.tatenm = this.buildingName;
            this.userInfo.contactNm = this.tbTelNumber.Text;
            this.userInfo.mailAd = this.tbMailAddress.Text;
        }

        /// <summary>
        /// A visible label is hidden first, with field colours kept, so the panel shift below is
        /// never applied twice. A null or empty message leaves the label hidden with empty text.
        /// Example: pnContent at y 80 with height 500 and a label 40 high; the label is placed at y
        /// 80, and the panel moves to y 120 with height 460. withPrefix puts the localized prefix
        /// on its own line above the message.
        /// </summary>
        private void ShowValidationError(string message, bool withPrefix = true)
        {
            if (this.lbValidationError.Visible)
            {
                this.HideValidationError(true);
            }
            this.lbValidationError.Text = "";
            if (string.IsNullOrEmpty(message))
            {
                return;
            }
            if (withPrefix)
            {
                this.lbValidationError.Text = LogArchive.Localizer.getString("VALIDATION_ERROR_PREFIX") + Environment.NewLine + message;
            }
            else
            {
                this.lbValidationError.Text = message;
            }
            this.lbValidationError.Visible = true;
            this.lbValidationError.Location = new Point(this.pnContent.Location.X, this.pnContent.Location.Y);
            this.pnContent.Location = new Point(this.pnContent.Location.X, this.pnContent.Location.Y + this.lbValidationError.Size.Height);
            this.pnContent.Height = this.pnContent.Height - this.lbValidationError.Height;
        }

        /// <summary>
        /// Reverses ShowValidationError: the panel returns to the label's position and gets the
        /// label's height back. With keepFieldColors false, the six editable field captions go back
        /// to HotTrack even if no error was showing. Passing true keeps the red marks made by the
        /// validators or the Mark methods.
        /// </summary>
        private void HideValidationError(bool keepFieldColors)
        {
            if (this.lbValidationError.Visible)
            {
                this.lbValidationError.Visible = false;
                this.pnContent.Location = new Point(this.lbValidationError.Location.X, this.lbValidationError.Location.Y);
                this.pnContent.Height = this.pnContent.Height + this.lbValidationError.Height;
            }
            if (!keepFieldColors)
            {
                this.lbPostalCodeField.ForeColor = SystemColors.HotTrack;
                this.lbAddressField.ForeColor = SystemColors.HotTrack;
                this.lbLotNumberField.ForeColor = SystemColors.HotTrack;
                this.lbBuildingField.ForeColor = SystemColors.HotTrack;
                this.lbTelNumberField.ForeColor = SystemColors.HotTrack;
                this.lbMailAddressField.ForeColor = SystemColors.HotTrack;
            }
        }

        /// <summary>
        /// All six validators run even after a failure, so every bad field turns red. flag is
        /// passed as showError, so only the first failing validator shows its message. Example: a
        /// valid postal code with an empty address shows the address message; a bad lot number
        /// after that only turns red. Returns 0 when all pass and -1 otherwise.
        /// </summary>
        private int ValidateAll()
        {
            bool flag = true;
            if (this.ValidatePostalCode(flag) != 0)
            {
                flag = false;
            }
            if (this.ValidateAddress(flag) != 0)
            {
                flag = false;
            }
            if (this.ValidateLotNumber(flag) != 0)
            {
                flag = false;
            }
            if (this.ValidateBuilding(flag) != 0)
            {
                flag = false;
            }
            if (this.ValidateTelNumber(flag) != 0)
            {
                flag = false;
            }
            if (this.ValidateMailAddress(flag) != 0)
            {
                flag = false;
            }
            if (flag)
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Checks run in this order: empty, length other than POSTAL_CODE_FIXED_LENGTH, then
        /// half-width digits. Only the first failing check gives the message. The key filter limits
        /// typing, but text set by ShowUserInformation does not pass through it, hence the
        /// character check. Returns 0 and resets the caption on success; otherwise it turns the
        /// caption red and returns -1.
        /// </summary>
        private int ValidatePostalCode(bool showError = true)
        {
            string text = "";
            if (string.IsNullOrEmpty(this.tbPostalCode.Text))
            {
                text = LogArchive.Localizer.getString("VALIDATION_ERROR_POSTAL_CODE_NONE");
            }
            else if (this.tbPostalCode.Text.Length != ValidateInput.POSTAL_CODE_FIXED_LENGTH)
            {
                text = LogArchive.Localizer.getString("VALIDATION_ERROR_POSTAL_CODE_LENGTH");
            }
            else if (ValidateInput.IsHalfWidthNumber(this.tbPostalCode.Text))
            {
                this.lbPostalCodeField.ForeColor = SystemColors.HotTrack;
                return 0;
            }
            else
            {
                text = LogArchive.Localizer.getString("VALIDATION_ERROR_POSTAL_CODE_CHARACTER_CODE");
            }
            this.lbPostalCodeField.ForeColor = Color.Red;
            if (showError)
            {
                this.ShowValidationError(text, true);
            }
            return -1;
        }

        /// <summary>
        /// The only rule is that the label is not empty, because its text comes from the loaded
        /// profile or the address picker.
        /// </summary>
        private int ValidateAddress(bool showError = true)
        {
            string text = "";
            if (string.IsNullOrEmpty(this.lbAddress.Text))
            {
                text = LogArchive.Localizer.getString("VALIDATION_ERROR_ADDRESS_NONE");
                this.lbAddressField.ForeColor = Color.Red;
                if (showError)
                {
                    this.ShowValidationError(text, true);
                }
                return -1;
            }
            this.lbAddressField.ForeColor = SystemColors.HotTrack;
            return 0;
        }

        /// <summary>
        /// The conversion happens before both checks, so the length rule counts full-width
        /// characters. lotNumber is overwritten even when the check fails. An empty box is not
        /// rejected for being empty here; the outcome depends on the two ValidateInput checks.
        /// </summary>
        private int ValidateLotNumber(bool showError = true)
        {
            string text = "";
            this.lotNumber = ValidateInput.ToFullWidthString(this.tbBranch.Text);
            if (!ValidateInput.IsZenkakuString(this.lotNumber))
            {
                text = LogArchive.Localizer.getString("VALIDATION_ERROR_LOT_NUMBER_CHARACTER_CODE");
            }
            else if (this.lotNumber.Length <= ValidateInput.LOT_NUMBER_MAX_LENGTH)
            {
                this.lbLotNumberField.ForeColor = SystemColors.HotTrack;
                return 0;
            }
            else
            {
                text = LogArchive.Localizer.getString("VALIDATION_ERROR_LOT_NUMBER_LENGTH");
            }
            this.lbLotNumberField.ForeColor = Color.Red;
            if (showError)
            {
                this.ShowValidationError(text, true);
            }
            return -1;
        }

        /// <summary>
        /// Same steps as ValidateLotNumber, applied to tbHouse, buildingName and
        /// BUILDING_MAX_LENGTH.
        /// </summary>
        private int ValidateBuilding(bool showError = true)
        {
            string text = "";
            this.buildingName = ValidateInput.ToFullWidthString(this.tbHouse.Text);
            if (!ValidateInput.IsZenkakuString(this.buildingName))
            {
                text = LogArchive.Localizer.getString("VALIDATION_ERROR_BUILDING_CHARACTER_CODE");
            }
            else if (this.buildingName.Length <= ValidateInput.BUILDING_MAX_LENGTH)
            {
                this.lbBuildingField.ForeColor = SystemColors.HotTrack;
                return 0;
            }
            else
            {
                text = LogArchive.Localizer.getString("VALIDATION_ERROR_BUILDING_LENGTH");
            }
            this.lbBuildingField.ForeColor = Color.Red;
            if (showError)
            {
                this.ShowValidationError(text, true);
            }
            return -1;
        }

        /// <summary>
        /// Checks run in order: empty, then half-width digits starting with one of the twelve
        /// allowed prefixes, then length. PREFIX_1 to PREFIX_3 require
        /// CONTACT_TEL_NUMBER_FIXED_LENGTH_1, and the other nine require FIXED_LENGTH_2, each with
        /// its own message.
        /// </summary>
        private int ValidateTelNumber(bool showError = true)
        {
            string text = "";
            if (string.IsNullOrEmpty(this.tbTelNumber.Text))
            {
                text = LogArchive.Localizer.getString("VALIDATION_ERROR_CONTACT_TEL_NUMBER_NONE");
            }
            else if (!ValidateInput.IsHalfWidthNumber(this.tbTelNumber.Text) || (!this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_1) && !this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_2) && !this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_3) && !this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_4) && !this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_5) && !this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_6) && !this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_7) && !this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_8) && !this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_9) && !this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_10) && !this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_11) && !this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_12)))
            {
                text = LogArchive.Localizer.getString("VALIDATION_ERROR_CONTACT_TEL_NUMBER_CHARACTER_CODE");
            }
            else
            {
                // Same three-prefix test that IsPrefixedTelNumber applies when the number is
                // displayed.
                bool flag = false;
                if (this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_1) || this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_2) || this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_3))
                {
                    flag = true;
                }
                if (flag)
                {
                    if (this.tbTelNumber.Text.Length == ValidateInput.CONTACT_TEL_NUMBER_FIXED_LENGTH_1)
                    {
                        this.lbTelNumberField.ForeColor = SystemColors.HotTrack;
                        return 0;
                    }
                    text = LogArchive.Localizer.getString("VALIDATION_ERROR_CONTACT_TEL_NUMBER_LENGTH_1");
                }
                else
                {
                    if (this.tbTelNumber.Text.Length == ValidateInput.CONTACT_TEL_NUMBER_FIXED_LENGTH_2)
                    {
                        this.lbTelNumberField.ForeColor = SystemColors.HotTrack;
                        return 0;
                    }
                    text = LogArchive.Localizer.getString("VALIDATION_ERROR_CONTACT_TEL_NUMBER_LENGTH_2");
                }
            }
            this.lbTelNumberField.ForeColor = Color.Red;
            if (showError)
            {
                this.ShowValidationError(text, true);
            }
            return -1;
        }

        /// <summary>
        /// Checks run in order: empty, longer than CONTACT_MAIL_ADDRESS_MAX_LENGTH, then
        /// IsValidMailCharacter. The first failure decides the message.
        /// </summary>
        private int ValidateMailAddress(bool showError = true)
        {
            string text = "";
            if (string.IsNullOrEmpty(this.tbMailAddress.Text))
            {
                text = LogArchive.Localizer.getString("VALIDATION_ERROR_MAIL_ADDRESS_NONE");
            }
            else if (this.tbMailAddress.Text.Length > ValidateInput.CONTACT_MAIL_ADDRESS_MAX_LENGTH)
            {
                text = LogArchive.Localizer.getString("VALIDATION_ERROR_MAIL_ADDRESS_LENGTH");
            }
            else if (ValidateInput.IsValidMailCharacter(this.tbMailAddress.Text))
            {
                this.lbMailAddressField.ForeColor = SystemColors.HotTrack;
                return 0;
            }
            else
            {
                text = LogArchive.Localizer.getString("VALIDATION_ERROR_MAIL_ADDRESS_FORMAT");
            }
            this.lbMailAddressField.ForeColor = Color.Red;
            if (showError)
            {
                this.ShowValidationError(text, true);
            }
            return -1;
        }

        /// <summary>
        /// All three buttons share this handler and are told apart by the Name set in
        /// InitializeComponent; renaming a button in the designer silently disables its branch.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            string name = ((Button)sender).Name;
            if (name == "btnSettings")
            {
                // Leaving clears any message and all red captions, and re-enables the buttons in
                // case a request is still outstanding.
                this.HideValidationError(false);
                this.EnableControls();
                ((SettingsManagement)this.Parent).showManagement();
                return;
            }
            if (name == "btnSearchAddress")
            {
                // Only the postal code is checked before a search, so other invalid fields do not
                // block it.
                if (this.ValidatePostalCode(true) != 0)
                {
                    return;
                }
                this.HideValidationError(false);
                // Buttons stay disabled until SearchAddressCompleted calls EnableControls.
                this.DisableControls();
                OnsiteKasukonMessageParser.SearchAddressRequest searchAddressRequest = new OnsiteKasukonMessageParser.SearchAddressRequest();
                searchAddressRequest.postNm = this.tbPostalCode.Text;
                OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).SearchAddress(searchAddressRequest, new OnsiteKasukonController.OnSearchAddress(this.SearchAddressCompleted));
                return;
            }
            if (name != "btnUpdate")
            {
                return;
            }
            // A failure has already shown the first message and coloured every bad field, so
            // nothing is sent.
            if (this.ValidateAll() != 0)
            {
                return;
            }
            this.HideValidationError(false);
            this.DisableControls();
            OnsiteKasukonMessageParser.UpdateUserInfoRequest updateUserInfoRequest = new OnsiteKasukonMessageParser.UpdateUserInfoRequest();
            // no050 comes from MainForm.strMyNumber, not from this screen.
            updateUserInfoRequest.no050 = MainForm.strMyNumber;
            updateUserInfoRequest.postNm = this.tbPostalCode.Text;
            if (this.selectedAddressIndex != -1)
            {
                // searchAddressResult is the response the index was taken from: a new search
                // replaces it only when one of its addresses is picked.
                updateUserInfoRequest.adCd = this.searchAddressResult.addressInfos[this.selectedAddressIndex].adCd;
            }
            else
            {
                updateUserInfoRequest.adCd = this.userInfo.adCd;
            }
            updateUserInfoRequest.address = this.lbAddress.Text;
            updateUserInfoRequest.banchi = this.lotNumber;
            updateUserInfoRequest.apaNm = this.buildingName;
            updateUserInfoRequest.contactNm = this.tbTelNumber.Text;
            updateUserInfoRequest.mailAd = this.tbMailAddress.Text;
            // No control edits this value, so it is passed through as loaded.
            updateUserInfoRequest.reqNoticeMail = this.userInfo.reqNoticeMail;
            OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).UpdateUserInfo(updateUserInfoRequest, new OnsiteKasukonController.OnUpdateUserInfo(this.UpdateUserInfoCompleted));
        }

        /// <summary>
        /// Used only when the number is displayed. It tests the same three prefixes that
        /// ValidateTelNumber links to FIXED_LENGTH_1.
        /// </summary>
        private bool IsPrefixedTelNumber(string telNumber)
        {
            return (telNumber.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_1) || telNumber.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_2) || telNumber.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_3));
        }

        /// <summary>
        /// Only errCd "E0041", "E0042" and "E0043" mark the postal-code caption. The return value
        /// tells SearchAddressCompleted whether to show a message, so any other or null code shows
        /// nothing.
        /// </summary>
        private bool MarkSearchAddressErrorField(string errorCode)
        {
            string text;
            if ((text = errorCode) != null)
            {
                if (text == "E0041" || text == "E0042" || text == "E0043")
                {
                    this.lbPostalCodeField.ForeColor = Color.Red;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Maps a server errCd to the caption of the field it concerns and returns true. Any
        /// unlisted code, null included, falls to default and returns false, and
        /// UpdateUserInfoCompleted then shows no message for it.
        /// </summary>
        private bool MarkUpdateErrorField(string errorCode)
        {
            string text = errorCode;
            switch (text)
            {
                case "E0041":
                case "E0042":
                case "E0043":
                case "E0045":
                    this.lbPostalCodeField.ForeColor = Color.Red;
                    return true;
                case "E0124":
                case "E0131":
                    this.lbAddressField.ForeColor = Color.Red;
                    return true;
                case "E0141":
                case "E0142":
                    this.lbLotNumberField.ForeColor = Color.Red;
                    return true;
                case "E0151":
                case "E0152":
                    this.lbBuildingField.ForeColor = Color.Red;
                    return true;
                case "E0161":
                case "E0162":
                case "E0163":
                case "E0164":
                    this.lbTelNumberField.ForeColor = Color.Red;
                    return true;
                case "E0171":
                case "E0172":
                case "E0173":
                case "E0175":
                    this.lbMailAddressField.ForeColor = Color.Red;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The buttons are re-enabled first, whatever the outcome. A nonzero nHTTTErrorCode returns
        /// at once with nothing shown here. For other failures, "E3003" with a known errCd shows a
        /// message keyed from that code: errCd "E0041" reads "VALIDATION_ERROR_E0041_IF1_5".
        /// "E4000" sends the user to relogin.
        /// </summary>
        private void SearchAddressCompleted(OnsiteKasukonMessageParser.SearchAddressResponse result)
        {
            this.EnableControls();
            if (result.nHTTTErrorCode != 0)
            {
                return;
            }
            if (result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
            {
                StringBuilder stringBuilder = new StringBuilder(2);
                DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.PASSWORD_CHANGED, stringBuilder, stringBuilder.Capacity);
                // flag is true only when the stored PASSWORD_CHANGED value is neither empty nor
                // "0"; the builder's capacity, 2, is passed as the size to fill.
                bool flag = (!string.IsNullOrEmpty(stringBuilder.ToString()) && !(stringBuilder.ToString() == "0"));
                if (result.resCd == "E4000" && flag)
                {
                    DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.PASSWORD_OMISSION, "0");
                    DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.PASSWORD_CHANGED, "0");
                }
                // The Mark call goes through Invoke because it changes a control's colour; its
                // boxed bool result decides whether a message follows.
                if (result.resCd == "E3003" && (bool)base.Invoke(new Func<string, bool>(this.MarkSearchAddressErrorField), result.errCd))
                {
                    base.Invoke(new MethodInvoker(() =>
                    {
                        string stringName = "VALIDATION_ERROR_" + result.errCd + "_IF1_5";
                        string str = LogArchive.Localizer.getString(stringName);
                        this.ShowValidationError(str, true);
                    }));
                }
                if (result.resCd == "E4000")
                {
                    base.Invoke(new MethodInvoker(() =>
                    {
                        base.Hide();
                        if (this.onMoveToRelogin != null)
                        {
                            this.onMoveToRelogin();
                        }
                    }));
                }
                return;
            }
            // The picker is shown on the UI thread, through Invoke, whichever thread this
            // callback runs on.
            if (!base.InvokeRequired && !base.IsHandleCreated)
            {
                // Without a window handle Invoke cannot marshal and throws, so the result is
                // dropped.
                return;
            }
            base.Invoke(new MethodInvoker(() =>
            {
                // The picker is added as a child of this control and brought to the front. A pick
                // stores this result, and AddressSelected receives the index the user chose in its
                // addressInfos. Back keeps the earlier result and pick.
                SettingsSearchAddressResult settingsSearchAddressResult = new SettingsSearchAddressResult(result, new SettingsSearchAddressResult.OnAddressSelected(index => { this.searchAddressResult = result; this.AddressSelected(index); }));
                base.Controls.Add(settingsSearchAddressResult);
                settingsSearchAddressResult.Show();
                settingsSearchAddressResult.BringToFront();
            }));
        }

        /// <summary>
        /// Lists the errCd values that, with resCd "E3010", make UpdateUserInfoCompleted leave for
        /// the settings screen. None of them is in MarkUpdateErrorField's list, so no field message
        /// is shown before leaving.
        /// </summary>
        private bool IsSettingsReturnErrorCode(string errorCode)
        {
            string text = errorCode;
            switch (text)
            {
                case "E0121":
                case "E0122":
                case "E0123":
                case "E0132":
                case "E0134":
                case "E0191":
                case "E0192":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The order of steps decides what the user sees. An "E3010" with a mapped errCd shows a
        /// message and the screen stays. "E4000" goes to relogin and returns. A common onsite code,
        /// or "E3010" with a settings-return errCd, goes to settings. Any other failure leaves the
        /// screen open with the buttons enabled.
        /// </summary>
        private void UpdateUserInfoCompleted(OnsiteKasukonMessageParser.UpdateUserInfoResponse result)
        {
            this.EnableControls();
            if (result.nHTTTErrorCode != 0)
            {
                return;
            }
            if (result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
            {
                StringBuilder stringBuilder = new StringBuilder(2);
                DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.PASSWORD_CHANGED, stringBuilder, stringBuilder.Capacity);
                bool flag = (!string.IsNullOrEmpty(stringBuilder.ToString()) && !(stringBuilder.ToString() == "0"));
                if (result.resCd == "E4000" && flag)
                {
                    DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.PASSWORD_OMISSION, "0");
                    DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.PASSWORD_CHANGED, "0");
                }
                // The message key is built from errCd: "E0161" reads
                // "VALIDATION_ERROR_E0161_IF3_11".
                if (result.resCd == "E3010" && (bool)base.Invoke(new Func<string, bool>(this.MarkUpdateErrorField), result.errCd))
                {
                    base.Invoke(new MethodInvoker(() =>
                    {
                        string stringName = "VALIDATION_ERROR_" + result.errCd + "_IF3_11";
                        string str = LogArchive.Localizer.getString(stringName);
                        this.ShowValidationError(str, true);
                    }));
                }
                if (result.resCd == "E4000")
                {
                    base.Invoke(new MethodInvoker(() =>
                    {
                        base.Hide();
                        if (this.onMoveToRelogin != null)
                        {
                            this.onMoveToRelogin();
                        }
                    }));
                    return;
                }
                // IsSettingsReturnErrorCode touches no controls, so it is called directly on
                // whichever thread runs the callback.
                if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(result.resCd) || (result.resCd == "E3010" && this.IsSettingsReturnErrorCode(result.errCd)))
                {
                    base.Invoke(new MethodInvoker(() =>
                    {
                        base.Hide();
                        if (this.onMoveToSettings != null)
                        {
                            this.onMoveToSettings();
                        }
                    }));
                    return;
                }
            }
            else if (base.InvokeRequired || base.IsHandleCreated)
            {
                // The local copy is updated only after a successful response, so a failed update
                // keeps the values that were last loaded. It reads the controls, so it runs on the
                // UI thread, before the confirmation.
                base.Invoke(new MethodInvoker(() =>
                {
                    this.SaveUserInformation();
                    // The confirmation is modal and owned by the main form, so the control is
                    // hidden only after the user closes it.
                    new CommonDialog(LogArchive.Localizer.getString("STR_S7_2_2"), LogArchive.Localizer.getString("STR_S7_2"), "")
                    {
                        Owner = fa.Program.GetMainForm()
                    }.ShowDialog();
                    base.Hide();
                }));
            }
        }

        /// <summary>
        /// The picker's callback sets searchAddressResult just before this, so index always refers
        /// to the list the user saw. Only the address label and the index change; the postal code
        /// box keeps what was typed.
        /// </summary>
        private void AddressSelected(int index)
        {
            this.selectedAddressIndex = index;
            this.lbAddress.Text = this.searchAddressResult.addressInfos[index].address;
        }

        /// <summary>
        /// Only a left-button press swaps in the "_on" image; in English mode the search button
        /// uses its "_eng" variant.
        /// </summary>
        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Button button = (Button)sender;
            string name = button.Name;
            if (name == "btnSettings")
            {
                button.BackgroundImage = Properties.Resources.header_btn_common_on;
                return;
            }
            if (name == "btnSearchAddress")
            {
                if (MainForm.getLanguage())
                {
                    button.BackgroundImage = Properties.Resources.settings_btn_address_on_eng;
                    return;
                }
                button.BackgroundImage = Properties.Resources.settings_btn_address_on;
                return;
            }
            if (name != "btnUpdate")
            {
                return;
            }
            button.BackgroundImage = Properties.Resources.settings_btn_menu_2_on;
        }

        /// <summary>
        /// Any button's release restores the normal image, without checking which mouse button it
        /// was, so a pressed look never sticks.
        /// </summary>
        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
            Button button = (Button)sender;
            string name = button.Name;
            if (name == "btnSettings")
            {
                button.BackgroundImage = Properties.Resources.header_btn_common;
                return;
            }
            if (name == "btnSearchAddress")
            {
                if (MainForm.getLanguage())
                {
                    button.BackgroundImage = Properties.Resources.settings_btn_address_eng;
                    return;
                }
                button.BackgroundImage = Properties.Resources.settings_btn_address;
                return;
            }
            if (name != "btnUpdate")
            {
                return;
            }
            button.BackgroundImage = Properties.Resources.settings_btn_menu_2;
        }

        /// <summary>
        /// Draws over the button's own rendering: the background image is stretched to the client
        /// area, then Text is centered in ForeColor with a fixed 14-pixel font.
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Button button = (Button)sender;
            e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            Brush brush = new SolidBrush(button.ForeColor);
            System.Drawing.Font font = new System.Drawing.Font("MS UI Gothic", 14f, GraphicsUnit.Pixel);
            e.Graphics.DrawString(button.Text, font, brush, button.ClientRectangle, stringFormat);
            brush.Dispose();
        }

        /// <summary>
        /// Wired to tbTelNumber and tbPostalCode. Only ASCII '0' to '9' and backspace get through;
        /// a '-' or a full-width digit is outside that range and is dropped.
        /// </summary>
        private void NumberOnly_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Called from the UI thread by Button_Click, but it moves itself there through a
        /// synchronous Invoke if needed. Only the three buttons are disabled; the text boxes stay
        /// editable during a request.
        /// </summary>
        private void DisableControls()
        {
            if (base.InvokeRequired)
            {
                base.Invoke(new MethodInvoker(() =>
                {
                    this.DisableControls();
                }));
                return;
            }
            this.btnSettings.Enabled = false;
            this.btnSearchAddress.Enabled = false;
            this.btnUpdate.Enabled = false;
            base.UseWaitCursor = true;
        }

        /// <summary>
        /// The completion callbacks call this first, from whatever thread they run on, so it
        /// marshals to the UI thread in the same way DisableControls does.
        /// </summary>
        private void EnableControls()
        {
            if (base.InvokeRequired)
            {
                base.Invoke(new MethodInvoker(() =>
                {
                    this.EnableControls();
                }));
                return;
            }
            this.btnSettings.Enabled = true;
            this.btnSearchAddress.Enabled = true;
            this.btnUpdate.Enabled = true;
            base.UseWaitCursor = false;
        }

        /// <summary>
        /// Builds the layout, mostly from resources, and wires the shared Click, Paint, MouseDown
        /// and MouseUp handlers to all three buttons plus the digit filter to two text boxes.
        /// lbValidationError is added to this control beside pnContent, which ShowValidationError
        /// depends on. The header panel's resource and control name is "panel2", not its field
        /// name.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsPersonalInformation));
            this.btnSettings = new Button();
            this.btnSearchAddress = new Button();
            this.btnUpdate = new Button();
            this.pnContent = new Panel();
            this.lbInquiryIDField = new Label();
            this.lbInquiryID = new Label();
            this.lbMailAddressField = new Label();
            this.tbMailAddress = new TextBox();
            this.lbTelNumberField = new Label();
            this.tbTelNumber = new TextBox();
            this.lbBuildingField = new Label();
            this.tbHouse = new TextBox();
            this.lbLotNumberField = new Label();
            this.tbBranch = new TextBox();
            this.lbAddressField = new Label();
            this.lbAddress = new Label();
            this.lbPostalCodeField = new Label();
            this.tbPostalCode = new TextBox();
            this.lbKanaFirstnameField = new Label();
            this.lbKanaFirstname = new Label();
            this.lbKanaSurnameField = new Label();
            this.lbKanaSurname = new Label();
            this.lbFirstnameField = new Label();
            this.lbFirstname = new Label();
            this.lbSurnameField = new Label();
            this.lbSurname = new Label();
            this.lbDescription = new Label();
            this.lbInquiryIDSection = new Label();
            this.lbAddressSection = new Label();
            this.lbInforSection = new Label();
            this.pnHeader = new Panel();
            this.lbTitle = new Label();
            this.lbValidationError = new Label();
            this.pnContent.SuspendLayout();
            this.pnHeader.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.BackColor = Color.Transparent;
            this.btnSettings.BackgroundImage = Properties.Resources.header_btn_common;
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSettings.ForeColor = Color.White;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.TabStop = false;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new EventHandler(this.Button_Click);
            this.btnSettings.Paint += new PaintEventHandler(this.Button_Paint);
            this.btnSettings.MouseDown += new MouseEventHandler(this.Button_MouseDown);
            this.btnSettings.MouseUp += new MouseEventHandler(this.Button_MouseUp);
            resources.ApplyResources(this.btnSearchAddress, "btnSearchAddress");
            this.btnSearchAddress.BackColor = Color.Transparent;
            this.btnSearchAddress.BackgroundImage = Properties.Resources.settings_btn_address;
            this.btnSearchAddress.FlatAppearance.BorderSize = 0;
            this.btnSearchAddress.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSearchAddress.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSearchAddress.Name = "btnSearchAddress";
            this.btnSearchAddress.TabStop = false;
            this.btnSearchAddress.UseVisualStyleBackColor = false;
            this.btnSearchAddress.Click += new EventHandler(this.Button_Click);
            this.btnSearchAddress.Paint += new PaintEventHandler(this.Button_Paint);
            this.btnSearchAddress.MouseDown += new MouseEventHandler(this.Button_MouseDown);
            this.btnSearchAddress.MouseUp += new MouseEventHandler(this.Button_MouseUp);
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.BackColor = Color.Transparent;
            this.btnUpdate.BackgroundImage = Properties.Resources.settings_btn_menu_2;
            this.btnUpdate.FlatAppearance.BorderSize = 0;
            this.btnUpdate.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnUpdate.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnUpdate.ForeColor = Color.White;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.TabStop = false;
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new EventHandler(this.Button_Click);
            this.btnUpdate.Paint += new PaintEventHandler(this.Button_Paint);
            this.btnUpdate.MouseDown += new MouseEventHandler(this.Button_MouseDown);
            this.btnUpdate.MouseUp += new MouseEventHandler(this.Button_MouseUp);
            resources.ApplyResources(this.pnContent, "pnContent");
            this.pnContent.BackgroundImage = Properties.Resources.app_bacground_blue;
            this.pnContent.Controls.Add(this.btnUpdate);
            this.pnContent.Controls.Add(this.btnSearchAddress);
            this.pnContent.Controls.Add(this.lbInquiryIDField);
            this.pnContent.Controls.Add(this.lbInquiryID);
            this.pnContent.Controls.Add(this.lbMailAddressField);
            this.pnContent.Controls.Add(this.tbMailAddress);
            this.pnContent.Controls.Add(this.lbTelNumberField);
            this.pnContent.Controls.Add(this.tbTelNumber);
            this.pnContent.Controls.Add(this.lbBuildingField);
            this.pnContent.Controls.Add(this.tbHouse);
            this.pnContent.Controls.Add(this.lbLotNumberField);
            this.pnContent.Controls.Add(this.tbBranch);
            this.pnContent.Controls.Add(this.lbAddressField);
            this.pnContent.Controls.Add(this.lbAddress);
            this.pnContent.Controls.Add(this.lbPostalCodeField);
            this.pnContent.Controls.Add(this.tbPostalCode);
            this.pnContent.Controls.Add(this.lbKanaFirstnameField);
            this.pnContent.Controls.Add(this.lbKanaFirstname);
            this.pnContent.Controls.Add(this.lbKanaSurnameField);
            this.pnContent.Controls.Add(this.lbKanaSurname);
            this.pnContent.Controls.Add(this.lbFirstnameField);
            this.pnContent.Controls.Add(this.lbFirstname);
            this.pnContent.Controls.Add(this.lbSurnameField);
            this.pnContent.Controls.Add(this.lbSurname);
            this.pnContent.Controls.Add(this.lbDescription);
            this.pnContent.Controls.Add(this.lbInquiryIDSection);
            this.pnContent.Controls.Add(this.lbAddressSection);
            this.pnContent.Controls.Add(this.lbInforSection);
            this.pnContent.Name = "pnContent";
            resources.ApplyResources(this.lbInquiryIDField, "lbInquiryIDField");
            this.lbInquiryIDField.BackColor = Color.Transparent;
            this.lbInquiryIDField.ForeColor = SystemColors.GrayText;
            this.lbInquiryIDField.Name = "lbInquiryIDField";
            resources.ApplyResources(this.lbInquiryID, "lbInquiryID");
            this.lbInquiryID.BackColor = SystemColors.Window;
            this.lbInquiryID.BorderStyle = BorderStyle.FixedSingle;
            this.lbInquiryID.Name = "lbInquiryID";
            resources.ApplyResources(this.lbMailAddressField, "lbMailAddressField");
            this.lbMailAddressField.BackColor = Color.Transparent;
            this.lbMailAddressField.ForeColor = SystemColors.HotTrack;
            this.lbMailAddressField.Name = "lbMailAddressField";
            resources.ApplyResources(this.tbMailAddress, "tbMailAddress");
            this.tbMailAddress.BorderStyle = BorderStyle.FixedSingle;
            this.tbMailAddress.Name = "tbMailAddress";
            resources.ApplyResources(this.lbTelNumberField, "lbTelNumberField");
            this.lbTelNumberField.BackColor = Color.Transparent;
            this.lbTelNumberField.ForeColor = SystemColors.HotTrack;
            this.lbTelNumberField.Name = "lbTelNumberField";
            resources.ApplyResources(this.tbTelNumber, "tbTelNumber");
            this.tbTelNumber.BorderStyle = BorderStyle.FixedSingle;
            this.tbTelNumber.Name = "tbTelNumber";
            this.tbTelNumber.KeyPress += new KeyPressEventHandler(this.NumberOnly_KeyPress);
            resources.ApplyResources(this.lbBuildingField, "lbBuildingField");
            this.lbBuildingField.BackColor = Color.Transparent;
            this.lbBuildingField.ForeColor = SystemColors.HotTrack;
            this.lbBuildingField.Name = "lbBuildingField";
            resources.ApplyResources(this.tbHouse, "tbHouse");
            this.tbHouse.BorderStyle = BorderStyle.FixedSingle;
            this.tbHouse.Name = "tbHouse";
            resources.ApplyResources(this.lbLotNumberField, "lbLotNumberField");
            this.lbLotNumberField.BackColor = Color.Transparent;
            this.lbLotNumberField.ForeColor = SystemColors.HotTrack;
            this.lbLotNumberField.Name = "lbLotNumberField";
            resources.ApplyResources(this.tbBranch, "tbBranch");
            this.tbBranch.BorderStyle = BorderStyle.FixedSingle;
            this.tbBranch.Name = "tbBranch";
            resources.ApplyResources(this.lbAddressField, "lbAddressField");
            this.lbAddressField.BackColor = Color.Transparent;
            this.lbAddressField.ForeColor = SystemColors.HotTrack;
            this.lbAddressField.Name = "lbAddressField";
            resources.ApplyResources(this.lbAddress, "lbAddress");
            this.lbAddress.BackColor = SystemColors.Window;
            this.lbAddress.BorderStyle = BorderStyle.FixedSingle;
            this.lbAddress.Name = "lbAddress";
            resources.ApplyResources(this.lbPostalCodeField, "lbPostalCodeField");
            this.lbPostalCodeField.BackColor = Color.Transparent;
            this.lbPostalCodeField.ForeColor = SystemColors.HotTrack;
            this.lbPostalCodeField.Name = "lbPostalCodeField";
            resources.ApplyResources(this.tbPostalCode, "tbPostalCode");
            this.tbPostalCode.BorderStyle = BorderStyle.FixedSingle;
            this.tbPostalCode.Name = "tbPostalCode";
            this.tbPostalCode.KeyPress += new KeyPressEventHandler(this.NumberOnly_KeyPress);
            resources.ApplyResources(this.lbKanaFirstnameField, "lbKanaFirstnameField");
            this.lbKanaFirstnameField.BackColor = Color.Transparent;
            this.lbKanaFirstnameField.ForeColor = SystemColors.GrayText;
            this.lbKanaFirstnameField.Name = "lbKanaFirstnameField";
            resources.ApplyResources(this.lbKanaFirstname, "lbKanaFirstname");
            this.lbKanaFirstname.BackColor = SystemColors.Window;
            this.lbKanaFirstname.BorderStyle = BorderStyle.FixedSingle;
            this.lbKanaFirstname.Name = "lbKanaFirstname";
            resources.ApplyResources(this.lbKanaSurnameField, "lbKanaSurnameField");
            this.lbKanaSurnameField.BackColor = Color.Transparent;
            this.lbKanaSurnameField.ForeColor = SystemColors.GrayText;
            this.lbKanaSurnameField.Name = "lbKanaSurnameField";
            resources.ApplyResources(this.lbKanaSurname, "lbKanaSurname");
            this.lbKanaSurname.BackColor = SystemColors.Window;
            this.lbKanaSurname.BorderStyle = BorderStyle.FixedSingle;
            this.lbKanaSurname.Name = "lbKanaSurname";
            resources.ApplyResources(this.lbFirstnameField, "lbFirstnameField");
            this.lbFirstnameField.BackColor = Color.Transparent;
            this.lbFirstnameField.ForeColor = SystemColors.GrayText;
            this.lbFirstnameField.Name = "lbFirstnameField";
            resources.ApplyResources(this.lbFirstname, "lbFirstname");
            this.lbFirstname.BackColor = SystemColors.Window;
            this.lbFirstname.BorderStyle = BorderStyle.FixedSingle;
            this.lbFirstname.Name = "lbFirstname";
            resources.ApplyResources(this.lbSurnameField, "lbSurnameField");
            this.lbSurnameField.BackColor = Color.Transparent;
            this.lbSurnameField.ForeColor = SystemColors.GrayText;
            this.lbSurnameField.Name = "lbSurnameField";
            resources.ApplyResources(this.lbSurname, "lbSurname");
            this.lbSurname.BackColor = SystemColors.Window;
            this.lbSurname.BorderStyle = BorderStyle.FixedSingle;
            this.lbSurname.Name = "lbSurname";
            resources.ApplyResources(this.lbDescription, "lbDescription");
            this.lbDescription.BackColor = Color.Transparent;
            this.lbDescription.Name = "lbDescription";
            resources.ApplyResources(this.lbInquiryIDSection, "lbInquiryIDSection");
            this.lbInquiryIDSection.BackColor = Color.Transparent;
            this.lbInquiryIDSection.Name = "lbInquiryIDSection";
            resources.ApplyResources(this.lbAddressSection, "lbAddressSection");
            this.lbAddressSection.BackColor = Color.Transparent;
            this.lbAddressSection.Name = "lbAddressSection";
            resources.ApplyResources(this.lbInforSection, "lbInforSection");
            this.lbInforSection.BackColor = Color.Transparent;
            this.lbInforSection.Name = "lbInforSection";
            resources.ApplyResources(this.pnHeader, "panel2");
            this.pnHeader.BackgroundImage = Properties.Resources.header_background;
            this.pnHeader.Controls.Add(this.btnSettings);
            this.pnHeader.Controls.Add(this.lbTitle);
            this.pnHeader.Name = "panel2";
            resources.ApplyResources(this.lbTitle, "lbTitle");
            this.lbTitle.BackColor = Color.Transparent;
            this.lbTitle.ForeColor = Color.White;
            this.lbTitle.Name = "lbTitle";
            resources.ApplyResources(this.lbValidationError, "lbValidationError");
            this.lbValidationError.ForeColor = Color.Red;
            this.lbValidationError.Name = "lbValidationError";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(this.pnHeader);
            base.Controls.Add(this.lbValidationError);
            base.Controls.Add(this.pnContent);
            base.Name = "SettingsPersonalInformation";
            this.pnContent.ResumeLayout(false);
            this.pnContent.PerformLayout();
            this.pnHeader.ResumeLayout(false);
            this.pnHeader.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
