/*
 * Defines the contract a plugin exposes, plus enums for its user interface style and for the
 * document kinds it is placed in.
 */
using System;
using System.Drawing;
using Inventor;

namespace Plugins
{
    public enum AddInGui
    {
        Button,
        Menu,
        Event,
        NoUi,
        Standard = Button,
        kWindow = Button,
        NoGUI = NoUi
    }

    [System.FlagsAttribute]
    public enum AddInType
    {
        None = 0,
        Part = 1,
        Assembly = 2,
        Drawing = 4,
        DataIO = Assembly,
        Auto = Assembly,
        /// <summary>
        /// Combines Part and Assembly, giving the value 3; DataIO and Auto are aliases sharing
        /// Assembly's value.
        /// </summary>
        kUtilities = Part | Assembly
    }

    public interface IAddIn
    {
        String Description { get; }

        Boolean Load();

        void Execute(Inventor.Application invApplication);

        void Deactivate();

        String DisplayName { get; }

        Icon Icon { get; }

        AddInGui GuiType { get; }

        AddInType PlaceType { get; }
    }
}
