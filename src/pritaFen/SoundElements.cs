/*
 * Plays the application's telephone tones through System.Media.SoundPlayer, using one shared
 * instance obtained with GetInstance. Initialize must run first: it derives the sounds folder from
 * the registered install path, resolves the hold and ringtone files, and builds one tagged player
 * each for the ringback, busy, second dial and calling tones. Play, Stop and IsPlaying find those
 * players by tag, under lockerAny. The ringtone and hold sounds are kept outside that list: the
 * path overload of Play replaces holdElement and starts it from the LoadCompleted handler, while
 * ringElement is rebuilt when RingToneFilePath changes and is driven under lockerRing by the ring
 * methods. StopAllTone stops all three groups, and failures come back as StatusCode values rather
 * than exceptions.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Media;
using System.IO;
using System.ComponentModel;
using System.Threading;
using pritaFen.Properties;

namespace pritaFen
{
    /// <summary>
    /// サウンドを管理するプロセス
    /// RBT/BT/SDT/HOLD/CALLING
    /// ●ringtone
    /// 　着信音  
    /// 　・現在の着信音設定で再生されたら、以降の音声が鳴っている間この着信音は優先で保持
    ///   ・再生のタイミングは、SIPで自分に着信した時のみ実施。
    ///   ・通知音以外の音が鳴動している間は、優先して鳴動しない。(STOPキー操作とは無関係)
    /// ●ringback
    /// SIPセッションを確立するため、どちらかに発呼した時(DIALオペレーター操作時)から鳴動(SIPSession#Startの時か？)
    /// ●dialtone
    /// セカンドダイアル
    ///    ・回線ステータスがClosed/Idle/Ringingのいずれか
    /// ・かつReg状態がOK
    /// ●hold   
    /// 保留音
    /// ●busytone
    /// 話中音
    /// </summary>
    public class SoundElements
    {
        /// <summary>
        /// 現在選択されている鳴動ファイルパスのインデックス
        /// </summary>
        private int holdFileIndex;
        /// <summary>
        /// インストールディレクトリパス
        /// </summary>
        private string installPath;
        /// <summary>
        /// 保留ファイルパス
        /// </summary>
        private string holdFilePath;
        /// <summary>
        /// 着信音ファイルパス
        /// </summary>
        private string toneFilePath;
        /// <summary>
        /// サウンドリソースオブジェクト保持リスト
        /// </summary>
        private List<Element> elements = new List<Element>();
        /// <summary>
        /// スレッドロックオブジェクト
        /// </summary>
        private object lockerAny = new object();
        /// <summary>
        /// スレッドロックオブジェクト
        /// </summary>
        private object lockerRing = new object();
        /// <summary>
        /// HOLD用のサウンドエレメント
        /// LoadCompletedイベント発火のため、別で保持
        /// </summary>
        private Element holdElement;
        /// <summary>
        /// 着信音用のサウンドエレメント
        /// </summary>
        private Element ringElement;
        /// <summary>
        /// サウンド定義
        /// rbt:ringback
        /// bt:busytone
        /// sdt:secondary
        /// ringing: 鳴動音 
        /// calling: 発信音
        /// hold: 保留音
        /// </summary>
        public enum Sound
        {
            /// <summary>
            /// The numeric values 0 to 5 matter: Initialize_ walks the indices up to the member
            /// count and casts each back to Sound, and each player's Tag holds the value as a uint,
            /// so RBT is tag 0 and CALLING is tag 4.
            /// </summary>
            RBT,
            BT,
            SDT,
            /// <summary>
            /// RINGING and HOLD get no entry in the elements list: Play routes RINGING to the path
            /// overload, and Play, Stop and IsPlaying by type find nothing for HOLD.
            /// </summary>
            RINGING,
            CALLING,
            HOLD
        }
        /// <summary>
        /// The constructor does no work, so the paths stay null and the list stays empty until
        /// Initialize is called on the single instance.
        /// </summary>
        private SoundElements()
        {
        }
        /// <summary>
        /// シングルトンなので唯一インスタンス生成
        /// </summary>
        public static SoundElements GetInstance()
        {
            // Returns the same object created by the static field initializer each time; getting
            // it does not initialize it.
            return instance;
        }
        public void Initialize()
        {
            // INSTALLディレクトリから再生ファイルパスを取得
            string installPathtmp = SettingsRegistry.getInstallPath();
            // The first and last characters are removed without checking them, as if they were
            // quotes, and then the executable name is replaced with the sounds folder. Example:
            // with an assembly named App, the quoted value "C:\Prog\App.exe" becomes
            // C:\Prog\App.exe and then C:\Prog\sounds\. A shorter value leaves installPath as it
            // was, which is null on a first call, so every derived path is just the settings file
            // name.
            if (installPathtmp.Length >= 2)
            {
                // 「"」削除
                string removePath = installPathtmp.Remove(0, 1);
                // 「"」削除
                string removePathLast = removePath.Remove(removePath.Length - 1, 1);
                // アセンブリを取得
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                // アセンブリの名前を取得
                string exeFileName = myAssembly.GetName().Name + ".exe";
                // 再生ファイルパス取得
                this.installPath = removePathLast.Replace("\\" + exeFileName, "\\sounds\\");
            }
            // installPath must already be set at this point, because this call, the fallback below
            // and Initialize_ all put it in front of their file names.
            this.holdFilePath = GetHoldFilePath(SettingsRegistry.getFileHold());
            this.toneFilePath = SettingsRegistry.getFileRinging();
            int holdFile = SettingsRegistry.getFileHold();
            // An empty or missing registered ringtone falls back to the default file in the sounds
            // folder and is written back to the registry, so the next start finds an existing
            // path.
            if (toneFilePath.Length <= 0 || !File.Exists(toneFilePath))
            {
                // fallback
                toneFilePath = installPath + Properties.Settings.Default.DEFAULT_RT;
                SettingsRegistry.setFileRinging(toneFilePath);
            
            }
            // Each call appends another four players, and GetSoundElement returns the first match,
            // so a second call does not replace the earlier entries.
            Initialize_();
        }

        /// <summary>
        /// カスタマイズ着信音ファイルパスを設定
        /// </summary>
        public string RingToneFilePath
        {
            get
            {
                return toneFilePath;
            }
            set
            {
                // An empty value throws FileLoadException and a nonexistent file throws
                // FileNotFoundException; in both cases the current path and player are left
                // untouched. The registry is never updated by this setter.
                if (value.Length == 0)
                {
                    throw new FileLoadException("指定されたファイル不正です");
                }
                if (!File.Exists(value))
                {
                    throw new FileNotFoundException("指定されたファイルは存在しません");
                }

                string oldFilePath = toneFilePath;
                toneFilePath = value;
                // The comparison is case-sensitive, so C:\a.wav replacing c:\a.wav still rebuilds
                // the player, while assigning the identical string does nothing. The field is
                // already updated before the rebuild, so if the rebuild fails the new path is kept
                // while ringElement keeps the old player.
                if (!toneFilePath.Equals(oldFilePath))
                {
                    LoadRingToneFilePath();
                }
            }
        }
        /// <summary>
        /// 保留音ファイル選択インデックスを設定
        /// </summary>
        public int HoldFilePathIndex
        {
            get
            {
                return holdFileIndex;
            }
            set
            {
                // Any index other than MENUETT or PRELUDE maps to the MARY file, but the index is
                // stored as given, so an out-of-range value reads back unchanged while HoldPath
                // names the default file.
                holdFilePath = GetHoldFilePath(value);
                this.holdFileIndex = value;
            }
        }
        /// <summary>
        /// 現在選択されている保存音ファイルパスを取得
        /// </summary>
        public string HoldPath
        {
            get
            {
                // Nothing in this class plays this path by itself; it is only returned for callers
                // to pass to the path-based Play.
                return holdFilePath;
            }
        }
        /// <summary>
        /// 話中のトーンファイルパスを取得
        /// </summary>
        public string BusyTone
        {
            get
            {
                // Joins the current installPath and the configured name on each read; the players
                // built in Initialize_ keep the path they were given at that time.
                return installPath + Properties.Settings.Default.TONE_BT;
            }
        }
        /// <summary>
        /// セカンドダイアルトーンパスを取得
        /// </summary>
        public string SecoundDialTone
        {
            get
            {
                return installPath + Properties.Settings.Default.TONE_SDT;
            }
        }
        /// <summary>
        /// 呼出中のトーンファイルパスを取得
        /// </summary>
        public string RingBackTone
        {
            get
            {
                return installPath + Properties.Settings.Default.TONE_RBT;
            }
        }
        /// <summary>
        /// 発信音のトーンファイルパスを取得
        /// </summary>
        public string CallingTone
        {
            get
            {
                return installPath + Properties.Settings.Default.TONE_CALLING;
            }
        }
        /// <summary>
        /// サウンド再生
        /// </summary>
        /// <param name="type">取得するサウンドの種類</param>
        /// <param name="isLoop">ループ再生の有無</param>
        /// <returns>
        /// success = 0
        /// Error = -1
        /// </returns>
        public int Play(Sound type, bool isLoop)
        {
            // 着信音は専用メソッドに誘導       
            if (Sound.RINGING == type)
            {
                // When the ringtone setting is off, SUCCESS is returned without touching any
                // player.
                if (!SettingsRegistry.getRingtone())
                {
                    // 無音            
                    Log.Debug($"{MethodBase.GetCurrentMethod().Name} - Ringtone setting is off. Nothing to do.");
                    return (int)StatusCode.SUCCESS;
                }
                // The ringtone goes through the path overload, which replaces holdElement, so it
                // stops any hold sound. It is then stopped by StopAllTone, not by
                // Stop(Sound.RINGING), which finds no element.
                return Play(RingToneFilePath, isLoop);
            }
            // サウンドの取得
            Element soundElement = GetSoundElement(type);
            if (null == soundElement)
            {
                // HOLD ends up here, because it has no list entry.
                Log.Error($"{MethodBase.GetCurrentMethod().Name} - 対応したサウンドがありません");
                return (int)StatusCode.INVALID_OPERATION_EXCEPTION;
            }
            // 再生中だったらエラー
            if (Element.PlayState.Playing == soundElement.state)
            {
                // An element still marked Playing from a looping start is refused rather than
                // restarted.
                return (int)StatusCode.ERROR;
            }
            try
            {
                // スレッドロック
                Monitor.Enter(lockerAny);
                try
                {
                    // ループ指定されているかを判定
                    if (isLoop)
                    {
                        // Only looping playback marks the element Playing. A one-shot Play leaves
                        // the state unchanged, so IsPlaying does not report it and a repeated Play
                        // of the same type is not refused.
                        soundElement.instance.PlayLooping();
                        soundElement.state = Element.PlayState.Playing;
                    }
                    //　再生
                    else
                    {
                        // SoundPlayer.Play returns at once and plays on another thread, reading
                        // the file first if it has not been loaded yet.
                        soundElement.instance.Play();
                    }
                }
                // 読込タイムアウト
                catch (TimeoutException e)
                {
                    Log.Error($"{MethodBase.GetCurrentMethod().Name} - {e.Message}");
                    return (int)StatusCode.ERROR;
                }
                // ファイルの存在チェック
                catch (FileNotFoundException e)
                {
                    Log.Error($"{MethodBase.GetCurrentMethod().Name} - {e.Message}");
                    // A missing file is the only failure reported as ERROR_FILE_NOT_FOUND here;
                    // every other exception becomes ERROR.
                    return (int)StatusCode.ERROR_FILE_NOT_FOUND;
                }
                // 既に使用中
                catch (InvalidOperationException e)
                {
                    Log.Error($"{MethodBase.GetCurrentMethod().Name} - {e.Message}");
                    return (int)StatusCode.ERROR;
                }
                // この他、色々
                catch (Exception e)
                {
                    Log.Error($"{MethodBase.GetCurrentMethod().Name} - {e.Message}");
                    return (int)StatusCode.ERROR;
                }
            }
            finally
            {
                // スレッド解除
                Monitor.Exit(lockerAny);
            }
            return (int)StatusCode.SUCCESS;
        }
        /// <summary>
        /// サウンド再生
        /// </summary>
        /// <param name="path">サウンドのファイルパス</param>
        /// <param name="isLoop">ループ再生の有無</param>
        /// <returns>
        /// success = 0
        /// Error = -1
        /// </returns>
        public int Play(string path, bool isLoop)
        {
            // 再生中のサウンドを強制停止
            if (holdElement != null)
            {
                // 再生状態判定
                if (Element.PlayState.Playing == holdElement.state)
                {
                    // The previous path player is stopped before it is discarded, so a new path
                    // sound replaces the old one instead of playing over it.
                    holdElement.instance.Stop();
                    holdElement.state = Element.PlayState.Stoped;
                }
            }
            // 再生データをセット
            holdElement = new Element();
            try
            {
                // ファイルチェック
                holdElement.instance = new SoundPlayer(path);
                holdElement.isLoop = isLoop;
                // 読込完了時に再生
                holdElement.instance.LoadCompleted += PlayEvent;
                // 再生ステータスを再生中に
                holdElement.state = Element.PlayState.Playing;
                // 読込
                holdElement.instance.Load();
            }
            // パスの文字列長不正 
            catch (UriFormatException e)
            {
                // Every path, file and access failure is reported as ERROR_FILE_NOT_FOUND; only
                // InvalidOperationException gets INVALID_OPERATION_EXCEPTION.
                Log.Error($"{MethodBase.GetCurrentMethod().Name} - {e.Message}");
                return (int)StatusCode.ERROR_FILE_NOT_FOUND;
            }
            // ファイルが存在しない
            catch (FileNotFoundException e)
            {
                Log.Error($"{MethodBase.GetCurrentMethod().Name} - {e.Message}");
                return (int)StatusCode.ERROR_FILE_NOT_FOUND;
            }
            // 様々なIOの問題
            catch (IOException e)
            {
                Log.Error($"{MethodBase.GetCurrentMethod().Name} - {e.Message}");
                return (int)StatusCode.ERROR_FILE_NOT_FOUND;
            }
            // 権限不正
            catch (UnauthorizedAccessException e)
            {
                Log.Error($"{MethodBase.GetCurrentMethod().Name} - {e.Message}");
                return (int)StatusCode.ERROR_FILE_NOT_FOUND;
            }
            // wavファイル再生に失敗しているとき
            catch (InvalidOperationException e)
            {
                Log.Error($"{MethodBase.GetCurrentMethod().Name} - {e.Message}");
                return (int)StatusCode.INVALID_OPERATION_EXCEPTION;
            }
            // ファイルのバイトコードがおかしい
            catch (NotSupportedException e)
            {
                Log.Error($"{MethodBase.GetCurrentMethod().Name} - {e.Message}");
                return (int)StatusCode.ERROR_FILE_NOT_FOUND;
            }
            // ファイルパス中に不正文字が含まれている場合
            catch (ArgumentException e)
            {
                Log.Error($"{MethodBase.GetCurrentMethod().Name} - {e.Message}");
                return (int)StatusCode.ERROR_FILE_NOT_FOUND;
            }
            return (int)StatusCode.SUCCESS;
        }
        /// <summary>
        /// 読込の完了を検知した場合に、再生を開始する
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void PlayEvent(object sender, AsyncCompletedEventArgs e)
        {
            // The handler works on whatever holdElement is current, not on sender, and takes
            // isLoop from that element.
            if (holdElement == null)
            {
                return;
            }
            // 停止済みならスキップ
            if (Element.PlayState.Stoped == holdElement.state)
            {
                // A Stoped state means StopAllTone or a newer path Play ran after Load, so the
                // sound is not started.
                return;
            }


            // ループ設定されていたら、ループ再生開始
            if (holdElement.isLoop)
            {
                holdElement.instance.PlayLooping();
            }
            // 明示的に終了が来ない限りそのまま終わる
            else
            {
                // One-shot playback leaves the state at Playing after the sound ends, until
                // StopAllTone or the next path Play changes it.
                holdElement.instance.Play();
            }
        }
        /// <summary>
        /// サウンド再生終了
        /// 再生終了の場合はplayしているサウンドに対して停止要求を飛ばす
        /// </summary>
        /// <param name="type">停止するサウンドの種類</param>
        public void Stop(Sound type)
        {
            // 指定したサウンドを取得
            Element soundElement = GetSoundElement(type);
            if (null == soundElement)
            {
                // RINGING and HOLD have no list entry, so stopping them by type does nothing; they
                // are stopped through StopRingTone or StopAllTone.
                return;
            }
            // 停止要求がきてるかチェック
            if (soundElement.state == Element.PlayState.Stoped)
            {
                return;
            }

            // スレッドロック
            try
            {
                // The stop and the state change happen under lockerAny, so they cannot interleave
                // with Play or IsPlaying on another thread.
                Monitor.Enter(lockerAny);
                //　再生終了
                soundElement.instance.Stop();
                soundElement.state = Element.PlayState.Stoped;
            }
            finally
            {
                // スレッド解除
                Monitor.Exit(lockerAny);
            }
        }
        /// <summary>
        /// サウンドが再生中かを判断する。
        /// </summary>
        /// <param name="type">取得するサウンドの種類</param>
        /// <returns>
        /// 再生中：true
        /// 再生停止：false
        /// </returns>
        public bool IsPlaying(Sound type)
        {
            // 指定したサウンドを取得
            Element soundElement = GetSoundElement(type);
            if (null == soundElement)
            {
                // Any type without a list entry, including RINGING and HOLD, reports false.
                return false;
            }
            try
            {
                bool result;
                // スレッドロック
                Monitor.Enter(lockerAny);
                // Only the stored flag is read, not the device: a looping sound reads true until
                // it is stopped, while a one-shot start never sets the flag to Playing.
                if (Element.PlayState.Playing != soundElement.state)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
                // 再生ステータスを返却
                return result;
            }
            finally
            {
                // スレッド解除
                Monitor.Exit(lockerAny);
            }
        }
        /// <summary>
        /// 着信音鳴動
        /// </summary>
        /// <returns>
        /// 成功：0
        /// 失敗：-1
        /// </returns>
        public int PlayRingTone()
        {
            // オブジェクトが空
            if (ringElement == null)
            {
                // ringElement is only created by LoadRingToneFilePath, so this returns ERROR until
                // RingToneFilePath has been assigned a different existing path.
                return (int)StatusCode.ERROR;
            }
            // 再生中だったら返却
            if (Element.PlayState.Playing == ringElement.state)
            {
                // Unlike Play by type, a ringtone that is already playing counts as success, so
                // repeated calls neither restart it nor fail.
                return (int)StatusCode.SUCCESS;
            }
            try
            {
                // スレッドロック
                Monitor.Enter(lockerRing);
                try
                {
                    // ループ再生
                    ringElement.instance.PlayLooping();
                    ringElement.state = Element.PlayState.Playing;
                }
                // 読込タイムアウト
                catch (TimeoutException e)
                {
                    Log.Error($"{MethodBase.GetCurrentMethod().Name} - {e.Message}");
                    // Every failure here, including a missing file, is reported as ERROR.
                    return (int)StatusCode.ERROR;
                }
                // ファイルの存在チェック
                catch (FileNotFoundException e)
                {
                    Log.Error($"{MethodBase.GetCurrentMethod().Name} - {e.Message}");
                    return (int)StatusCode.ERROR;
                }
                // 既に使用中
                catch (InvalidOperationException e)
                {
                    Log.Error($"{MethodBase.GetCurrentMethod().Name} - {e.Message}");
                    return (int)StatusCode.ERROR;
                }
                // この他、色々
                catch (Exception e)
                {
                    Log.Error($"{MethodBase.GetCurrentMethod().Name} - {e.Message}");
                    return (int)StatusCode.ERROR;
                }
            }
            finally
            {
                // スレッド解除
                Monitor.Exit(lockerRing);
            }
            return (int)StatusCode.SUCCESS;
        }
        /// <summary>
        /// 着信音停止
        /// </summary>
        public void StopRingTone()
        {
            if (ringElement == null)
            {
                // There is nothing to stop until a ring player has been built.
                return;
            }
            try
            {
                // スレッドロック
                Monitor.Enter(lockerRing);
                // もし既に終了してたら無視
                if (ringElement.state == Element.PlayState.Stoped)
                {
                    return;
                }
                //　再生終了
                ringElement.instance.Stop();
                ringElement.state = Element.PlayState.Stoped;
            }
            finally
            {
                // スレッド解除
                Monitor.Exit(lockerRing);
            }
        }
        /// <summary>
        /// 着信音が再生中かを判断する。
        /// </summary>
        /// <returns>
        /// 再生中：true
        /// 再生停止：false
        /// </returns>
        public bool IsPlayingRingTone()
        {
            if (ringElement == null)
            {
                // Without a ring player the answer is false.
                return false;
            }
            // スレッドロック
            try
            {
                bool result;
                Monitor.Enter(lockerRing);
                // The flag stays Playing for the looping ring player until StopRingTone or
                // StopAllTone clears it.
                if (Element.PlayState.Playing != ringElement.state)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
                // 再生ステータスを返却
                return result;
            }
            finally
            {
                // スレッド解除
                Monitor.Exit(lockerRing);
            }
        }

        /// <summary>
        /// 現在鳴動中のサウンドを全て強制停止
        /// </summary>
        public void StopAllTone()
        {
            // エレメントに登録されているサウンドを終了
            if (0 != elements.Count)
            {
                // No lock is taken here. The list players are stopped first, then the ring player,
                // then the hold player, and only elements flagged Playing are stopped, so a
                // one-shot list sound that was never flagged plays to its end.
                foreach (Element item in elements)
                {
                    if (Element.PlayState.Playing == item.state)
                    {
                        item.instance.Stop();
                        item.state = Element.PlayState.Stoped;
                    }
                }
            }
            // 着信サウンドを終了
            if (ringElement != null)
            {
                if (Element.PlayState.Playing == ringElement.state)
                {
                    ringElement.instance.Stop();
                    ringElement.state = Element.PlayState.Stoped;
                }
            }
            // 保留サウンドを終了
            if (holdElement != null)
            {
                if (Element.PlayState.Playing == holdElement.state)
                {
                    // This also stops a ringtone started through Play(Sound.RINGING), because that
                    // sound runs on holdElement.
                    holdElement.instance.Stop();
                    holdElement.state = Element.PlayState.Stoped;
                }
            }
        }
        /// <summary>
        /// サウンドエレメントの初期化
        /// </summary>
        private void Initialize_()
        {
            // The loop goes through indices 0 to 5 and casts each back to Sound, which works
            // because the members are numbered consecutively from zero.
            for (uint i = 0; i < Enum.GetValues(typeof(Sound)).Length; i++)
            {
                Sound enumType = (Sound)i;
                // 着信音関連       
                if (Sound.RINGING == enumType)
                {
                    continue;
                }
                if (Sound.HOLD == enumType)
                {
                    continue;
                }

                // The tag is stored as a boxed uint because GetSoundElement compares with Equals
                // against a uint; a boxed int or Sound with the same number would not be equal.
                uint type = (uint)enumType;
                string path = string.Empty;

                Element element;
                switch (enumType)
                {
                    case Sound.BT:
                        path = BusyTone;
                        break;
                    case Sound.RBT:
                        path = RingBackTone;
                        break;
                    case Sound.SDT:
                        path = SecoundDialTone;
                        break;
                    case Sound.CALLING:
                        path = CallingTone;
                        break;
                    default:
                        // This case is never reached with the current members; any value without a
                        // tone path simply gets no element.
                        continue;
                }
                // ファイルチェック
                element = new Element();
                //　現在選択されている再生ファイルパスを設定                
                element.instance = new SoundPlayer(path);
                        element.instance.Tag = type;
                // 要素リストに追加
                this.elements.Add(element);
            }
        }
        /// <summary>
        /// 着信鳴動ファイルパスを変更した際に呼出される
        /// </summary>
        private void LoadRingToneFilePath()
        {
            // 新しい着信音でオブジェクトを再生成
            Element obj = new Element();
            // The new player is built before the old one is stopped, so a UriFormatException only
            // gets logged and leaves the previous ring player in place and still playing. Other
            // exceptions propagate to the RingToneFilePath setter.
            try
            {
                //　現在選択されている再生ファイルパスを設定                
                obj.instance = new SoundPlayer(toneFilePath);
                // Stored as a uint, the form that GetSoundElement compares against.
                obj.instance.Tag = (uint)Sound.RINGING;
                // 再生中の着信音を停止して差し替え
                StopRingTone();
                // The swap does not start the new player; PlayRingTone has to be called again to
                // hear the new tone.
                ringElement = obj;
            }
            // ファイルようがを間違える可能性
            catch (UriFormatException e)
            {
                Log.Error($"{MethodBase.GetCurrentMethod().Name} - {e.Message}");
            }
        }
        /// <summary>
        /// サウンドの種類からサウンド用の任意オブジェクトを返却する。
        /// </summary>
        /// <param name="type">取得対象のサウンドの種類</param>
        /// <returns>
        /// 存在オブジェト：あり
        /// 存在しないオブジェト：なし
        /// </returns>
        private Element GetSoundElement(Sound type)
        {
            // A linear search returns the first player whose Tag equals the type as a uint; for
            // example, Sound.SDT matches tag 2u, and duplicates added by a second Initialize are
            // never reached.
            foreach (Element item in elements)
            {                
                if (item.instance.Tag.Equals((uint)type))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 保留音ファイルパスを取得
        /// </summary>
        private string GetHoldFilePath(int index)
        {
            // 各ファイルをフルパスに変換
            switch ((Hold)index)
            {
                // If this runs before Initialize has set installPath, it returns just the settings
                // file name.
                case Hold.MENUETT:
                {
                    return this.installPath + Properties.Settings.Default.HOLD_FILE_MENUETT;
                }
                case Hold.PRELUDE:
                {
                    return this.installPath + Properties.Settings.Default.HOLD_FILE_PRELUDE;
                }
                // Every other index, including any outside the Hold enum, falls through to the
                // MARY file.
                default:
                {
                    return this.installPath + Properties.Settings.Default.HOLD_FILE_MARY;
                }
            }
        }
        /// <summary>
        /// The static field initializer creates this object once, when the class is first used,
        /// which gives a single instance without any locking.
        /// </summary>
        private static readonly SoundElements instance = new SoundElements();
    }
}
