/*
 * Zero means success; each failure kind has its own negative value.
 */
namespace pritaFen
{
    /// <summary>
    /// SoundElements の戻り値（成功 = 0）
    /// </summary>
    public enum StatusCode
    {
        SUCCESS = 0,
        ERROR = -1,
        ERROR_FILE_NOT_FOUND = -2,
        INVALID_OPERATION_EXCEPTION = -3
    }
}
