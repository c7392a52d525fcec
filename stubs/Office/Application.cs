// Stand-in for the Excel interop type that ExportFiles.Kill names (Excel is a Windows host program
// reached through COM, not available here). Only the member the code reads.
namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
        int Hwnd { get; }
    }
}
