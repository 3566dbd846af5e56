// Declared from the calls that the add-ins and the stand-in host make; the host's own
// type library is not at hand, so this declaration carries no GUID or DispIds.
namespace Inventor
{
    using System;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RibbonPanel
    {
        CommandControls CommandControls { get; }
    }
}
