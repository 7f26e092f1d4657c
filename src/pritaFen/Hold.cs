namespace pritaFen
{
    /// <summary>
    /// 保留音の種類（SettingsRegistry.getFileHold の値）
    /// </summary>
    public enum Hold
    {
        MENUETT,
        PRELUDE,
        MARY
    }
}
