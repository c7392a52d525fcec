// Stand-in for the Iocomp plotting library (commercial, not served): only the members plotW uses.
// plotW's files name these namespaces in using directives but take no type from them. A namespace
// is only seen by another assembly when it holds a type, so each holds one internal marker.
namespace Iocomp.Communications { internal static class NamespaceMarker { } }
namespace Iocomp.Communications.Base { internal static class NamespaceMarker { } }
namespace Iocomp.Miscellaneous { internal static class NamespaceMarker { } }
namespace Iocomp.Instrumentation.WF { internal static class NamespaceMarker { } }
namespace Iocomp.Instrumentation.WF.Plot { internal static class NamespaceMarker { } }
