// Stand-in for the Iocomp plotting library (commercial, not served): only the members plotW uses.
// The enum values plotW sets (plotW.YAxisMenu.cs, plotW.MoveParametersCursor.cs, which both have `using Iocomp.Types;`).
namespace Iocomp.Types
{
    /// <summary>Line style of the Y axis grid lines.</summary>
    public enum PlotPenStyle { Solid, Dot }

    /// <summary>Clipping of a data cursor; plotW only turns it off. Stored, not used.</summary>
    public enum PlotClippingStyle { None }

    /// <summary>Shape of a data cursor. The stand-in draws every cursor as a vertical line.</summary>
    public enum PlotDataCursorMultipleStyle { CrossHair }
}
