// Declared from the calls that the add-ins and the stand-in host make; the host's own
// type library is not at hand, so this declaration carries no GUID or DispIds.
namespace Inventor
{
    public delegate void ButtonDefinitionSink_OnExecuteEventHandler(NameValueMap Context);
}
