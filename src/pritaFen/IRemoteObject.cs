namespace pritaFen
{
    /// <summary>
    /// インスタンス間通信用インタフェース
    /// </summary>
    public interface IRemoteObject
    {
        //コマンドライン引数初期処理
        void StartupNextInstance(params object[] parameters);
    }

    /// <summary>
    /// 強制ログアウト遷移ハンドラ
    /// </summary>
    public delegate void OnMoveToReloginDelegate();
}
