// SKELETON: to be replaced by the real class.
namespace WebPhonebookModule
{
    public class RecentRequestItems { }
}
