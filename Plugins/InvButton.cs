/*
 * Pairs an Inventor button definition with the document kinds it is placed in; PlaceType starts as
 * None.
 */
using Inventor;

namespace Plugins
{
    public class InvButton
    {
        public Inventor.ButtonDefinition buttonDefinition;
        public AddInType PlaceType = AddInType.None;

        public InvButton()
        {
        }
    }
}
