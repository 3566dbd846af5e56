using System;
using System.IO;
using System.ComponentModel.Composition;
using Inventor;
using DxfExpress.Properties;
using Environment = System.Environment;

namespace DxfExpress
{
    /// <summary>
    /// Class for Export to DXF plugin
    /// </summary>
    [Export(typeof(Plugins.IAddIn))]
    public class DxfExpress : Plugins.IAddIn
    {
        // private fields
        private Inventor.Application m_invApplication;
        private string m_dxfPath;

        #region IAddIn Members

        /// <summary>
        /// Auto load on start
        /// </summary>
        /// <returns>true</returns>
        public bool Load()
        {
            return true;
        }

        /// <summary>
        /// Exports flat patterns of the sheet metal parts in the active assembly to the DXF folder
        /// </summary>
        /// <param name="invApplication"></param>
        public void Execute(Application invApplication)
        {
            m_invApplication = invApplication;
            // Get project WorkSpace path
            string workPath = Path.GetDirectoryName(invApplication.DesignProjectManager.ActiveDesignProject.FullFileName);
            if (workPath == null) // project not specified
            {
                // Get temporary directory as workspace
                workPath = Path.GetTempPath();
            }

            // Create DXF path 
            m_dxfPath = Path.Combine(workPath, "DXF"); // fixed subdir
            try
            {
                if (!Directory.Exists(m_dxfPath))
                {
                    Directory.CreateDirectory(m_dxfPath);
                }
            }
            catch (Exception ex)
            {
                Inventor.ErrorManager errManager = invApplication.ErrorManager;
                errManager.StartMessageSection().AdoptMessages(Resources.ChybaVytvareniAdresareDXF + Environment.NewLine + ex.Message, true, Type.Missing);
                errManager.Show(Resources.ErrorCaption, true, false);
            }

            // Export of active assembly
            if (invApplication.ActiveDocument?.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
            {
                AssemblyDocument assemblyDocument = invApplication.ActiveDocument as AssemblyDocument;
                if (assemblyDocument != null) SaveDxf(assemblyDocument.ComponentDefinition.Occurrences);
            }


        }

        /// <summary>
        /// Dummy for IAddIn
        /// </summary>
        public void Deactivate()
        {
        }

        #endregion

        #region private methods

        private void SaveDxf(ComponentOccurrences asmOccurrences)
        {
            foreach (ComponentOccurrence oOccurrence in asmOccurrences)
            {
                // check if suppressed
                if (oOccurrence.Suppressed) continue;
                // check if exist 
                if (oOccurrence.Definition == null) continue;
                if (oOccurrence.Definition.Type == ObjectTypeEnum.kVirtualComponentDefinitionObject) continue;
                if (oOccurrence.ReferencedDocumentDescriptor.ReferenceMissing) continue;

                // Subcomponent (starts by recursion) 
                if (oOccurrence.Definition.Type == ObjectTypeEnum.kAssemblyComponentDefinitionObject)
                {
                    AssemblyDocument subAssembly = oOccurrence.Definition.Document as AssemblyDocument;
                    if (subAssembly != null) SaveDxf(subAssembly.ComponentDefinition.Occurrences);
                }

                Document oDocument = oOccurrence.Definition.Document as Document;
                if (oDocument == null) return;
                
                PublishDxf(oDocument);
            }
        }

        private void PublishDxf(Document oDocument)
        {
            // check if part 
            if (oDocument.DocumentType != DocumentTypeEnum.kPartDocumentObject) return;

            // check if sheetmetal part
            PartDocument partDocument = oDocument as PartDocument;
            if (partDocument == null) return;
            if (partDocument.SubType != "{9C464203-9BAE-11D3-8BAD-0060B0CE6BB4}") return;
            // check if Unfold available
            SheetMetalComponentDefinition sheetDefinition = partDocument.ComponentDefinition as SheetMetalComponentDefinition;
            if (sheetDefinition == null) return;
            // check flatpattern exist
            bool unfolded = !sheetDefinition.HasFlatPattern;
            if (unfolded)
            {
                try
                {
                    // Unfold directly without open window
                    sheetDefinition.Unfold();
                    if (sheetDefinition.HasFlatPattern)
                    {
                        // Go back to folded mode
                        FlatPatternToSheetMetal();
                    }
                }
                catch
                {
                    // If unfolding fails, skip the part
                    return;
                }
            }

            try
            {
                // Get DXF export options
                DataIO oDataIO = partDocument.ComponentDefinition.DataIO;
                string sOptions = "FLAT PATTERN DXF?AcadVersion=2004&OuterProfileLayer=0&InteriorProfilesLayer=0";
                sOptions += "&InvisibleLayers=IV_TANGENT;IV_ARC_CENTERS;IV_BEND;IV_BEND_DOWN;IV_TOOL_CENTER;IV_TOOL_CENTER;IV_TOOL_CENTER_DOWN;IV_FEATURE_PROFILES;IV_FEATURE_PROFILES;IV_FEATURE_PROFILES_DOWN;IV_ALTREP_FRONT;IV_ALTREP_BACK";
                // Save it to DFX file
                string dxfFile = Path.Combine(m_dxfPath, Path.GetFileNameWithoutExtension(partDocument.FullFileName) + ".dxf");
                oDataIO.WriteDataToFile(sOptions, dxfFile);
            }
            catch
            {
            }
            // close without save (we have back refolded model), once its DXF is written
            if (unfolded) partDocument.Close(true);

            return;
        }

        private void FlatPatternToSheetMetal(Document invDoc = null)
        {
            // From current application (first call in Execute)
            if (m_invApplication != null)
            {
                m_invApplication.CommandManager.ControlDefinitions["PartSwitchRepresentationCmd"].Execute();
                return;
            }

            // From Document applicarion (close from PubishDxf) 
            Inventor.Application invApplication = null;
            if (invDoc != null)
            {
                invApplication = invDoc.Parent as Inventor.Application;
            }
            if (invApplication != null)
            {
                invApplication.CommandManager.ControlDefinitions["PartSwitchRepresentationCmd"].Execute();
            }
        }

        #endregion

        /// <summary>
        /// Plugin desription
        /// </summary>
        public string Description
        {
            get { return Resources.Description; }
        }

        /// <summary>
        /// Plugin name
        /// </summary>
        public String DisplayName
        {
            get { return "DXF"; }
        }

        /// <summary>
        /// Plugin Icon
        /// </summary>
        public System.Drawing.Icon Icon
        {
            get { return Resources.dxf; }
        }

        /// <summary>
        /// Plugin GUI type
        /// </summary>
        public Plugins.AddInGui GuiType
        {
            get { return Plugins.AddInGui.Standard; }
        }

        /// <summary>
        /// Plugin place type
        /// </summary>
        public Plugins.AddInType PlaceType
        {
            get { return Plugins.AddInType.DataIO; }
        }
    }
}
