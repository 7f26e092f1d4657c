/*
 * Holds an id, an ordered list of DTMF strings filled with Add, and a completion delegate.
 * CallerController.Run sends the strings and then calls the delegate with Id.
 */
using System.Collections.Generic;

namespace pritaFen
{
    /// <summary>
    /// 順に送出するDTMFの並び（転送 "*2"、パーク保留 "*3"）
    /// </summary>
    public class Caller
    {
        /// <summary>
        /// 送出完了の通知（id は作成時に渡した値）
        /// </summary>
        public delegate void SetResultControl(int id);

        public int Id { get; private set; }
        public List<string> Dtmf { get; private set; }
        public SetResultControl Result { get; private set; }

        public Caller(int id, SetResultControl d)
        {
            this.Id = id;
            this.Result = d;
            this.Dtmf = new List<string>();
        }

        public void Add(string dtmf)
        {
            this.Dtmf.Add(dtmf);
        }
    }
}
