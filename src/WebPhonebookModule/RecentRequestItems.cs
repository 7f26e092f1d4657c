/*
 * Collects the send and receive call history held by DataCommon into one list, and converts that
 * list to and from JSON with DataContractJsonSerializer, using UTF-8 in both directions. Load
 * opens one native call handle first, reuses it for every record in both directions, and deletes
 * it last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using pritaFen;

namespace WebPhonebookModule
{
    /// <summary>
    /// Web電話帳へ送る通話履歴 (json= の JSON)。サーバの応答も同じ形で、受け取った履歴の id が返る。
    /// </summary>
    [DataContract]
    public class RecentRequestItems
    {
        [DataMember(Name = "recents")]
        public List<Recent> Recents = new List<Recent>();

        [DataContract]
        public class Recent : RecentItem
        {
            /// <summary>
            /// The date and time are kept exactly as RecentCallGetDateTime returns them. Dir holds
            /// the DC_RECENTS_DIR value that Load was reading, cast to int.
            /// </summary>
            [DataMember(Name = "dateTime")] public string DateTime;
            [DataMember(Name = "dir")] public int Dir;
            [DataMember(Name = "type")] public int Type;
            [DataMember(Name = "duration")] public int Duration;
            [DataMember(Name = "phoneNumber")] public string PhoneNumber;
            [DataMember(Name = "callback")] public int Callback;

            /// <summary>
            /// Load passes the numeric call id as text. WebPhonebookController later turns the ids
            /// the server returns back into numbers with int.Parse.
            /// </summary>
            public Recent(string Id) : base(Id) { }
        }

        /// <summary>
        /// DataCommon に残っている発信・着信の履歴をすべて読む。
        /// </summary>
        public static RecentRequestItems Load()
        {
            DataCommon dc = DataCommon.getInstance();
            RecentRequestItems items = new RecentRequestItems();
            IntPtr recentCall = IntPtr.Zero;
            // RecentCallCreate fills this handle once. Every RecentsGetCall in both passes writes
            // into the same handle, and RecentCallDelete after the loop releases it.
            dc.RecentCallCreate(ref recentCall);
            foreach (DataCommon.DC_RECENTS_DIR dir in new[] { DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_SEND, DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV })
            {
                // RecentsSetup selects the direction before the count and the reads. RecentsClear
                // ends that pass before the next direction is set up.
                dc.RecentsSetup(dir);
                for (int i = 0, n = dc.RecentsGetCallCount(); i < n; i++)
                {
                    // A record that fails to read is skipped, so the list can hold fewer entries
                    // than RecentsGetCallCount reported.
                    if (dc.RecentsGetCall(i, recentCall) != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        continue;
                    }
                    items.Recents.Add(new Recent(dc.RecentCallGetId(recentCall).ToString())
                    {
                        DateTime = dc.RecentCallGetDateTime(recentCall),
                        Dir = (int)dir,
                        Type = (int)dc.RecentCallGetType(recentCall),
                        Duration = dc.RecentCallGetDuration(recentCall),
                        PhoneNumber = dc.RecentCallGetPhoneNumber(recentCall),
                        Callback = dc.RecentCallGetCallbackFlag(recentCall)
                    });
                }
                dc.RecentsClear();
            }
            dc.RecentCallDelete(recentCall);
            return items;
        }

        public string ToJson()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // The serializer writes UTF-8 bytes into memory, and the whole buffer is then
                // decoded into one string.
                new DataContractJsonSerializer(typeof(RecentRequestItems)).WriteObject(ms, this);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        public static RecentRequestItems FromJson(string json)
        {
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                return (RecentRequestItems)new DataContractJsonSerializer(typeof(RecentRequestItems)).ReadObject(ms);
            }
        }
    }
}
