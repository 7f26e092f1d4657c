/*
 * Provides a sound settings panel for calls. It lists input and output sound devices reported by
 * the CallControl singleton, sets microphone and speaker volume, chooses a ringtone file and a
 * hold tone, and previews them through SoundElements. SettingsRegistry holds the shared state: at
 * construction and whenever panel1's visibility changes, initCombobox rebuilds the device lists,
 * selects the stored devices and pushes the device and volume back to the engine. Change handlers
 * then apply each edit to the engine at once and store it. The localized label for key
 * STR_S6_10_11 and the engine name "DefaultDevice" are converted into each other wherever a device
 * name crosses between UI, registry and engine.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using pritaFen.Properties;

namespace pritaFen
{
    public class SettingsSound : UserControl
    {
        private IContainer components = null;
        private Panel panel2;
        private Button btnSettings;
        private Label label1;
        private Label label3;
        private Label label4;
        private Label label6;
        private ToggleSwitch toggleRingtone;
        public TrackBar trackBar_Spk;
        public TrackBar trackBar_Mic;
        private Label label2;
        private Label label7;
        private TextBox tb_RingingFile;
        private Button btnRingingFileSelect;
        private Label label8;
        private Label label10;
        private ComboBox ddlOutDevice;
        private ComboBox ddlInDevice;
        public Button btnRingingPlay;
        public Button btnHoldPlay;
        private ComboBox ddlHoldTone;
        private Label lbSpk;
        private Label lbMic;
        private Panel panel1;
        private PictureBox pictureBox1;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        public Button btnHoldStop;
        public Button btnRingingStop;

        /// <summary>
        /// Pairs a device name from the engine with its position in the engine's device
        /// enumeration; ID is the index passed to GetSoundDeviceName.
        /// </summary>
        public class DeviceItem
        {
            public string Name { get; set; }
            public int ID { get; set; }
        }

        #region --- 構造体宣言 ---
        /// <summary>
        /// Pack = 2 aligns fields on 2-byte boundaries, and szPname is marshalled as a fixed inline
        /// buffer of 32 characters whose width CharSet.Auto chooses for the platform.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Auto)]
        private struct WaveCaps
        {
            public short wMid;
            public short wPid;
            public uint vDriverVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]  //szPnameのメモリのサイズは32。
            public string szPname;
            public int dwFormats;
            public short wChannels;
            public short wReserved1;
            public int dwSupport;
        }
        #endregion
        public SettingsSound()
        {
            // Controls must exist before anything below touches them.
            InitializeComponent();

            /// regeditを参照し、レジストリからの値でToggleSwitchの初期化を行う。
            SettingsRegistry.getRingtone();
            // The Changed handler is attached before initialize, so any Changed raised while the
            // switch takes its initial state reaches toggleRingtone_Changed.
            toggleRingtone.Changed += new ToggleSwitch.ChangeEventHandler(toggleRingtone_Changed);
            MainForm.bRingtone = SettingsRegistry.getRingtone();
            toggleRingtone.initialize("", "", MainForm.bRingtone);
            tb_RingingFile.Text = SettingsRegistry.getFileRinging();
			// The three entries must be added before SelectedIndex is set, so the stored hold
			// index must be 0 to 2 or -1; any other value makes the assignment throw.
			ddlHoldTone.Items.Add(LogArchive.Localizer.getString("STR_S6_10_15"));
            ddlHoldTone.Items.Add(LogArchive.Localizer.getString("STR_S6_10_14"));
            ddlHoldTone.Items.Add(LogArchive.Localizer.getString("STR_S6_10_13"));
            ddlHoldTone.SelectedIndex = SettingsRegistry.getFileHold();
            ddlHoldTone.DropDownStyle = ComboBoxStyle.DropDownList;

            /// サウンドに関する設定の項目を初期化する。
            initCombobox();

            // These handlers are attached only after initCombobox has already set the track bar
            // values, so the first load does not call SetVolume a second time or write the volumes
            // back; later reloads from SettingsSound_VisibleChanged do fire them.
            trackBar_Spk.ValueChanged += new EventHandler(trackBar_Spk_ValueChanged);
            trackBar_Mic.ValueChanged += new EventHandler(trackBar_Mic_ValueChanged);
        }
        /// <MODIFY>
        /// 通話UIの場合と、UCSettingsの場合を区分したコントロールを行う。
        /// </MODIFY>
        public void setControl()
        {
            // Takes effect only once the control has a parent, so this must be called after the
            // control is added to its host; with any other parent nothing changes.
            if (this.Parent != null && this.Parent.Name == "CallForm")
            {
                toggleRingtone.Visible = false;
                btnHoldPlay.Visible = false;
                btnHoldStop.Visible = false;
                btnRingingFileSelect.Visible = false;
                btnRingingPlay.Visible = false;
                btnRingingStop.Visible = false;
                ddlHoldTone.Enabled = false;
                tb_RingingFile.Enabled = false;
                // In the call UI the header button hides the panel instead of returning to the
                // settings screen (see btn_Click), so it gets a different caption.
                btnSettings.Text = LogArchive.Localizer.getString("STR_S11_2_5");
            }
        }
        #region --- ボタンマウスイベント ---
        private void btn_MouseMove(Object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
            base.OnMouseMove(e);
        }
        private void lbm_MouseMove(Object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
            base.OnMouseMove(e);
        }

        #endregion

        #region --- トラックバーイベント ---

        /// <summary>
        /// スピーカー音声ボリュームバーの値を更新
        /// </summary>
        private void trackBar_Spk_ValueChanged(object sender, EventArgs e)
        {
            // Applies the volume to the output device stored in the registry, not to the one shown
            // in ddlOutDevice; the two match only after ddlOutDevice_SelectedIndexChanged has
            // stored a selection successfully.
            int val = trackBar_Spk.Value;
            string DeviceName = SettingsRegistry.getOutDevice();
            // The registry may hold either the localized default label or "DefaultDevice"; both
            // end up as "DefaultDevice" for the engine.
            if (DeviceName == LogArchive.Localizer.getString("STR_S6_10_11")) { DeviceName = "DefaultDevice"; }
            int ret = CallControl.GetInstance().SetVolume(CallControl.CC_DEVTYPE_SPEAKER, DeviceName, val);
            Log.Trace("SetVolume(SPK) ret = " + ret + " / val = " + val + " / DeviceName = " + DeviceName);
            lbSpk.Text = val.ToString();
            // The speaker volume is stored under the ring volume setting, which initCombobox reads
            // back for trackBar_Spk.
            SettingsRegistry.setVolumeRing(val);
        }

        /// <summary>
        /// マイクボリュームバーの値を更新
        /// </summary>
        private void trackBar_Mic_ValueChanged(object sender, EventArgs e)
        {
            int val = trackBar_Mic.Value;
            // Same flow as the speaker handler, using the stored input device and the microphone
            // device type.
            string DeviceName = SettingsRegistry.getInDevice();
            if (DeviceName == LogArchive.Localizer.getString("STR_S6_10_11")) { DeviceName = "DefaultDevice"; }
            int ret = CallControl.GetInstance().SetVolume(CallControl.CC_DEVTYPE_MIC, DeviceName, val);
            Log.Trace("SetVolume(MIC) ret = " + ret + "/ val = " + val + " / DeviceName = " + DeviceName);
            lbMic.Text = val.ToString();
            SettingsRegistry.setVolumeMic(val);
        }
        #endregion
        /// <summary>
        /// 着信音の状態を変更する要請
        /// </summary>
        private void toggleRingtone_Changed(object sender, EventArgs e)
        {
            // Inverts the stored value instead of reading the switch state, so it stays correct
            // only while each Changed event matches exactly one flip and the registry is not
            // changed elsewhere in between.
            MainForm.bRingtone = !SettingsRegistry.getRingtone();
            SettingsRegistry.setRingtone(MainForm.bRingtone);
        }

        /// <summary>
        /// 通話設定変更ボタンがクリックされた場合の処理
        /// 現在選択されている項目の値でレジストリを更新する。
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            // Only btnSettings is wired to this handler; any other name falls through without
            // action.
            string name = ((Button)sender).Name;

            if (name == "btnSettings")
            {
                // A non-zero return means the ringtone file was not accepted. Outside CallForm
                // this shows the error and returns before any other setting is saved; inside
                // CallForm saving continues.
                int ret = SettingsRegistry.setFileRinging(tb_RingingFile.Text);
                // Parent is dereferenced without a null check, so this handler expects the control
                // to be hosted.
                if (ret != 0 && this.Parent.Name != "CallForm")
                {
                    /// ファイルが無い場合は、設定せず、エラーダイアログを出す
                    MainForm.ErrorDialog(LogArchive.Localizer.getString("E_SND_NOTFOUND"), 0);
                    return;
                }
                // Saves every field again, even those already saved by the change handlers, so the
                // registry matches what is on screen at the moment of the click.
                SettingsRegistry.setFileHold(ddlHoldTone.SelectedIndex);
                SettingsRegistry.setVolumeMic(trackBar_Mic.Value);
                SettingsRegistry.setVolumeRing(trackBar_Spk.Value);
                if(ddlInDevice.SelectedItem != null)
                {
                    SettingsRegistry.setInDevice(ddlInDevice.SelectedItem.ToString());
                }
                if(ddlOutDevice.SelectedItem != null)
                {
                    SettingsRegistry.setOutDevice(ddlOutDevice.SelectedItem.ToString());
                }
                // In the call UI the panel just hides itself; elsewhere Parent must be a Settings
                // instance, or the cast throws.
                if(this.Parent.Name == "CallForm")
                {
                    this.Hide();
                    return;
                }
                ((Settings)this.Parent).showSettings();
            }
        }

        #region --- ボタンペイント ---
        private void btn_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press swaps in the pressed image; btn_MouseUp restores the normal image
            // on any release.
            if (e.Button != MouseButtons.Left)
                return;
            Button InButton = (Button)sender;
            // The button's Name chooses the image pair: play buttons, stop buttons, and every
            // other wired button (btnSettings, btnRingingFileSelect) use the common header image.
            switch (InButton.Name)
            {
                case "btnRingingPlay":
                case "btnHoldPlay":
                    InButton.BackgroundImage = Resources.settings_btn_play_on;
                    break;
                case "btnRingingStop":
                case "btnHoldStop":
                    InButton.BackgroundImage = Resources.settings_btn_stop_on;
                    break;
                default:
                    InButton.BackgroundImage = Resources.header_btn_common_on;
                    break;
            }

        }
        private void btn_MouseUp(object sender, MouseEventArgs e)
        {
            Button InButton = (Button)sender;
            switch (InButton.Name)
            {
                case "btnRingingPlay":
                case "btnHoldPlay":
                    InButton.BackgroundImage = Resources.settings_btn_play;
                    break;
                case "btnRingingStop":
                case "btnHoldStop":
                    InButton.BackgroundImage = Resources.settings_btn_stop;
                    break;
                default:
                    InButton.BackgroundImage = Resources.header_btn_common;
                    break;
            }
        }

        /// <summary>
        /// Paints the button by hand: the background image is stretched over the whole client area,
        /// then the text is drawn centred both ways in a 14-pixel font in the button's ForeColor.
        /// BackgroundImage must be set, because DrawImage throws on null.
        /// </summary>
        private void button_Paint(object sender, PaintEventArgs e)
        {
            Button button = (Button)sender;
            e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            Brush brush = new SolidBrush(button.ForeColor);
            Font font = new System.Drawing.Font("MS UI Gothic", 14, GraphicsUnit.Pixel);
            e.Graphics.DrawString(button.Text, font, brush, button.ClientRectangle, sf);
            brush.Dispose();
        }
        #endregion
        /// <summary>
        /// 着音選択ボタンがクリックされた場合の処理
        /// </summary>
        private void btnRingingFileSelect_Click(object sender, EventArgs e)
        {
            string strFileName;
            // Returns an empty string when the dialog is cancelled or the file is not a .wav, and
            // nothing changes then.
            strFileName = openFileDialog();
            if (strFileName.Length > 0)
            {
                /// パスが取得できた場合に、設定操作を行う。
                tb_RingingFile.Text = strFileName;
                // The path stays in the text box even when the registry rejects it, so a later
                // btnSettings click tries it again and reports the error there.
                int ret = SettingsRegistry.setFileRinging(tb_RingingFile.Text);
                if (ret != 0)
                {
                    /// ファイルが無い場合は、設定せず、エラーダイアログを出す
                    MainForm.ErrorDialog(LogArchive.Localizer.getString("E_SND_NOTFOUND"), 0);
                }
            }
        }

        /// <summary>
        /// 保留音の選択項目が変更された場合の処理
        /// </summary>
        private void ddlHoldTone_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs also when the constructor or initCombobox assigns SelectedIndex, not only on
            // user selection.
            SettingsRegistry.setFileHold(ddlHoldTone.SelectedIndex);
            #region 電話を掛ける際にも適用をかける
            // Passes the engine only the part of HoldPath starting at the last "sounds", e.g.
            // "C:\app\sounds\hold.wav" gives "sounds\hold.wav". If "sounds" is missing (-1) or the
            // path starts with it (0), nothing is sent to the engine.
            int i = SoundElements.GetInstance().HoldPath.LastIndexOf("sounds");
            if (i > 0)
            {
                string strstrPath = SoundElements.GetInstance().HoldPath.Substring(i);
                int ret = CallControl.GetInstance().SetPropertyString(CallControl.CCPROP_HOLD_WAV_FILE, strstrPath);
                if (ret != 0)
                {
                    Log.Error("SettingSound : CCSetPropertyString(CCPROP_HOLD_WAV_FILE) failed with error " + ret + "Name:" + SoundElements.GetInstance().HoldPath);
                }
            }
            #endregion
        }

        /// <summary>
        /// 呼び出し音の試聴ボタンがクリックされた場合の処理
        /// </summary>
        private void btnRingingPlay_Click(object sender, EventArgs e)
        {
            // An empty path is refused before Play is called, with the same not-found dialog as a
            // missing file.
            if (String.IsNullOrEmpty(tb_RingingFile.Text))
            {
                Log.Error(MethodBase.GetCurrentMethod().Name + " - tb_RingFile.Text is empty");
                MainForm.ErrorDialog(LogArchive.Localizer.getString("E_SND_NOTFOUND"), 0);
                return;
            }

            // Only the not-found and invalid-file codes produce a dialog; any other return value,
            // success included, is silently accepted.
            int ret = SoundElements.GetInstance().Play(tb_RingingFile.Text, false);
            if (ret == (int)MainForm.ErrorCode.ERR_FILE_NOTFOUND)
            {
                MainForm.ErrorDialog(LogArchive.Localizer.getString("E_SND_NOTFOUND"), 0);
            }
            else if (ret == (int)MainForm.ErrorCode.ERR_FILE_INVALID)
            {
                MainForm.ErrorDialog(LogArchive.Localizer.getString("E_SND_BADFORMAT"), 0);
            }
        }

        /// <summary>
        /// 保留音試聴ボタンがクリックされた場合の処理
        /// </summary>
        private void btnHoldPlay_Click(object sender, EventArgs e)
        {
            // Plays whatever HoldPath holds at this moment, which is read from SoundElements and
            // not from ddlHoldTone.
            int ret = SoundElements.GetInstance().Play(SoundElements.GetInstance().HoldPath, false);
            if (ret == (int)MainForm.ErrorCode.ERR_FILE_NOTFOUND)
            {
                MainForm.ErrorDialog(LogArchive.Localizer.getString("E_SND_NOTFOUND"), 0);
            }
            else if (ret == (int)MainForm.ErrorCode.ERR_FILE_INVALID)
            {
                MainForm.ErrorDialog(LogArchive.Localizer.getString("E_SND_BADFORMAT"), 0);
            }
        }

        /// <summary>
        /// Asks the engine each time it is read, so every loop that uses it as a bound queries the
        /// engine again on each iteration.
        /// </summary>
        private int InNumDevs
        {
            get
            {
                int count = CallControl.GetInstance().GetSoundDeviceCount(CallControl.CC_DEVTYPE_MIC);
                return count;
            }
        }

        /// <summary>
        /// Builds one entry per device index. A name is read into a 128-character buffer with at
        /// most 127 characters requested; if the engine returns non-zero the entry is named "No
        /// Name" but keeps its index, so list positions still equal engine indexes.
        /// </summary>
        private List<DeviceItem> GetInDeviceList()
        {
            List<DeviceItem> list = new List<DeviceItem>();
            DeviceItem item = new DeviceItem();
            for (int i = 0; i < InNumDevs; i++)
            {
                StringBuilder sb = new StringBuilder(128);
                sb.Clear();
                int ret = CallControl.GetInstance().GetSoundDeviceName(CallControl.CC_DEVTYPE_MIC, i, sb, sb.Capacity - 1);

                item = new DeviceItem();
                item.Name = (ret == 0) ? sb.ToString() : "No Name";
                item.ID = i;
                list.Add(item);
            }
            return list;
        }
        private int OutNumDevs
        {
            get
            {
                int count = CallControl.GetInstance().GetSoundDeviceCount(CallControl.CC_DEVTYPE_SPEAKER);
                return count;
            }
        }

        /// <summary>
        /// Output counterpart of GetInDeviceList, using the speaker device type.
        /// </summary>
        private List<DeviceItem> GetOutDeviceList()
        {
            List<DeviceItem> list = new List<DeviceItem>();
            DeviceItem item = new DeviceItem();
            for (int i = 0; i < OutNumDevs; i++)
            {
                StringBuilder sb = new StringBuilder(128);
                sb.Clear();
                int ret = CallControl.GetInstance().GetSoundDeviceName(CallControl.CC_DEVTYPE_SPEAKER, i, sb, sb.Capacity - 1);

                item = new DeviceItem();
                item.Name = (ret == 0) ? sb.ToString() : "No Name";
                item.ID = i;
                list.Add(item);
            }
            return list;
        }

        private string openFileDialog()
        {
            // The dialog opens at C:\ filtered to *.wav, with its title taken from localized key
            // STR_S6_10_6.
            OpenFileDialog openFileDialog = fa.Program.GetMainForm().openfileDialog("", "C:\\", "(*.wav)|*.wav", LogArchive.Localizer.getString("STR_S6_10_6"));
            // The extension check is case-sensitive, so a file ending in ".WAV" is returned as an
            // empty string just like a cancel.
            if (openFileDialog.ShowDialog() == DialogResult.OK &&
                openFileDialog.FileName.EndsWith(".wav"))
            {
                return openFileDialog.FileName;
            }
            return "";
        }
        /// <summary>
        /// Wired to panel1.VisibleChanged, so the lists are rebuilt on every change of visibility,
        /// whether the panel is shown or hidden.
        /// </summary>
        private void SettingsSound_VisibleChanged(object sender,EventArgs e)
        {
            Log.Trace("### SettingSound(OnVisibleChanged)");
            initCombobox();
        }

        /// <summary>
        /// 設定できるサウンドデバイスを取得し、ドロップダウンリストに設定する。
        /// レジストリの状態を表示する。
        /// </summary>
        private void initCombobox()
        {
            // Any exception inside is only logged, so a failure part way through can leave the
            // lists half filled.
            try
            {
                /// レジストリからの設定反映
                tb_RingingFile.Text = SettingsRegistry.getFileRinging();
                ddlHoldTone.SelectedIndex = SettingsRegistry.getFileHold();

                // Clearing and refilling the lists can change SelectedIndex and fire the
                // SelectedIndexChanged handlers, which set the device in the engine and write it
                // to the registry.
                ddlInDevice.Items.Clear();
                ddlOutDevice.Items.Clear();

                bool bFoundIn = false;
                // Stays true unless no input device exists; it then decides whether the device and
                // volume are sent to the engine or the track bar is disabled.
                bool bFoundAny = true;
                /// サウンド入力デバイスリストの作成と、該当デバイスの反映
                string str = SettingsRegistry.getInDevice();
                if (str == LogArchive.Localizer.getString("STR_S6_10_11")) { str = "DefaultDevice"; }
                Log.Trace("SettingSound : SettingsRegistry(Default InDevice): " + str);
                List<DeviceItem> InDevice = GetInDeviceList();
                int i;
                for (i = 0; i < InNumDevs; i++)
                {
                    // The engine's "DefaultDevice" entry is shown as the localized label, while
                    // the match below compares the engine name. For example, a registry value
                    // equal to the localized label becomes "DefaultDevice" above and selects that
                    // entry.
                    if("DefaultDevice" == InDevice[i].Name)
                    {
                        ddlInDevice.Items.Add(LogArchive.Localizer.getString("STR_S6_10_11"));
                    }
                    else
                    {
                        ddlInDevice.Items.Add(InDevice[i].Name);
                    }
                    Log.Trace("SettingSound : SettingsRegistry(InDevice): " + InDevice[i].Name);
                    if (string.Compare(InDevice[i].Name, str) == 0)
                    {
                        // Selecting here fires ddlInDevice_SelectedIndexChanged, which sets the
                        // device in the engine and stores it unless an incoming call is active.
                        ddlInDevice.SelectedIndex = i;
                        bFoundIn = true;
                    }
                }
                if (!bFoundIn)
                {    // 存在しない場合は Default 
                    Log.Warning("SettingSound : SettingsRegistry(InDevice): Missing");
                    // The stored device is not present: the registry is reset to the localized
                    // default label and the first entry is selected, whatever device that is.
                    if (ddlInDevice.Items.Count != 0)
                    {
                        str = LogArchive.Localizer.getString("STR_S6_10_11");
                        SettingsRegistry.setInDevice(str);
                        ddlInDevice.SelectedIndex = 0;
                    }
                    else
                    {
                        // デバイスが存在しない場合
                        ddlInDevice.Items.Add(LogArchive.Localizer.getString("STR_S6_10_12"));
                        // With no devices, a single placeholder entry (key STR_S6_10_12) is shown
                        // and engine setup is skipped.
                        ddlInDevice.SelectedIndex = 0;
                        bFoundAny = false;
                    }
                }
                /// メディアエンジンに設定の反映
                int ret;
                if (bFoundAny)
                {
                    // str is either the matched registry value or the localized label set above,
                    // and is converted back to the engine name before use.
                    if (str == LogArchive.Localizer.getString("STR_S6_10_11")) { str = "DefaultDevice"; }
                    ret = CallControl.GetInstance().SetPropertyString(CallControl.CCPROP_SOUNDDEVICE_IN, str);
                    if (ret != 0)
                    {
                        Log.Error("SettingSound : CCSetPropertyString(CCPROP_SOUNDDEVICE_IN) failed with error " + ret + "\n");
                    }
                    else
                    {
                        int intmVol = SettingsRegistry.getVolumeMic();
                        // Stored volumes outside 0..100 fall back to 50, e.g. 120 becomes 50,
                        // which keeps the value within the track bar's range of 0 to 100.
                        if (intmVol < 0 || intmVol > 100) { intmVol = 50; }
                        // Setting Value raises ValueChanged when the value differs, and once the
                        // handler is attached that also calls SetVolume and writes the volume
                        // back.
                        trackBar_Mic.Value = intmVol; lbMic.Text = trackBar_Mic.Value.ToString();
                        CallControl.GetInstance().SetVolume(CallControl.CC_DEVTYPE_MIC, str, intmVol);
                    }
                }
                else
                {
                    // Only the track bar is disabled; it is never enabled again here, so it stays
                    // disabled after later rebuilds even if a device appears.
                    trackBar_Mic.Enabled = false;
                }
                /// 出力デバイスリストの作成と、該当デバイスの反映
                bool bFoundOut = false;
                bool bFoundOutAny = true;
                // The output side repeats the input steps with the speaker device type, the stored
                // output device and the ring volume.
                str = SettingsRegistry.getOutDevice();
                if (str == LogArchive.Localizer.getString("STR_S6_10_11")) { str = "DefaultDevice"; }
                Log.Trace("SettingSound : SettingsRegistry(Default OutDevice): " + str);
                List<DeviceItem> OutDevice = GetOutDeviceList();
                int j;
                for (j = 0; j < OutNumDevs; j++)
                {
                    if ("DefaultDevice" == OutDevice[j].Name)
                    {
                        ddlOutDevice.Items.Add(LogArchive.Localizer.getString("STR_S6_10_11"));
                    }
                    else
                    {
                        ddlOutDevice.Items.Add(OutDevice[j].Name);
                    }
                    Log.Trace("SettingSound : SettingsRegistry(OutDevice): " + OutDevice[j].Name);
                    if (string.Compare(OutDevice[j].Name, str) == 0)
                    {
                        ddlOutDevice.SelectedIndex = j;
                        bFoundOut = true;
                    }
                }
                if (!bFoundOut)
                {    // 存在しない場合は Default 
                    Log.Warning("SettingSound : SettingsRegistry(OutDevice): Missing");
                    if (ddlOutDevice.Items.Count != 0)
                    {
                        str = LogArchive.Localizer.getString("STR_S6_10_11");
                        SettingsRegistry.setOutDevice(str);
                        ddlOutDevice.SelectedIndex = 0;
                    }
                    else
                    {
                        // デバイスが存在しない場合
                        ddlOutDevice.Items.Add(LogArchive.Localizer.getString("STR_S6_10_12"));
                        ddlOutDevice.SelectedIndex = 0;
                        bFoundOutAny = false;
                    }
                }
                /// メディアエンジンに設定の反映
                if (bFoundOutAny)
                {
                    if (str == LogArchive.Localizer.getString("STR_S6_10_11")) { str = "DefaultDevice"; }
                    ret = CallControl.GetInstance().SetPropertyString(CallControl.CCPROP_SOUNDDEVICE_OUT, str);
                    if (ret != 0)
                    {
                        Log.Error("SettingSound : CCSetPropertyString(CCPROP_SOUNDDEVICE_OUT) failed with error " + ret + "\n");
                    }
                    else
                    {
                        int intspkVol = SettingsRegistry.getVolumeRing();
                        if (intspkVol < 0 || intspkVol > 100) { intspkVol = 50; }
                        trackBar_Spk.Value = intspkVol; lbSpk.Text = trackBar_Spk.Value.ToString();
                        CallControl.GetInstance().SetVolume(CallControl.CC_DEVTYPE_SPEAKER, str, intspkVol);
                    }
                }
                else
                {
                    trackBar_Spk.Enabled = false;
                }
                // DropDownList is set after filling, so the user can only pick listed entries and
                // cannot type a device name.
                ddlInDevice.DropDownStyle = ComboBoxStyle.DropDownList;
                ddlOutDevice.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            catch (Exception e)
            {
                Log.AplExLog("SettingSound(updateSettingsSound)", e);
            }
        }

        #region --- サウンドデバイスの設定 ---
        /// <summary>
        /// サウンド設定デバイス変更イベント
        /// サウンド出力デバイス設定
        /// SCCSetPropertyString
        /// </summary>
        private void ddlOutDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlOutDevice.SelectedItem != null)
            {
                // While the main form reports an incoming call, a device change is neither applied
                // nor stored, and the list can then show a device the engine is not using.
                if (fa.Program.GetMainForm().bIncoming == true)
                {
                    Log.Trace("SettingSound : Not set output device in incomming state\n");
                    return;
                }
                string str = ddlOutDevice.SelectedItem.ToString();
                // On success the engine name is stored, so the registry can hold "DefaultDevice"
                // while initCombobox may store the localized label; every reader maps both forms.
                if (str == LogArchive.Localizer.getString("STR_S6_10_11")) { str = "DefaultDevice";　}
                int ret = CallControl.GetInstance().SetPropertyString(CallControl.CCPROP_SOUNDDEVICE_OUT, str);
                if (ret != 0)
                {
                    Log.Error("SettingSound : CCSetPropertyString(CCPROP_SOUNDDEVICE_OUT) failed with error " + ret + "Name:" + str);
                }
                else
                {
                    Log.Trace("SettingSound : (CCPROP_SOUNDDEVICE_OUT) success: " + str + "\n");
                    SettingsRegistry.setOutDevice(str);
                    // The current track bar volume is re-applied because the volume is set per
                    // device name and the new device would otherwise keep its own level.
                    int intspkVol = trackBar_Spk.Value;
                    /// スピーカーのボリュームを設定する
                    ret = CallControl.GetInstance().SetVolume(CallControl.CC_DEVTYPE_SPEAKER, str, intspkVol);
                    Log.Trace("SetVolume(SPK) ret = " + ret + "/ val = " + intspkVol + " / DeviceName = " + str);
                }
            }
            else
            {
                Log.Error("SettingSound : cb_OutDevice.SelectedItem is null\n");
            }
        }
        /// <summary>
        /// サウンド設定デバイス変更イベント
        /// サウンド入力デバイス設定
        /// SCCSetPropertyString
        /// </summary>
        private void ddlInDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlInDevice.SelectedItem != null)
            {
                // Input counterpart of the output handler, with the same incoming-call skip and
                // the same conversion between localized label and engine name.
                if (fa.Program.GetMainForm().bIncoming == true)
                {
                    Log.Trace("SettingSound : Not set input device in incomming state\n");
                    return;
                }
                string str = ddlInDevice.SelectedItem.ToString();
                if(str == LogArchive.Localizer.getString("STR_S6_10_11")) { str = "DefaultDevice"; }
                int ret = CallControl.GetInstance().SetPropertyString(CallControl.CCPROP_SOUNDDEVICE_IN, str);
                if (ret != 0)
                {
                    Log.Error("SettingSound : (CCPROP_SOUNDDEVICE_IN) failed with error " + ret + "\n");
                }
                else
                {
                    Log.Trace("SettingSound : (CCPROP_SOUNDDEVICE_IN) success: " + str + "\n");
                    SettingsRegistry.setInDevice(str);
                    int intmVol = trackBar_Mic.Value;
                    /// マイクのボリュームを設定する
                    ret = CallControl.GetInstance().SetVolume(CallControl.CC_DEVTYPE_MIC, str, intmVol);
                    Log.Trace("SetVolume(MIC) ret = " + ret + "/ val = " + intmVol + " / DeviceName = " + str);
                }
            }
            else
            {
                Log.Error("SettingSound : cb_InDevice.SelectedItem is null\n");
            }
        }
        #endregion
        /// <summary>
        /// Both stop buttons share this handler, so either one stops every tone SoundElements is
        /// playing, not only its own preview.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            SoundElements.GetInstance().StopAllTone();
        }

        /// <summary>
        /// Releases designer components only on explicit disposal; the controls themselves are
        /// disposed through the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all child controls and wires their events. Both track bars get a
        /// maximum of 100, which is the range initCombobox enforces. panel1's VisibleChanged drives
        /// SettingsSound_VisibleChanged, and each button's Name must match the cases in
        /// btn_MouseDown and btn_MouseUp for its pressed and normal images to swap correctly.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsSound));
            this.panel1 = new Panel();
            this.btnHoldStop = new Button();
            this.btnRingingStop = new Button();
            this.pictureBox4 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.lbMic = new Label();
            this.lbSpk = new Label();
            this.ddlHoldTone = new ComboBox();
            this.btnHoldPlay = new Button();
            this.btnRingingPlay = new Button();
            this.ddlInDevice = new ComboBox();
            this.ddlOutDevice = new ComboBox();
            this.label10 = new Label();
            this.label8 = new Label();
            this.btnRingingFileSelect = new Button();
            this.tb_RingingFile = new TextBox();
            this.label7 = new Label();
            this.label2 = new Label();
            this.trackBar_Mic = new TrackBar();
            this.trackBar_Spk = new TrackBar();
            this.toggleRingtone = new ToggleSwitch();
            this.label6 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.panel2 = new Panel();
            this.btnSettings = new Button();
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.trackBar_Mic)).BeginInit();
            ((ISupportInitialize)(this.trackBar_Spk)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = Resources.app_bacground_blue;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnHoldStop);
            this.panel1.Controls.Add(this.btnRingingStop);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.lbMic);
            this.panel1.Controls.Add(this.lbSpk);
            this.panel1.Controls.Add(this.ddlHoldTone);
            this.panel1.Controls.Add(this.btnHoldPlay);
            this.panel1.Controls.Add(this.btnRingingPlay);
            this.panel1.Controls.Add(this.ddlInDevice);
            this.panel1.Controls.Add(this.ddlOutDevice);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.btnRingingFileSelect);
            this.panel1.Controls.Add(this.tb_RingingFile);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.trackBar_Mic);
            this.panel1.Controls.Add(this.trackBar_Spk);
            this.panel1.Controls.Add(this.toggleRingtone);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Name = "panel1";
            this.panel1.VisibleChanged += new EventHandler(this.SettingsSound_VisibleChanged);
            // 
            // btnHoldStop
            // 
            this.btnHoldStop.BackColor = Color.Transparent;
            this.btnHoldStop.BackgroundImage = Resources.settings_btn_stop;
            resources.ApplyResources(this.btnHoldStop, "btnHoldStop");
            this.btnHoldStop.FlatAppearance.BorderSize = 0;
            this.btnHoldStop.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnHoldStop.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnHoldStop.ForeColor = Color.White;
            this.btnHoldStop.Name = "btnHoldStop";
            this.btnHoldStop.TabStop = false;
            this.btnHoldStop.UseVisualStyleBackColor = false;
            this.btnHoldStop.Click += new EventHandler(this.btnStop_Click);
            this.btnHoldStop.Paint += new PaintEventHandler(this.button_Paint);
            this.btnHoldStop.MouseDown += new MouseEventHandler(this.btn_MouseDown);
            this.btnHoldStop.MouseUp += new MouseEventHandler(this.btn_MouseUp);
            // 
            // btnRingingStop
            // 
            this.btnRingingStop.BackColor = Color.Transparent;
            this.btnRingingStop.BackgroundImage = Resources.settings_btn_stop;
            resources.ApplyResources(this.btnRingingStop, "btnRingingStop");
            this.btnRingingStop.FlatAppearance.BorderSize = 0;
            this.btnRingingStop.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnRingingStop.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnRingingStop.ForeColor = Color.White;
            this.btnRingingStop.Name = "btnRingingStop";
            this.btnRingingStop.TabStop = false;
            this.btnRingingStop.UseVisualStyleBackColor = false;
            this.btnRingingStop.Click += new EventHandler(this.btnStop_Click);
            this.btnRingingStop.Paint += new PaintEventHandler(this.button_Paint);
            this.btnRingingStop.MouseDown += new MouseEventHandler(this.btn_MouseDown);
            this.btnRingingStop.MouseUp += new MouseEventHandler(this.btn_MouseUp);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = Color.Transparent;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Image = Resources.config_mic_max;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = Color.Transparent;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Image = Resources.config_mic_min;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = Color.Transparent;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = Resources.config_spk_max;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = Resources.config_spk_min;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lbMic
            // 
            this.lbMic.BackColor = Color.Transparent;
            this.lbMic.ForeColor = Color.Black;
            resources.ApplyResources(this.lbMic, "lbMic");
            this.lbMic.Name = "lbMic";
            // 
            // lbSpk
            // 
            this.lbSpk.BackColor = Color.Transparent;
            this.lbSpk.ForeColor = Color.Black;
            resources.ApplyResources(this.lbSpk, "lbSpk");
            this.lbSpk.Name = "lbSpk";
            // 
            // ddlHoldTone
            // 
            this.ddlHoldTone.DisplayMember = "Menuett";
            this.ddlHoldTone.FormattingEnabled = true;
            resources.ApplyResources(this.ddlHoldTone, "cbHoldTone");
            this.ddlHoldTone.Name = "cbHoldTone";
            this.ddlHoldTone.SelectedIndexChanged += new EventHandler(this.ddlHoldTone_SelectedIndexChanged);
            // 
            // btnHoldPlay
            // 
            this.btnHoldPlay.BackColor = Color.Transparent;
            resources.ApplyResources(this.btnHoldPlay, "btnHoldPlay");
            this.btnHoldPlay.FlatAppearance.BorderSize = 0;
            this.btnHoldPlay.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnHoldPlay.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnHoldPlay.ForeColor = Color.White;
            this.btnHoldPlay.Name = "btnHoldPlay";
            this.btnHoldPlay.TabStop = false;
            this.btnHoldPlay.UseVisualStyleBackColor = false;
            this.btnHoldPlay.Click += new EventHandler(this.btnHoldPlay_Click);
            this.btnHoldPlay.Paint += new PaintEventHandler(this.button_Paint);
            this.btnHoldPlay.MouseDown += new MouseEventHandler(this.btn_MouseDown);
            this.btnHoldPlay.MouseUp += new MouseEventHandler(this.btn_MouseUp);
            // 
            // btnRingingPlay
            // 
            this.btnRingingPlay.BackColor = Color.Transparent;
            resources.ApplyResources(this.btnRingingPlay, "btnRingingPlay");
            this.btnRingingPlay.FlatAppearance.BorderSize = 0;
            this.btnRingingPlay.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnRingingPlay.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnRingingPlay.ForeColor = Color.White;
            this.btnRingingPlay.Name = "btnRingingPlay";
            this.btnRingingPlay.TabStop = false;
            this.btnRingingPlay.UseVisualStyleBackColor = false;
            this.btnRingingPlay.Click += new EventHandler(this.btnRingingPlay_Click);
            this.btnRingingPlay.Paint += new PaintEventHandler(this.button_Paint);
            this.btnRingingPlay.MouseDown += new MouseEventHandler(this.btn_MouseDown);
            this.btnRingingPlay.MouseUp += new MouseEventHandler(this.btn_MouseUp);
            // 
            // ddlInDevice
            // 
            this.ddlInDevice.FormattingEnabled = true;
            resources.ApplyResources(this.ddlInDevice, "cb_InDevice");
            this.ddlInDevice.Name = "cb_InDevice";
            this.ddlInDevice.TabStop = false;
            this.ddlInDevice.SelectedIndexChanged += new EventHandler(this.ddlInDevice_SelectedIndexChanged);
            // 
            // ddlOutDevice
            // 
            this.ddlOutDevice.FormattingEnabled = true;
            resources.ApplyResources(this.ddlOutDevice, "cb_OutDevice");
            this.ddlOutDevice.Name = "cb_OutDevice";
            this.ddlOutDevice.TabStop = false;
            this.ddlOutDevice.SelectedIndexChanged += new EventHandler(this.ddlOutDevice_SelectedIndexChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = Color.Transparent;
            this.label10.ForeColor = Color.Black;
            this.label10.Name = "label10";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = Color.Transparent;
            this.label8.ForeColor = Color.Black;
            this.label8.Name = "label8";
            // 
            // btnRingingFileSelect
            // 
            this.btnRingingFileSelect.BackColor = Color.Transparent;
            this.btnRingingFileSelect.BackgroundImage = Resources.header_btn_common;
            resources.ApplyResources(this.btnRingingFileSelect, "btnRingingFileSelect");
            this.btnRingingFileSelect.FlatAppearance.BorderSize = 0;
            this.btnRingingFileSelect.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnRingingFileSelect.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnRingingFileSelect.ForeColor = Color.White;
            this.btnRingingFileSelect.Name = "btnRingingFileSelect";
            this.btnRingingFileSelect.TabStop = false;
            this.btnRingingFileSelect.UseVisualStyleBackColor = false;
            this.btnRingingFileSelect.Click += new EventHandler(this.btnRingingFileSelect_Click);
            this.btnRingingFileSelect.Paint += new PaintEventHandler(this.button_Paint);
            this.btnRingingFileSelect.MouseDown += new MouseEventHandler(this.btn_MouseDown);
            this.btnRingingFileSelect.MouseUp += new MouseEventHandler(this.btn_MouseUp);
            // 
            // tb_RingingFile
            // 
            resources.ApplyResources(this.tb_RingingFile, "tb_RingingFile");
            this.tb_RingingFile.Name = "tb_RingingFile";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = Color.Transparent;
            this.label7.ForeColor = Color.Black;
            this.label7.Name = "label7";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = Color.Transparent;
            this.label2.ForeColor = Color.Black;
            this.label2.Name = "label2";
            // 
            // trackBar_Mic
            // 
            this.trackBar_Mic.BackColor = Color.FromArgb(182, 210, 245);
            resources.ApplyResources(this.trackBar_Mic, "trackBar_Mic");
            this.trackBar_Mic.LargeChange = 20;
            this.trackBar_Mic.Maximum = 100;
            this.trackBar_Mic.Name = "trackBar_Mic";
            this.trackBar_Mic.TabStop = false;
            this.trackBar_Mic.TickFrequency = 10;
            this.trackBar_Mic.TickStyle = TickStyle.None;
            // 
            // trackBar_Spk
            // 
            this.trackBar_Spk.BackColor = Color.FromArgb(182, 210, 245);
            resources.ApplyResources(this.trackBar_Spk, "trackBar_Spk");
            this.trackBar_Spk.LargeChange = 20;
            this.trackBar_Spk.Maximum = 100;
            this.trackBar_Spk.Name = "trackBar_Spk";
            this.trackBar_Spk.TabStop = false;
            this.trackBar_Spk.TickFrequency = 10;
            this.trackBar_Spk.TickStyle = TickStyle.None;
            // 
            // toggleRingtone
            // 
            resources.ApplyResources(this.toggleRingtone, "toggleRingtone");
            this.toggleRingtone.Name = "toggleRingtone";
            this.toggleRingtone.TabStop = false;
            // 
            // label6
            // 
            this.label6.BackColor = Color.Transparent;
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = Color.Black;
            this.label6.Name = "label6";
            // 
            // label4
            // 
            this.label4.BackColor = Color.Transparent;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = Color.Black;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = Color.Transparent;
            this.label3.ForeColor = Color.Black;
            this.label3.Name = "label3";
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = Resources.header_background;
            this.panel2.Controls.Add(this.btnSettings);
            this.panel2.Controls.Add(this.label1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = Color.Transparent;
            this.btnSettings.BackgroundImage = Resources.header_btn_common;
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSettings.ForeColor = Color.White;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new EventHandler(this.btn_Click);
            this.btnSettings.Paint += new PaintEventHandler(this.button_Paint);
            this.btnSettings.MouseDown += new MouseEventHandler(this.btn_MouseDown);
            this.btnSettings.MouseUp += new MouseEventHandler(this.btn_MouseUp);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";
            // 
            // SettingsSound
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "SettingsSound";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox4)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.trackBar_Mic)).EndInit();
            ((ISupportInitialize)(this.trackBar_Spk)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
