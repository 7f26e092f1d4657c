namespace pritaFen.Properties {
    /// <summary>
    ///   指定された型指定のリソースをルックアップするためのキーとインデックスのメソッドなどを
    ///   備えた、厳密に型指定されたリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して、自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("pritaFen.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap app_bacground_black {
            get {
                object obj = ResourceManager.GetObject("app_bacground_black", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap app_bacground_blue {
            get {
                object obj = ResourceManager.GetObject("app_bacground_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap app_tab_contacts {
            get {
                object obj = ResourceManager.GetObject("app_tab_contacts", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap app_tab_contacts_eng {
            get {
                object obj = ResourceManager.GetObject("app_tab_contacts_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap app_tab_contacts_on {
            get {
                object obj = ResourceManager.GetObject("app_tab_contacts_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap app_tab_contacts_on_eng {
            get {
                object obj = ResourceManager.GetObject("app_tab_contacts_on_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap app_tab_favorite {
            get {
                object obj = ResourceManager.GetObject("app_tab_favorite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap app_tab_favorite_eng {
            get {
                object obj = ResourceManager.GetObject("app_tab_favorite_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap app_tab_favorite_on {
            get {
                object obj = ResourceManager.GetObject("app_tab_favorite_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap app_tab_favorite_on_eng {
            get {
                object obj = ResourceManager.GetObject("app_tab_favorite_on_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap app_tab_keypad {
            get {
                object obj = ResourceManager.GetObject("app_tab_keypad", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap app_tab_keypad_eng {
            get {
                object obj = ResourceManager.GetObject("app_tab_keypad_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap app_tab_keypad_on {
            get {
                object obj = ResourceManager.GetObject("app_tab_keypad_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap app_tab_keypad_on_eng {
            get {
                object obj = ResourceManager.GetObject("app_tab_keypad_on_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap app_tab_recents {
            get {
                object obj = ResourceManager.GetObject("app_tab_recents", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap app_tab_recents_eng {
            get {
                object obj = ResourceManager.GetObject("app_tab_recents_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap app_tab_recents_on {
            get {
                object obj = ResourceManager.GetObject("app_tab_recents_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap app_tab_recents_on_eng {
            get {
                object obj = ResourceManager.GetObject("app_tab_recents_on_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap app_tab_settings {
            get {
                object obj = ResourceManager.GetObject("app_tab_settings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap app_tab_settings_eng {
            get {
                object obj = ResourceManager.GetObject("app_tab_settings_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap app_tab_settings_on {
            get {
                object obj = ResourceManager.GetObject("app_tab_settings_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap app_tab_settings_on_eng {
            get {
                object obj = ResourceManager.GetObject("app_tab_settings_on_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap back_button {
            get {
                object obj = ResourceManager.GetObject("back_button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_asterisk {
            get {
                object obj = ResourceManager.GetObject("call_btn_asterisk", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_asterisk_on {
            get {
                object obj = ResourceManager.GetObject("call_btn_asterisk_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_audio {
            get {
                object obj = ResourceManager.GetObject("call_btn_audio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_audio_eng {
            get {
                object obj = ResourceManager.GetObject("call_btn_audio_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_audio_on {
            get {
                object obj = ResourceManager.GetObject("call_btn_audio_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_audio_on_eng {
            get {
                object obj = ResourceManager.GetObject("call_btn_audio_on_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_contacts {
            get {
                object obj = ResourceManager.GetObject("call_btn_contacts", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_contacts_1 {
            get {
                object obj = ResourceManager.GetObject("call_btn_contacts_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_contacts_eng {
            get {
                object obj = ResourceManager.GetObject("call_btn_contacts_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_contacts_on {
            get {
                object obj = ResourceManager.GetObject("call_btn_contacts_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_contacts_on_eng {
            get {
                object obj = ResourceManager.GetObject("call_btn_contacts_on_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_hangup {
            get {
                object obj = ResourceManager.GetObject("call_btn_hangup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_hangup_eng {
            get {
                object obj = ResourceManager.GetObject("call_btn_hangup_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_hangup_on {
            get {
                object obj = ResourceManager.GetObject("call_btn_hangup_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_hangup_on_eng {
            get {
                object obj = ResourceManager.GetObject("call_btn_hangup_on_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_hold {
            get {
                object obj = ResourceManager.GetObject("call_btn_hold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_hold_eng {
            get {
                object obj = ResourceManager.GetObject("call_btn_hold_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_hold_on {
            get {
                object obj = ResourceManager.GetObject("call_btn_hold_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_hold_on_eng {
            get {
                object obj = ResourceManager.GetObject("call_btn_hold_on_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_keypad {
            get {
                object obj = ResourceManager.GetObject("call_btn_keypad", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_keypad_eng {
            get {
                object obj = ResourceManager.GetObject("call_btn_keypad_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_keypad_on {
            get {
                object obj = ResourceManager.GetObject("call_btn_keypad_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_keypad_on_eng {
            get {
                object obj = ResourceManager.GetObject("call_btn_keypad_on_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_mute {
            get {
                object obj = ResourceManager.GetObject("call_btn_mute", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_mute_eng {
            get {
                object obj = ResourceManager.GetObject("call_btn_mute_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_mute_on {
            get {
                object obj = ResourceManager.GetObject("call_btn_mute_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_mute_on_eng {
            get {
                object obj = ResourceManager.GetObject("call_btn_mute_on_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_none {
            get {
                object obj = ResourceManager.GetObject("call_btn_none", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_none_on {
            get {
                object obj = ResourceManager.GetObject("call_btn_none_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_number0 {
            get {
                object obj = ResourceManager.GetObject("call_btn_number0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_number0_on {
            get {
                object obj = ResourceManager.GetObject("call_btn_number0_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_number1 {
            get {
                object obj = ResourceManager.GetObject("call_btn_number1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_number1_on {
            get {
                object obj = ResourceManager.GetObject("call_btn_number1_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_number2 {
            get {
                object obj = ResourceManager.GetObject("call_btn_number2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_number2_on {
            get {
                object obj = ResourceManager.GetObject("call_btn_number2_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_number3 {
            get {
                object obj = ResourceManager.GetObject("call_btn_number3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_number3_on {
            get {
                object obj = ResourceManager.GetObject("call_btn_number3_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_number4 {
            get {
                object obj = ResourceManager.GetObject("call_btn_number4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_number4_on {
            get {
                object obj = ResourceManager.GetObject("call_btn_number4_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_number5 {
            get {
                object obj = ResourceManager.GetObject("call_btn_number5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_number5_on {
            get {
                object obj = ResourceManager.GetObject("call_btn_number5_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_number6 {
            get {
                object obj = ResourceManager.GetObject("call_btn_number6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_number6_on {
            get {
                object obj = ResourceManager.GetObject("call_btn_number6_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_number7 {
            get {
                object obj = ResourceManager.GetObject("call_btn_number7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_number7_on {
            get {
                object obj = ResourceManager.GetObject("call_btn_number7_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_number8 {
            get {
                object obj = ResourceManager.GetObject("call_btn_number8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_number8_on {
            get {
                object obj = ResourceManager.GetObject("call_btn_number8_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_number9 {
            get {
                object obj = ResourceManager.GetObject("call_btn_number9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_number9_on {
            get {
                object obj = ResourceManager.GetObject("call_btn_number9_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_sharp {
            get {
                object obj = ResourceManager.GetObject("call_btn_sharp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_btn_sharp_on {
            get {
                object obj = ResourceManager.GetObject("call_btn_sharp_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_control_panel_icon_parkhold_2x {
            get {
                object obj = ResourceManager.GetObject("call_control_panel_icon_parkhold_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap call_control_panel_icon_trans_2x {
            get {
                object obj = ResourceManager.GetObject("call_control_panel_icon_trans_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap config_mic_max {
            get {
                object obj = ResourceManager.GetObject("config_mic_max", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap config_mic_min {
            get {
                object obj = ResourceManager.GetObject("config_mic_min", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap config_spk_max {
            get {
                object obj = ResourceManager.GetObject("config_spk_max", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap config_spk_min {
            get {
                object obj = ResourceManager.GetObject("config_spk_min", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap contacts_btn_add {
            get {
                object obj = ResourceManager.GetObject("contacts_btn_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap contacts_btn_add_on {
            get {
                object obj = ResourceManager.GetObject("contacts_btn_add_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap contacts_pb_user {
            get {
                object obj = ResourceManager.GetObject("contacts_pb_user", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap forward_button {
            get {
                object obj = ResourceManager.GetObject("forward_button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap free_call {
            get {
                object obj = ResourceManager.GetObject("free_call", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap group_btn_footer {
            get {
                object obj = ResourceManager.GetObject("group_btn_footer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap group_btn_footer_on {
            get {
                object obj = ResourceManager.GetObject("group_btn_footer_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap group_pb_footer {
            get {
                object obj = ResourceManager.GetObject("group_pb_footer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap group_pb_header {
            get {
                object obj = ResourceManager.GetObject("group_pb_header", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap header_background {
            get {
                object obj = ResourceManager.GetObject("header_background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap header_btn_add {
            get {
                object obj = ResourceManager.GetObject("header_btn_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap header_btn_add_on {
            get {
                object obj = ResourceManager.GetObject("header_btn_add_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap header_btn_common {
            get {
                object obj = ResourceManager.GetObject("header_btn_common", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap header_btn_common_on {
            get {
                object obj = ResourceManager.GetObject("header_btn_common_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap header_btn_down {
            get {
                object obj = ResourceManager.GetObject("header_btn_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap header_btn_down_on {
            get {
                object obj = ResourceManager.GetObject("header_btn_down_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap header_btn_menu {
            get {
                object obj = ResourceManager.GetObject("header_btn_menu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap header_btn_menu_on {
            get {
                object obj = ResourceManager.GetObject("header_btn_menu_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap header_btn_up {
            get {
                object obj = ResourceManager.GetObject("header_btn_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap header_btn_up_on {
            get {
                object obj = ResourceManager.GetObject("header_btn_up_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon {
            get {
                object obj = ResourceManager.GetObject("icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon1 {
            get {
                object obj = ResourceManager.GetObject("icon1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap illust_0207_01 {
            get {
                object obj = ResourceManager.GetObject("illust_0207_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap illust_0207_01_eng {
            get {
                object obj = ResourceManager.GetObject("illust_0207_01_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap incoming_btn_accept {
            get {
                object obj = ResourceManager.GetObject("incoming_btn_accept", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap incoming_btn_accept_eng {
            get {
                object obj = ResourceManager.GetObject("incoming_btn_accept_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap incoming_btn_accept_on {
            get {
                object obj = ResourceManager.GetObject("incoming_btn_accept_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap incoming_btn_accept_on_eng {
            get {
                object obj = ResourceManager.GetObject("incoming_btn_accept_on_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap incoming_btn_reject {
            get {
                object obj = ResourceManager.GetObject("incoming_btn_reject", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap incoming_btn_reject_eng {
            get {
                object obj = ResourceManager.GetObject("incoming_btn_reject_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap incoming_btn_reject_on {
            get {
                object obj = ResourceManager.GetObject("incoming_btn_reject_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap incoming_btn_reject_on_eng {
            get {
                object obj = ResourceManager.GetObject("incoming_btn_reject_on_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap incoming_dlg_background {
            get {
                object obj = ResourceManager.GetObject("incoming_dlg_background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap incoming_dlg_picture {
            get {
                object obj = ResourceManager.GetObject("incoming_dlg_picture", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_123 {
            get {
                object obj = ResourceManager.GetObject("index_btn_123", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_123_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_123_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_abc {
            get {
                object obj = ResourceManager.GetObject("index_btn_abc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_abc_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_abc_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_en_a {
            get {
                object obj = ResourceManager.GetObject("index_btn_en_a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_en_a_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_en_a_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_en_d {
            get {
                object obj = ResourceManager.GetObject("index_btn_en_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_en_d_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_en_d_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_en_etc {
            get {
                object obj = ResourceManager.GetObject("index_btn_en_etc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_en_etc_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_en_etc_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_en_g {
            get {
                object obj = ResourceManager.GetObject("index_btn_en_g", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_en_g_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_en_g_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_en_j {
            get {
                object obj = ResourceManager.GetObject("index_btn_en_j", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_en_j_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_en_j_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_en_m {
            get {
                object obj = ResourceManager.GetObject("index_btn_en_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_en_m_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_en_m_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_en_p {
            get {
                object obj = ResourceManager.GetObject("index_btn_en_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_en_p_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_en_p_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_en_t {
            get {
                object obj = ResourceManager.GetObject("index_btn_en_t", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_en_t_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_en_t_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_en_z {
            get {
                object obj = ResourceManager.GetObject("index_btn_en_z", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_en_z_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_en_z_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_a {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_a_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_a_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_etc {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_etc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_etc_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_etc_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_ha {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_ha", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_ha_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_ha_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_ka {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_ka", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_ka_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_ka_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_ma {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_ma", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_ma_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_ma_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_na {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_na", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_na_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_na_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_ra {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_ra", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_ra_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_ra_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_sa {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_sa", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_sa_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_sa_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_ta {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_ta", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_ta_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_ta_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_wa {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_wa", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_wa_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_wa_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_ya {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_ya", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_btn_kana_ya_on {
            get {
                object obj = ResourceManager.GetObject("index_btn_kana_ya_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_asterisk {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_asterisk", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_asterisk_on {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_asterisk_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_delete {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_delete_on {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_delete_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_number0 {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_number0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_number0_on {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_number0_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_number1 {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_number1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_number1_on {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_number1_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_number2 {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_number2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_number2_on {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_number2_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_number3 {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_number3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_number3_on {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_number3_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_number4 {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_number4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_number4_on {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_number4_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_number5 {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_number5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_number5_on {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_number5_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_number6 {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_number6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_number6_on {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_number6_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_number7 {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_number7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_number7_on {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_number7_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_number8 {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_number8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_number8_on {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_number8_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_number9 {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_number9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_number9_on {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_number9_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_outgoing {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_outgoing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_outgoing_disabled {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_outgoing_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_outgoing_on {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_outgoing_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_sharp {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_sharp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_btn_sharp_on {
            get {
                object obj = ResourceManager.GetObject("keypad_btn_sharp_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_pb_background {
            get {
                object obj = ResourceManager.GetObject("keypad_pb_background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad_pb_background_free {
            get {
                object obj = ResourceManager.GetObject("keypad_pb_background_free", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap list_btn_delete {
            get {
                object obj = ResourceManager.GetObject("list_btn_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap list_btn_delete_eng {
            get {
                object obj = ResourceManager.GetObject("list_btn_delete_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap list_btn_delete_on {
            get {
                object obj = ResourceManager.GetObject("list_btn_delete_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap list_btn_delete_on_eng {
            get {
                object obj = ResourceManager.GetObject("list_btn_delete_on_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap list_btn_move {
            get {
                object obj = ResourceManager.GetObject("list_btn_move", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap list_btn_move_on {
            get {
                object obj = ResourceManager.GetObject("list_btn_move_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap list_btn_select_1 {
            get {
                object obj = ResourceManager.GetObject("list_btn_select_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap list_btn_select_2 {
            get {
                object obj = ResourceManager.GetObject("list_btn_select_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap list_pb_check {
            get {
                object obj = ResourceManager.GetObject("list_pb_check", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap menu_btn_black {
            get {
                object obj = ResourceManager.GetObject("menu_btn_black", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap menu_btn_black_on {
            get {
                object obj = ResourceManager.GetObject("menu_btn_black_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap menu_btn_gray {
            get {
                object obj = ResourceManager.GetObject("menu_btn_gray", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap menu_btn_gray_disable {
            get {
                object obj = ResourceManager.GetObject("menu_btn_gray_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap menu_btn_gray_on {
            get {
                object obj = ResourceManager.GetObject("menu_btn_gray_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap recents_btn_outgoing {
            get {
                object obj = ResourceManager.GetObject("recents_btn_outgoing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap recents_btn_outgoing_eng {
            get {
                object obj = ResourceManager.GetObject("recents_btn_outgoing_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap recents_btn_outgoing_on {
            get {
                object obj = ResourceManager.GetObject("recents_btn_outgoing_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap recents_btn_outgoing_on_eng {
            get {
                object obj = ResourceManager.GetObject("recents_btn_outgoing_on_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap recents_pb_callback {
            get {
                object obj = ResourceManager.GetObject("recents_pb_callback", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap recents_pb_missed {
            get {
                object obj = ResourceManager.GetObject("recents_pb_missed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap recents_pb_time {
            get {
                object obj = ResourceManager.GetObject("recents_pb_time", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap search_pb_glass {
            get {
                object obj = ResourceManager.GetObject("search_pb_glass", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_btn_address {
            get {
                object obj = ResourceManager.GetObject("settings_btn_address", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_btn_address_eng {
            get {
                object obj = ResourceManager.GetObject("settings_btn_address_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_btn_address_on {
            get {
                object obj = ResourceManager.GetObject("settings_btn_address_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_btn_address_on_eng {
            get {
                object obj = ResourceManager.GetObject("settings_btn_address_on_eng", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_btn_menu_1 {
            get {
                object obj = ResourceManager.GetObject("settings_btn_menu_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_btn_menu_1_on {
            get {
                object obj = ResourceManager.GetObject("settings_btn_menu_1_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_btn_menu_2 {
            get {
                object obj = ResourceManager.GetObject("settings_btn_menu_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_btn_menu_2_on {
            get {
                object obj = ResourceManager.GetObject("settings_btn_menu_2_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_btn_menu_3 {
            get {
                object obj = ResourceManager.GetObject("settings_btn_menu_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_btn_menu_3_on {
            get {
                object obj = ResourceManager.GetObject("settings_btn_menu_3_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_btn_play {
            get {
                object obj = ResourceManager.GetObject("settings_btn_play", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_btn_play_on {
            get {
                object obj = ResourceManager.GetObject("settings_btn_play_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_btn_reload {
            get {
                object obj = ResourceManager.GetObject("settings_btn_reload", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_btn_stop {
            get {
                object obj = ResourceManager.GetObject("settings_btn_stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_btn_stop_on {
            get {
                object obj = ResourceManager.GetObject("settings_btn_stop_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_btn_toggle_off {
            get {
                object obj = ResourceManager.GetObject("settings_btn_toggle_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_btn_toggle_on {
            get {
                object obj = ResourceManager.GetObject("settings_btn_toggle_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_tab_common {
            get {
                object obj = ResourceManager.GetObject("settings_tab_common", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_tab_common_on {
            get {
                object obj = ResourceManager.GetObject("settings_tab_common_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap setup_anim_start {
            get {
                object obj = ResourceManager.GetObject("setup_anim_start", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap setup_pb_finish {
            get {
                object obj = ResourceManager.GetObject("setup_pb_finish", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap signup_anim_wait {
            get {
                object obj = ResourceManager.GetObject("signup_anim_wait", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap signup_pb_welcome {
            get {
                object obj = ResourceManager.GetObject("signup_pb_welcome", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap startup_btn_blue {
            get {
                object obj = ResourceManager.GetObject("startup_btn_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap startup_btn_blue_on {
            get {
                object obj = ResourceManager.GetObject("startup_btn_blue_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap startup_btn_green {
            get {
                object obj = ResourceManager.GetObject("startup_btn_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap startup_btn_green_2 {
            get {
                object obj = ResourceManager.GetObject("startup_btn_green_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap startup_btn_green_2_on {
            get {
                object obj = ResourceManager.GetObject("startup_btn_green_2_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap startup_btn_green_on {
            get {
                object obj = ResourceManager.GetObject("startup_btn_green_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap startup_btn_orange {
            get {
                object obj = ResourceManager.GetObject("startup_btn_orange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap startup_btn_orange_on {
            get {
                object obj = ResourceManager.GetObject("startup_btn_orange_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap startup_btn_red {
            get {
                object obj = ResourceManager.GetObject("startup_btn_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap startup_btn_red_on {
            get {
                object obj = ResourceManager.GetObject("startup_btn_red_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
