/*
 * The other part of the add-in: Execute asks for colour or black-and-white, prepares the PDF folder
 * of the active design project and the PDF translator, then lets SavePdf walk the assembly that the
 * active drawing shows. PublishPdf exports one drawing, all its sheets, into the PDF folder.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PdfExpress {
  public partial class PdfExpress {
    private const string PdfTranslatorClientId = "{0AC6FD96-2F4D-42CE-8BE0-8AEA580399E4}";

    public void Execute(Inventor.Application invApplication) {
      if (invApplication.ActiveDocument?.DocumentType != Inventor.DocumentTypeEnum.kDrawingDocumentObject) return;

      using (var form = new Form1()) {
        if (form.ShowDialog() != DialogResult.OK) return;
        m_colored = form.Colored;
      }

      // Get project WorkSpace path, the temporary directory when no project is specified
      string workPath = Path.GetDirectoryName(invApplication.DesignProjectManager.ActiveDesignProject.FullFileName) ?? Path.GetTempPath();
      m_pdfPath = Path.Combine(workPath, "PDF");
      try {
        if (!Directory.Exists(m_pdfPath)) Directory.CreateDirectory(m_pdfPath);
      }
      catch (Exception ex) {
        Inventor.ErrorManager errManager = invApplication.ErrorManager;
        errManager.StartMessageSection().AdoptMessages(Properties.Resources.ChybaVytvareniAdresarePDF + Environment.NewLine + ex.Message, true, Type.Missing);
        errManager.Show(Properties.Resources.ErrorCaption, true, false);
        return;
      }

      m_pdfAddIn = invApplication.ApplicationAddIns[PdfTranslatorClientId] as Inventor.TranslatorAddIn;
      if (m_pdfAddIn == null) return;
      m_oContext = invApplication.TransientObjects.CreateTranslationContext();
      m_oContext.Type = Inventor.IOMechanismEnum.kFileBrowseIOMechanism;
      m_oOptions = invApplication.TransientObjects.CreateNameValueMap();
      m_oOptions.Add("All_Color_AS_Black", m_colored ? 0 : 1);
      m_oOptions.Add("Sheet_Range", Inventor.PrintRangeEnum.kPrintAllSheets);
      m_oDataMedium = invApplication.TransientObjects.CreateDataMedium();

      foreach (Inventor.Document model in invApplication.ActiveDocument.ReferencedDocuments) {
        var asmDoc = model as Inventor.AssemblyDocument;
        if (asmDoc == null) continue;
        SavePdf(asmDoc.ComponentDefinition.Occurrences, invApplication);
        break;
      }
    }

    private void PublishPdf(Inventor.Document doc) {
      m_oDataMedium.FileName = Path.Combine(m_pdfPath, Path.GetFileNameWithoutExtension(doc.File.FullFileName) + ".pdf");
      m_pdfAddIn.SaveCopyAs(doc, m_oContext, m_oOptions, m_oDataMedium);
    }
  }
}
