/*
 * Sends a Caller's DTMF strings one character at a time on a background thread through
 * CallControl, sleeping interval milliseconds after each key. Afterwards it calls the Caller's
 * Result delegate with its Id on that thread.
 */
using System.Threading;

namespace pritaFen
{
    /// <summary>
    /// Caller のDTMFを間隔を空けて CallControl から送出する
    /// </summary>
    public class CallerController
    {
        private static CallerController instance = new CallerController();

        public static CallerController GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// 別スレッドで1つずつ送出し、送り終えたら Caller の結果通知を呼ぶ
        /// </summary>
        public void Run(Caller c, int interval)
        {
            Thread thread = new Thread(() =>
            {
                foreach (string dtmf in c.Dtmf)
                {
                    foreach (char key in dtmf)
                    {
                        // The return value is only logged, so a failed key does not stop the
                        // sequence.
                        int ret = CallControl.GetInstance().SendDtmf(key);
                        Log.Debug("CallerController SendDtmf " + key + " ret = " + ret);
                        // The sleep also follows the last key, so completion is reported one
                        // interval after it.
                        Thread.Sleep(interval);
                    }
                }
                if (c.Result != null)
                {
                    c.Result(c.Id);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
