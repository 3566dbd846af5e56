/*
 * Grounds every resolved component occurrence in the active assembly, including those nested in
 * subassemblies, then saves the assembly. Execute checks that the active document is an assembly
 * and passes its top-level occurrences to SetGrounded. SetGrounded recurses into each resolved
 * subassembly before grounding that occurrence itself. The class is exported through MEF as an
 * add-in.
 */
using System;
using System.Linq;
using System.ComponentModel.Composition;
using Inventor;
using Plugins;
using System.Drawing;

namespace GroundedExpress
{
    [Export(typeof(IAddIn))]
    public class GroundedExpress : IAddIn 
    {
        #region IAddIn Members

        public bool Load()
        {
            return true;
        }

        public void Execute(Inventor.Application invApplication)
        {
            // With no active document the null-conditional yields null, which fails this
            // comparison, so the method exits without changes, as it does for any non-assembly
            // document.
            if (invApplication.ActiveDocument?.DocumentType != DocumentTypeEnum.kAssemblyDocumentObject) return;

            if (!(invApplication.ActiveDocument is AssemblyDocument asmDoc )) return;

            SetGrounded(asmDoc.ComponentDefinition.Occurrences);
            // Saving happens once, after the whole occurrence tree has been processed.
            asmDoc.Save2();
        }

        public void Deactivate()
        {
        }

        public string Description
        {
            get { return Properties.Resources.Description; }
        }
        #endregion

        #region Implementation

        private static void SetGrounded(ComponentOccurrences asmOccurrences)
        {
            // Occurrences whose referenced file is missing are filtered out, so neither they nor
            // anything beneath them is grounded.
            var resolvedOccurrences = asmOccurrences.Cast<ComponentOccurrence>().Where(oOccurrence => !oOccurrence.ReferencedDocumentDescriptor.ReferenceMissing);

            foreach (ComponentOccurrence oCompOccurrence in resolvedOccurrences)
            {
                if (oCompOccurrence.Definition.Type == ObjectTypeEnum.kAssemblyComponentDefinitionObject)
                {
                    // Children are grounded in the subassembly's own definition before the parent
                    // occurrence, to any nesting depth.
                    if (oCompOccurrence.Definition.Document is AssemblyDocument subAsm)
                        SetGrounded(subAsm.ComponentDefinition.Occurrences);
                }
                oCompOccurrence.Grounded = true;
            }
        }
        #endregion

        #region Properties
        public string DisplayName { get { return "Grounded"; } }
        public Icon Icon { get { return Properties.Resources.grounded; } }
        public AddInGui GuiType { get { return AddInGui.NoGUI; } }
        public AddInType PlaceType { get { return AddInType.Auto; } }
        #endregion
    }
}
