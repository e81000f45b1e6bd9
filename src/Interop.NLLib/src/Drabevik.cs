// The coclass interface and the event interface that DrabevikClass and IDrabevikEvents_EventProvider implement, found
// nowhere in the repo. The event interface's add_/remove_ members are methods in the decompiled provider, which C# cannot
// declare as the events they are; nothing calls them, so it is declared without them.
using System.Runtime.InteropServices;

namespace NLLib
{
    [ComImport, Guid("90432218-1ADA-4DFD-9E0E-AFF78FA9B390"), CoClass(typeof(DrabevikClass))]
    public interface Drabevik : IDrabevik, IDrabevikEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IDrabevikEvents_Event
    {
    }
}
