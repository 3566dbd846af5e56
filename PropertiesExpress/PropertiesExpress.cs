/*
 * MEF-exported Inventor add-in that loads up to three user-defined property definitions from an
 * XML config and opens a property dialog for the current document. Load resolves the config beside
 * the DLL, copies it into the user's application data folder on first run, and inserts its entries
 * into the static properties list. Execute fills the shared static MaterialList and MaterialAsset
 * from the active material library, then picks a dialog by context: ImportPart for a part or for
 * the PMxPartEnvironment inside an assembly, AssyBomView for an ordinary assembly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dornelor;
using Inventor;
using PropertiesExpress.Properties;
using Plugins;
using Application = Inventor.Application;
using Environment = System.Environment;
using File = System.IO.File;
using Path = System.IO.Path;

namespace PropertiesExpress
{
    [Export(typeof(IAddIn))]
    public class PropertiesExpress : IAddIn
    {
        /// <summary>
        /// Sorted, duplicate-free material names that fill the Material combo box in ImportPart;
        /// recreated at the start of each Execute.
        /// </summary>
        internal static SortedSet<String> MaterialList;
        /// <summary>
        /// Library asset enumerator that ImportPart uses to copy a material into the part when the
        /// part lacks it.
        /// </summary>
        internal static AssetsEnumerator MaterialAsset;

        /// <summary>
        /// Default property rows; LoadXmlData inserts user entries at index 3, between Stock Number
        /// and Category, so the order here matters.
        /// </summary>
        internal static List<InvProperty> properties = new List<InvProperty>()
        {
            new InvProperty() { Name="Part Number", ReadOnly = true, PropertySet="Design Tracking Properties" },
            new InvProperty() { Name="Description", PropertySet="Design Tracking Properties" },
            new InvProperty() { Name="Stock Number",PropertySet="Design Tracking Properties" },
            new InvProperty() { Name="Category",PropertySet="Document Summary Information" },
            new InvProperty() { Name="Material",PropertySet="Design Tracking Properties" },
            new InvProperty() { Name="Revision Number",PropertySet="Inventor Summary Information" }
        };
        /// <summary>
        /// Per-user copy of the config, set by LoadConfig and read by LoadXmlData.
        /// </summary>
        string m_userConfigFile;

        public bool Load()
        {
            // The config is the XML file beside the add-in DLL with the same base name.
            string configFile = Assembly.GetAssembly(GetType()).Location.Replace(".dll", ".xml");

            string error;
            // A failed config step aborts loading with the error message; a failed XML parse later
            // only warns, and Load still returns true.
            if (!LoadConfig(configFile, out error))
            {
                MessageBox.Show(error, Resources.Error);
                return false;
            }
            LoadXmlData();

            return true;
        }

        /// <summary>
        /// Načte XML konfiguraci 
        /// </summary>
        private bool LoadConfig(string installConfigFile, out string msg)
        {
            msg = string.Empty;
            try
            {
                if (!File.Exists(installConfigFile))
                {
                    msg = Resources.Nenalezen_konfiguracni_soubor + installConfigFile;
                    return false;
                }

                string configFileName = Path.GetFileName(installConfigFile);
                if (configFileName == null)
                {
                    msg = Resources.Nepodarilo_se_zjistit_jmeno_souboru + installConfigFile;
                    return false;
                }

                string userFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                string commonFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                // Maps the install path from the common data folder to the per-user one, e.g.
                // %ProgramData%\X\a.xml becomes %AppData%\X\a.xml; if the install path is not
                // under the common folder, nothing is replaced and the user file is the install
                // file itself.
                string configFileUser = installConfigFile.Replace(commonFile, userFile);

                string folder = Path.GetDirectoryName(configFileUser);

                if (folder != null)
                {
                    var dir = new DirectoryInfo(folder);
                    try
                    {
                        if (!dir.Exists)
                        {
                            dir.Create();
                        }
                    }
                    catch (Exception e)
                    {
                        msg = Resources.Nepodarilo_se_vytvorit_slozku_pro_konfiguraci + configFileUser + " " + e.Message;
                        return false;
                    }
                }
                else
                {
                    msg = Resources.Nepodarilo_se_vytvorit_slozku_pro_konfiguraci + configFileUser;
                    return false;
                }

                m_userConfigFile = Path.Combine(folder, configFileName);

                // An existing user copy is never overwritten, so user edits survive later loads.
                if (!File.Exists(m_userConfigFile))
                {
                    File.Copy(installConfigFile, m_userConfigFile);
                }
                return true;
            }
            catch (Exception e)
            {
                msg = Resources.Behem_nacitani_nastaveni_doslo_k_chybe + e.Message;
            }

            return false;
        }

        private void LoadXmlData()
        {
            try
            {
                using var f = new StreamReader(m_userConfigFile);
                var ser = new XmlSerializer(properties.GetType());
                var xmlProps = ser.Deserialize(f) as List<InvProperty>;
                if (xmlProps == null) { return; }
                // Example: a file with five entries keeps only the first three.
                if (xmlProps.Count > 3)
                {
                    xmlProps.RemoveRange(3, xmlProps.Count - 3);
                }

                foreach (var invProperty in xmlProps)
                {
                    // Whatever set the XML names, entries are put in the custom set, which
                    // ImportPart tints.
                    invProperty.PropertySet = "User Defined Properties";
                }
                // The list becomes Part Number, Description, Stock Number, the user entries, then
                // Category, Material, Revision Number.
                properties.InsertRange(3, xmlProps);
            }
            catch (Exception)
            {
                // On any read or parse failure, properties keeps its defaults.
                MessageBox.Show(DisplayName + " " + Resources.Nepodarilo_nacist_soubor_uzivatelske_vlastnosti, Resources.Error);
            }
        }

        public void Execute(Application invApplication)
        {
            MaterialList = new SortedSet<string>();
            // Library names are collected for every context; names of assets stored in the part
            // itself are added below for parts only.
            MaterialAsset = invApplication.ActiveMaterialLibrary.MaterialAssets;
            foreach (MaterialAsset material in invApplication.ActiveMaterialLibrary.MaterialAssets)
                MaterialList.Add(material.DisplayName);

            if (invApplication.ActiveDocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
            {
                //Zpracování v sestavení - zvarenec
                if (invApplication.UserInterfaceManager.ActiveEnvironment.InternalName == "PMxPartEnvironment")
                {
                    // SpustitProp resolves the assembly's active occurrence to its part and
                    // refuses read-only or non-part cases.
                    PartDocument activeDocumentDefinition;
                    if (!ImportPart.SpustitProp(invApplication.ActiveDocument, out activeDocumentDefinition))
                    {
                        return;
                    }
                    using var form = new ImportPart(activeDocumentDefinition);
                    form.ShowDialog();
                }
                //v normálním sestavení
                else
                {
                    // AssyBomCheck runs before the window is shown.
                    using var form = new AssyBomView(invApplication.ActiveDocument);
                    form.AssyBomCheck();
                    form.ShowDialog();
                }
            }
            //v součásti
            else
            {
                PartDocument activeDocumentPart;
                if (!ImportPart.SpustitProp(invApplication.ActiveDocument, out activeDocumentPart))
                {
                    return;
                }

                // Adds the part's own assets so materials missing from the library also appear in
                // the combo.
                foreach (MaterialAsset material in activeDocumentPart.MaterialAssets)
                    MaterialList.Add(material.DisplayName);

                using var form = new ImportPart(activeDocumentPart);
                form.ShowDialog();
            }
            // Reached only when a dialog was shown; the early returns leave the set until the next
            // Execute recreates it.
            MaterialList.Clear();
        }

        public void Deactivate()
        {
        }

        public string Description
        {
            get { return Resources.Description; }
        }

        public string DisplayName
        {
            // Also prefixes the XML load error message.
            get { return "PROPS"; }
        }

        public Icon Icon
        {
            get { return Resources.props; }
        }

        public AddInGui GuiType
        {
            get { return AddInGui.kWindow; }
        }

        public AddInType PlaceType
        {
            get { return AddInType.kUtilities; }
        }
    }
}
