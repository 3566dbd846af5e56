/*
 * Exported through MEF as a drawing-menu add-in that publishes the drawing stored beside each part
 * or subassembly of an assembly. Load must run first: it derives the config path from the assembly
 * location, copies that file once into the user's roaming profile and reads m_visible from it.
 * SavePdf then walks occurrences depth-first. For each model, NajdiIdw finds the same-named .idw,
 * GetDocument reuses or opens it, and PublishPdf exports it. Drawings opened during the walk are
 * closed again without saving, and drawings the user already had open stay open.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using Microsoft.Win32;
using Plugins;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;

namespace PdfExpress {
  [Export(typeof(IAddIn))]
  public partial class PdfExpress : IAddIn {
    private string m_pdfPath;
    private Inventor.TranslatorAddIn m_pdfAddIn;
    private Inventor.TranslationContext m_oContext;
    private Inventor.NameValueMap m_oOptions;
    private Inventor.DataMedium m_oDataMedium;
    private bool m_colored;
    private string m_userConfigFile;
    private bool m_visible;

    /// <summary>
    /// Returns false, after showing a message, when the user config cannot be prepared; a failed
    /// read of the visibility flag only shows a message and still returns true.
    /// </summary>
    public bool Load() {
      string path = Assembly.GetAssembly(GetType()).Location;
      if (path == null) return false;
      // Case-sensitive replace of every ".dll", so ...\PdfExpress.dll becomes ...\PdfExpress.xml
      // in the same folder.
      string configFile = path.Replace(@".dll", @".xml");

      string msg;
      if (!LoadConfig(configFile, out msg)) {
        MessageBox.Show(msg, Properties.Resources.Error);
        return false;
      }

      LoadXmlData();

      return true;
    }

    private bool LoadConfig(string installConfigFile, out string msg) {
      msg = string.Empty;
      try {
        if (!File.Exists(installConfigFile)) {
          msg = Properties.Resources.Nenalezen_konfiguracni_soubor + installConfigFile;
          return false;
        }
        string configFilename = Path.GetFileName(installConfigFile);
        if (configFilename == null) {
          msg = Properties.Resources.Nepodarilo_se_zjistit_jmeno_souboru + installConfigFile;
          return false;
        }
        string userData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        string allUsersData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        // An install file under the all-users data folder maps to the same relative path under the
        // user's roaming folder, e.g. %ProgramData%\X\a.xml becomes %AppData%\X\a.xml; any other
        // path is unchanged, so the user copy is the install file itself.
        string unsafePath = installConfigFile.Replace(allUsersData, userData);
        string destPath = Path.GetDirectoryName(unsafePath);
        if (destPath != null) {
          var d = new DirectoryInfo(destPath);
          try {
            if (!d.Exists) d.Create();
          }
          catch (Exception exc) {
            msg = Properties.Resources.Nepodarilo_se_vytvorit_slozku_pro_konfiguraci + unsafePath + @" " +
                  exc.Message;
            return false;
          }

          m_userConfigFile = Path.Combine(destPath, configFilename);
          // Copies only when absent, so a copy the user has edited is kept on later loads.
          if (!File.Exists(m_userConfigFile)) File.Copy(installConfigFile, m_userConfigFile);
          return true;
        }
        msg = Properties.Resources.Nepodarilo_se_vytvorit_slozku_pro_konfiguraci + unsafePath;
      }
      catch (Exception exc) {
        msg = Properties.Resources.Behem_nacitani_nastaveni_doslo_k_chybe + exc.Message;
      }
      return false;
    }

    private void LoadXmlData() {
      try {
        string xml = File.ReadAllText(m_userConfigFile);
        // The whole file text must parse as true or false (case-insensitive); anything else
        // throws, the message below is shown and m_visible keeps its previous value, false on
        // first load.
        m_visible = Convert.ToBoolean(xml);
      }
      catch (Exception) {
        MessageBox.Show(DisplayName + @" " + Properties.Resources.Nepodarilo_nacist_soubor_uzivatelske_vlastnosti,
                        Properties.Resources.Error);
      }
    }

    /// <summary>
    /// Expects drawingDocument to be null on entry. Open documents are matched by exact full-path string, and
    /// the last match wins; returns true only when it opened the drawing itself, which tells the
    /// caller to close it.
    /// </summary>
    private bool GetDocument(Inventor.Application invApplication, string drawing, ref Inventor.Document drawingDocument) {
      bool isOpen = false;

      foreach (Inventor.Document doc in invApplication.Documents) {
        if (doc.File.FullFileName == drawing) drawingDocument = doc;
      }

      if (drawingDocument == null) {
        drawingDocument = invApplication.Documents.Open(drawing,m_visible);
        isOpen = true;
      }
      return isOpen;
    }

    public void Deactivate() {}

    public string Description { get { return Properties.Resources.Description; } }

    public string DisplayName { get { return @"PDF"; } }

    public Icon Icon { get { return Properties.Resources.pdf; } }

    public AddInGui GuiType { get { return AddInGui.Menu; } }

    public AddInType PlaceType { get { return AddInType.Drawing; } }

    private void SavePdf(Inventor.ComponentOccurrences asmOccurrences, Inventor.Application invApplication) {
      // Depth-first: a subassembly's children are handled before control falls through to its own
      // drawing, and a model used in several occurrences is published once per occurrence.
      foreach (Inventor.ComponentOccurrence subOcc in asmOccurrences) {
        if (subOcc.Suppressed) continue;
        if (subOcc.Definition == null) continue;
        if (subOcc.Definition.Type == Inventor.ObjectTypeEnum.kVirtualComponentDefinitionObject) continue;
        if (subOcc.ReferencedDocumentDescriptor.ReferenceMissing) continue;
        
        if (subOcc.Definition.Type == Inventor.ObjectTypeEnum.kAssemblyComponentDefinitionObject) {
          Inventor.AssemblyDocument oSubAsmDoc = subOcc.Definition.Document as Inventor.AssemblyDocument;
          if (oSubAsmDoc == null) continue;
          SavePdf(oSubAsmDoc.ComponentDefinition.Occurrences, invApplication);
        }

        Inventor.Document subDoc = subOcc.Definition.Document as Inventor.Document;
        // A missing document or empty file name skips this occurrence.
        if (string.IsNullOrEmpty(subDoc?.File.FullFileName)) continue;
        string drw = NajdiIdw(subDoc.File.FullFileName);
        if (string.IsNullOrEmpty(drw)) continue;
        Inventor.Document doc = null;
        bool isOpen = GetDocument(invApplication, drw, ref doc);
        PublishPdf(doc);
        // True skips saving; only drawings that GetDocument opened are closed here.
        if (isOpen) doc.Close(true);
      }
    }


    /// <summary>
    /// Returns null when the path has no directory and an empty string when no sibling drawing
    /// exists, and the caller treats both as none. Example: C:\P\bolt.ipt gives C:\P\bolt.idw.
    /// </summary>
    private static string NajdiIdw(string docfilename) {

      string dir = Path.GetDirectoryName(docfilename);
      if (dir == null) return null;
      string idwfilemname = Path.Combine(dir, Path.GetFileNameWithoutExtension(docfilename) + ".idw");
      if (!File.Exists(idwfilemname)) return string.Empty;
      return idwfilemname;
    }
  }
}
