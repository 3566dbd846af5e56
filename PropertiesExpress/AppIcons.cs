/*
 * Picks the icon shown for an Inventor document, with the same rules in both overloads: one reads
 * the document through a file descriptor and the other takes the document directly. Weldment
 * assemblies, sheet-metal parts and content-center parts get their own icons, drawings get the
 * drawing icon, and any other type falls back to the part icon.
 */
using System.Drawing;
using System.Resources;
using Inventor;

namespace PropertiesExpress
{
    public static class AppIcons
    {


        /// <summary>
        /// The branch is chosen from the descriptor's DocumentType, so the type is known even when
        /// ReferencedDocument is not loaded; in that case the `as` casts give null and the plain
        /// assembly or part icon is returned.
        /// </summary>
        public static Icon GetDocumentIcon(ReferencedFileDescriptor fd)
        {
            switch (fd.DocumentType)
            {
                case DocumentTypeEnum.kAssemblyDocumentObject:
                    if ((fd.ReferencedDocument as AssemblyDocument)?.ComponentDefinition.Type ==
                                             ObjectTypeEnum.kWeldmentComponentDefinitionObject)
                        return Properties.Resources.InvWeldment;
                    else
                        return Properties.Resources.InvAssembly;
                case DocumentTypeEnum.kPartDocumentObject:
                    var pd = fd.ReferencedDocument as PartDocument;
                    // Sheet metal is tested before content membership, so a sheet-metal part that
                    // is also a content member gets the sheet-metal icon.
                    if (pd?.ComponentDefinition.Type == ObjectTypeEnum.kSheetMetalComponentDefinitionObject)
                        return Properties.Resources.InvSheetMetal;
                    else if (pd != null && pd.ComponentDefinition.IsContentMember)
                        return Properties.Resources.InvContCenter;
                    else
                        return Properties.Resources.InvPart;
                case DocumentTypeEnum.kDrawingDocumentObject:
                    return Properties.Resources.InvDrawing;
                default:
                    return Properties.Resources.InvPart;
            }
        }

        /// <summary>
        /// Makes the same decision as the descriptor overload but casts the document itself;
        /// AssyBomView calls this one for the top assembly and for BOM row documents.
        /// </summary>
        public static Icon GetDocumentIcon(Document fd)
        {
            switch (fd.DocumentType)
            {
                case DocumentTypeEnum.kAssemblyDocumentObject:
                    if ((fd as AssemblyDocument)?.ComponentDefinition.Type ==
                        ObjectTypeEnum.kWeldmentComponentDefinitionObject)
                        return Properties.Resources.InvWeldment;
                    else
                        return Properties.Resources.InvAssembly;
                case DocumentTypeEnum.kPartDocumentObject:
                    var pd = fd as PartDocument;
                    if (pd?.ComponentDefinition.Type == ObjectTypeEnum.kSheetMetalComponentDefinitionObject)
                        return Properties.Resources.InvSheetMetal;
                    else if (pd != null && pd.ComponentDefinition.IsContentMember)
                        return Properties.Resources.InvContCenter;
                    else
                        return Properties.Resources.InvPart;
                case DocumentTypeEnum.kDrawingDocumentObject:
                    return Properties.Resources.InvDrawing;
                default:
                    return Properties.Resources.InvPart;
            }
        }
    }
}
