// Stand-in for the COM script control type that clsMonitor's trigger code casts to (a Windows COM
// host, not available here: the object itself is created through its CLSID, which only Windows has).
// Only the members the code calls.
namespace MSScriptControl
{
    public interface ScriptControl
    {
        string Language { get; set; }

        object Eval(string Expression);
    }
}
