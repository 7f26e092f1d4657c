/*
 * Carries one recent entry's identifier, which data contract serializers read and write under the
 * member name "id".
 */
using System.Runtime.Serialization;

namespace WebPhonebookModule
{
    [DataContract]
    public class RecentItem
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }
        public RecentItem(string Id)
        {
            this.Id = Id;
        }
    }
}
