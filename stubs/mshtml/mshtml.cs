// Stand-in for the COM interop assembly of the "Microsoft HTML Object Library" (mshtml), which
// Mono lacks. Only the member the program uses.
namespace mshtml
{
    public interface HTMLInputElement
    {
        void click();
    }
}
