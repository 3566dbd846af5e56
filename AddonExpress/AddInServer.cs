/*
 * Turns plug-ins into ribbon buttons when the host activates the add-in. Activate builds a MEF
 * container over the DLLs in the add-in's own folder, and that container fills m_addIns. Each
 * plug-in whose Load returns true gets a button definition whose click runs its Execute with the
 * host application. The button goes on a shared AddonExpress panel of the Tools tab on every
 * ribbon its PlaceType flags. Deactivate calls Deactivate on every composed plug-in, then drops
 * the container and the application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Dornelor;
using Inventor;
using Plugins;

namespace AddonExpress
{
    /// <summary>
    /// The add-in server the host creates from AddonExpress.addin: it finds the plug-ins beside
    /// itself, gives each a button on the ribbons its PlaceType names and runs it on a click.
    /// </summary>
    [Guid("6590C49F-6FAE-4D65-9293-F82AB0C1B6A6")]
    [ComVisible(true)]
    public class AddInServer : ApplicationAddInServer
    {
        /// <summary>
        /// Same GUID as the class attribute, in braces; every button definition and panel is
        /// registered under it.
        /// </summary>
        private const string ClientId = "{6590C49F-6FAE-4D65-9293-F82AB0C1B6A6}";

        private Inventor.Application m_inventorApplication;
        private CompositionContainer m_container;
        private readonly List<InvButton> m_buttons = new List<InvButton>();

        /// <summary>
        /// ComposeParts sets this to all IAddIn exports found in the catalog; the initializer keeps
        /// it non-null if Deactivate runs before any composition.
        /// </summary>
        [ImportMany(typeof(IAddIn))]
        private IEnumerable<IAddIn> m_addIns = new List<IAddIn>();

        public void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
        {
            m_inventorApplication = addInSiteObject.Application;

            string folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            m_container = new CompositionContainer(new DirectoryCatalog(folder, "*.dll"));
            m_container.ComposeParts(this);

            // Holds one panel per ribbon name for this call: if two plug-ins both flag Part, the
            // first creates the Part panel and the second reuses it.
            var panels = new Dictionary<string, RibbonPanel>();
            foreach (IAddIn addIn in m_addIns)
            {
                if (!addIn.Load()) continue;

                var button = new InvButton { PlaceType = addIn.PlaceType };
                button.buttonDefinition = m_inventorApplication.CommandManager.ControlDefinitions.AddButtonDefinition(
                    addIn.DisplayName, "AddonExpress." + addIn.DisplayName, CommandTypesEnum.kNonShapeEditCmdType, ClientId,
                    addIn.Description, addIn.Description, Picture(addIn.Icon, 16), Picture(addIn.Icon, 32));
                // A per-plug-in local, so each click handler runs its own plug-in whatever the
                // compiler's loop-variable capture rules are.
                IAddIn plugin = addIn;
                // The field is read when the button is clicked, not captured here, and the context
                // map is ignored.
                button.buttonDefinition.OnExecute += context => plugin.Execute(m_inventorApplication);
                m_buttons.Add(button);

                foreach (string ribbon in Ribbons(button.PlaceType))
                {
                    RibbonPanel panel;
                    if (!panels.TryGetValue(ribbon, out panel))
                    {
                        panel = m_inventorApplication.UserInterfaceManager.Ribbons[ribbon].RibbonTabs["id_TabTools"].RibbonPanels
                            .Add("AddonExpress", "AddonExpress.Panel." + ribbon, ClientId);
                        panels.Add(ribbon, panel);
                    }
                    panel.CommandControls.AddButton(button.buttonDefinition, true);
                }
            }
        }

        public void Deactivate()
        {
            foreach (IAddIn addIn in m_addIns)
            {
                addIn.Deactivate();
            }
            m_buttons.Clear();
            if (m_container != null) m_container.Dispose();
            m_container = null;
            m_inventorApplication = null;
        }

        public void ExecuteCommand(int commandID)
        {
        }

        public object Automation
        {
            get { return null; }
        }

        /// <summary>
        /// Treats each flag on its own and always in Part, Assembly, Drawing order: Part | Drawing
        /// yields "Part" then "Drawing", and no flags yields nothing, so the definition is created
        /// but placed on no panel.
        /// </summary>
        private static IEnumerable<string> Ribbons(AddInType placeType)
        {
            if ((placeType & AddInType.Part) != 0) yield return "Part";
            if ((placeType & AddInType.Assembly) != 0) yield return "Assembly";
            if ((placeType & AddInType.Drawing) != 0) yield return "Drawing";
        }

        /// <summary>
        /// The button icon; none where the runtime cannot convert pictures (Mono's AxHost).
        /// </summary>
        private static object Picture(Icon icon, int size)
        {
            if (icon == null) return null;
            try
            {
                return AxHostConverter.IconToPictureDisp(icon, new Size(size, size));
            }
            catch (NotImplementedException)
            {
                return null;
            }
        }
    }
}
