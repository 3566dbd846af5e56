/*
 * Shows an assembly's structured bill of materials as an editable grid of Inventor properties and
 * writes the edits back on OK. The constructor builds an icon column plus one column per
 * PropertiesExpress.properties entry. AssyBomCheck adds the top assembly row and then walks the
 * structured BOM recursively. Each AssyBomViewRow added to bomRows raises ListChanged, which adds
 * and fills one grid row, so grid row i and bomRows[i] stay paired for the OK handler. When the
 * active level of detail is not master, a second copy of the assembly is opened, then saved or
 * closed when the form finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dornelor;
using Inventor;
using PropertiesExpress.Annotations;
using DataGridViewColumn = System.Windows.Forms.DataGridViewColumn;
using ListChangedType = System.ComponentModel.ListChangedType;
using ListChangedEventArgs = System.ComponentModel.ListChangedEventArgs;
using BindingList = System.ComponentModel.BindingList<PropertiesExpress.AssyBomViewRow>;
using DataFormats = System.Windows.Forms.DataFormats;
using Clipboard = System.Windows.Forms.Clipboard;
using IDataObject = System.Windows.Forms.IDataObject;
using DataGridViewImageColumn = System.Windows.Forms.DataGridViewImageColumn;
using Path = System.IO.Path;
using DataGridViewRow = System.Windows.Forms.DataGridViewRow;
using List = System.Collections.Generic.List<string>;
using ComboBox = System.Windows.Forms.ComboBox;
using TextBox = System.Windows.Forms.TextBox;
using Bitmap = System.Drawing.Bitmap;
using Icon = System.Drawing.Icon;
using Size = System.Drawing.Size;

namespace PropertiesExpress
{
    public sealed partial class AssyBomView : Form
    {
        private AssemblyDocument assyDocument;
        /// <summary>
        /// Set only when the BOM had to be read from a separately opened master copy; OK saves and
        /// closes it, and FormClosed closes it if it is still open.
        /// </summary>
        private AssemblyDocument m_oAsmDocMaster;
        private BindingList bomRows = new BindingList();

        private AssyBomView()
        {
            InitializeComponent();

            dataGridView_Artikl.DoubleBuffered(true);
            Visible = false;
            // Subscribed before any row is added, so every added item gets its grid row.
            bomRows.ListChanged += bomRows_ListChanged;

            // Column 0 binds to AssyBomViewRow.icon by name and is also filled by hand in
            // bomRows_ListChanged; every later column sits one index past its properties entry,
            // e.g. properties[2] is column 3.
            DataGridViewImageColumn c = new DataGridViewImageColumn()
            {
                DataPropertyName = "icon",
                FillWeight = 34,
                HeaderText = Properties.Resources.Typ,
                MinimumWidth = 28,
                Name = "icon",
                ReadOnly = true,
                Resizable = System.Windows.Forms.DataGridViewTriState.False,
                Width = 28
            };

            dataGridView_Artikl.Columns.Add(c);
            for (var i = 0; i < PropertiesExpress.properties.Count; i++)
            {
                var p = PropertiesExpress.properties[i];
                if (p.Name == "Material")
                {
                    // Material gets a combo column whose items are filled per row; its Name
                    // carries the index, so Material at index 3 is named Material3.
                    DataGridViewComboBoxColumn col = new DataGridViewComboBoxColumn()
                    {
                        HeaderText = p.DisplayName,
                        Name = p.Name + i
                    };
                    dataGridView_Artikl.Columns.Add(col);
                }
                else
                {
                    // Width fits the header caption plus two scroll-bar widths; a 60 px caption
                    // with a 17 px scroll bar gives 94 px.
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn()
                    {
                        HeaderText = p.DisplayName,
                        ReadOnly = p.ReadOnly,
                        Width = TextRenderer
                                    .MeasureText(p.DisplayName,
                                        dataGridView_Artikl.ColumnHeadersDefaultCellStyle.Font).Width +
                                2*SystemInformation.VerticalScrollBarWidth
                    };

                    dataGridView_Artikl.Columns.Add(col);
                }
            }
        }

        /// <summary>
        /// Reacts only to ItemAdded. Users cannot add rows, so each added item adds exactly one
        /// grid row, and the new grid row index also indexes the item just added to bomRows.
        /// </summary>
        private void bomRows_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemAdded) return;
            var index = dataGridView_Artikl.Rows.Add();
            DataGridViewRow dgvR = dataGridView_Artikl.Rows[index];
            dgvR.Cells[0].Value = (bomRows[index].icon);
            // A locked row makes every one of its cells uneditable.
            dgvR.ReadOnly = bomRows[index].readOnly;
            for (int ii = 1; ii < dataGridView_Artikl.Columns.Count; ii++)
            {
                // Column ii shows properties[ii-1]; Material is handled apart because its cell is
                // a combo only for part rows.
                if (PropertiesExpress.properties[ii - 1].Name == "Material")
                {
                    if (bomRows[index].InvPartDocument != null)
                    {
                        var cell = dgvR.Cells[ii] as DataGridViewComboBoxCell;
                        if (cell == null)
                        {
                            dgvR.Cells[ii].Value = (PropertiesExpress.properties[ii - 1].GetPropertyValue(bomRows[index].pSets));
                            return;
                        }
                        // Items come from the shared MaterialList gathered while walking the BOM,
                        // and then the part's current material is selected.
                        cell.Items.AddRange(PropertiesExpress.MaterialList.ToArray());
                        Static.SetComboBoxValue(cell,
                            PropertiesExpress.properties[ii - 1].GetPropertyValueString(bomRows[index].pSets));
                        
                        continue;
                    }

                    // Rows without a part document swap the combo cell for an empty read-only text
                    // cell, since only parts carry a material here.
                    dgvR.Cells[ii] = new DataGridViewTextBoxCell();
                    dgvR.Cells[ii].Value = string.Empty;
                    dgvR.Cells[ii].ReadOnly = true;
                    continue;
                }
                // Every other column reads the named property from the property set its descriptor
                // names.
                dgvR.Cells[ii].Value = (InvProperty.GetPropertyValue(
                    bomRows[index].pSets[PropertiesExpress.properties[ii - 1].PropertySet],
                    PropertiesExpress.properties[ii - 1].Name));
            }
        }

        ~AssyBomView()
        {
            bomRows.ListChanged -= bomRows_ListChanged;
        }

        /// <summary>
        /// Chains to the private constructor to build the columns, then relabels the headers for
        /// this assembly.
        /// </summary>
        public AssyBomView(Document documentObject) : this()
        {
            assyDocument = documentObject as AssemblyDocument;
            // Non-assembly input shows a message and closes the form; AssyBomCheck uses
            // assyDocument without a check, so it needs a construction that got past this point.
            if (assyDocument == null)
            {
                MessageBox.Show(Properties.Resources.This_command_is_only_for_assemblies, Text);
                Close();
                return;
            }

            for (var i = 0; i < PropertiesExpress.properties.Count; i++)
            {
                // A non-empty display name read from this assembly's property sets replaces the
                // default header of column i+1.
                var caption = PropertiesExpress.properties[i].GetPropertyDisplayName(assyDocument.PropertySets);
                if (!string.IsNullOrEmpty(caption))
                {
                    dataGridView_Artikl.Columns[i + 1].HeaderText = caption;
                }
            }
        }

        /// <summary>
        /// The top assembly becomes row 0, and the structured BOM rows follow depth-first. Returns
        /// true, or throws when no structured view is found.
        /// </summary>
        public bool AssyBomCheck()
        {
            AssyBomViewRow assyRow = new AssyBomViewRow();
            assyRow.ikona = AppIcons.GetDocumentIcon(assyDocument as Document);
            assyRow.pSets = assyDocument.PropertySets;
            bomRows.Add(assyRow);

            BOM oBOM;
            // The BOM is taken from the master level of detail; when another level is active, the
            // same file is opened again without showing it, and that copy's BOM is used.
            if (assyDocument.ComponentDefinition.RepresentationsManager.ActiveLevelOfDetailRepresentation
                    .LevelOfDetail ==
                LevelOfDetailEnum.kMasterLevelOfDetail)
            {
                oBOM = assyDocument.ComponentDefinition.BOM;
            }
            else
            {
                var app = (Inventor.Application) assyDocument.File.Application;

                m_oAsmDocMaster = (AssemblyDocument) app.Documents.Open(assyDocument.File.FullFileName, false);
                oBOM = m_oAsmDocMaster.ComponentDefinition.BOM;
            }

            // Asks for all levels rather than only the first, so child rows exist to recurse into.
            oBOM.StructuredViewFirstLevelOnly = false;
            oBOM.StructuredViewEnabled = true;
            BOMView oBOMViewStructured = null;

            foreach (BOMView oBOMView in oBOM.BOMViews)
            {
                if (oBOMView.ViewType == BOMViewTypeEnum.kStructuredBOMViewType)
                    oBOMViewStructured = oBOMView;
            }
            if (oBOMViewStructured == null) throw new Exception(Properties.Resources.Can_not_get_structured_BOM_list);
            QueryBomRowProperties(oBOMViewStructured.BOMRows);
            return true;
        }

        /// <summary>
        /// Appends one row for each BOM row it accepts, then recurses into ChildRows. A continue
        /// also skips the recursion, so a skipped content member or read-only file leaves out its
        /// whole subtree.
        /// </summary>
        private void QueryBomRowProperties(BOMRowsEnumerator oBomRows)
        {
            foreach (BOMRow oBomRow in oBomRows)
            {
                ComponentDefinition oDef = null;
                try
                {
                    // ComponentDefinitions is 1-based; a failure here leaves oDef null, and the
                    // row falls back to the documents loaded for its file descriptor.
                    oDef = oBomRow.ComponentDefinitions[1];
                }
                catch (Exception)
                {
                    //ignored
                }
                var assyRow = new AssyBomViewRow();
                if (oDef == null)
                {
                    var availableDocuments = oBomRow.ReferencedFileDescriptor.ReferencedFile.AvailableDocuments as DocumentsEnumerator;
                    if (availableDocuments != null)
                    {
                        // If the enumerator is still before the first item, MoveNext steps onto
                        // it; only the first available document is used.
                        var documents = availableDocuments.GetEnumerator();
                        if (documents.Current == null)
                            documents.MoveNext();
                        var document = documents.Current as Document;
                        if (document == null) continue;
                        var pS = document.PropertySets;
                        if (pS == null) continue;
                        var pd = document as PartDocument;
                        if (pd != null)
                        {
                            if (pd.ComponentDefinition.IsContentMember)
                                continue;
                            assyRow.InvPartDocument = pd;
                        }
                        // Read-only files are dropped in this branch, while the definition branch
                        // may still show them as locked rows.
                        if (!string.IsNullOrEmpty(document.File.FullFileName))
                            if (Static.IsFileReadOnly(document.File.FullFileName))
                                continue;
                        assyRow.ikona = AppIcons.GetDocumentIcon(document);
                        assyRow.pSets = pS;
                        bomRows.Add(assyRow);
                    }
                }
                else
                {
                    // Virtual components have no document, so their own property sets and the
                    // virtual icon are used.
                    if (oDef.Type == ObjectTypeEnum.kVirtualComponentDefinitionObject)
                    {
                        var virt = (VirtualComponentDefinition) oDef;
                        assyRow.ikona = Properties.Resources._virtual;
                        assyRow.pSets = virt.PropertySets;
                        bomRows.Add(assyRow);
                    }
                    else
                    {
                        var dc = (Document) oDef.Document;

                        if (dc.DocumentType == DocumentTypeEnum.kPartDocumentObject)
                        {
                            var dPart = dc as PartDocument;
                            if (dPart != null)
                            {
                                if (dPart.ComponentDefinition.IsContentMember)
                                    continue;
                                // Every visited part adds its material names to the shared
                                // MaterialList that feeds all combo cells.
                                foreach (MaterialAsset oMaterialAsset in dPart.MaterialAssets)
                                {
                                    PropertiesExpress.MaterialList.Add(oMaterialAsset.DisplayName);
                                }

                                assyRow.InvPartDocument = dPart;
                                // A read-only file that has been saved at least once
                                // (FileSaveCounter not zero) becomes a locked row; otherwise the
                                // part is shown as editable.
                                if (!string.IsNullOrEmpty(dPart.File.FullFileName))
                                    if (Static.IsFileReadOnly(dPart.File.FullFileName) && dPart.FileSaveCounter != 0)
                                    {
                                        assyRow.ikona = AppIcons.GetDocumentIcon(dc);
                                        assyRow.readOnly = true;
                                        assyRow.pSets = dc.PropertySets;
                                        bomRows.Add(assyRow);
                                        continue;
                                    }
                            }
                            assyRow.ikona = AppIcons.GetDocumentIcon(dc);
                            assyRow.pSets = dc.PropertySets;
                            bomRows.Add(assyRow);
                        }
                        // A read-only assembly that has been saved before is skipped together with
                        // its children; any other assembly is added as a row.
                        if (dc.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
                        {
                            var oAssyDoc = oDef.Document as AssemblyDocument;
                            if (oAssyDoc != null)
                                if (!string.IsNullOrEmpty(oAssyDoc.File.FullFileName))
                                    if (Static.IsFileReadOnly(oAssyDoc.File.FullFileName) &&
                                        oAssyDoc.FileSaveCounter != 0)
                                        continue;
                            assyRow.ikona = AppIcons.GetDocumentIcon(dc);
                            assyRow.pSets = dc.PropertySets;
                            bomRows.Add(assyRow);
                        }
                    }
                }
                if (oBomRow.ChildRows != null)
                    QueryBomRowProperties(oBomRow.ChildRows);
            }
        }

        /// <summary>
        /// Writes each editable row back, pairing grid row i with bomRows[i] and cell ii with
        /// properties[ii-1]. For part rows the Material cell changes the active material. Every
        /// other cell first has its property created through Copy().Create and then has its value
        /// set.
        /// </summary>
        private void button_Ok_Click(object sender, EventArgs e)
        {
            for (var i = 0; i < bomRows.Count; i++)
            {
                if (bomRows[i].readOnly) continue;
                var dgvr = dataGridView_Artikl.Rows[i];
                List errorString = new List();
                for (var ii = 1; ii < dataGridView_Artikl.Columns.Count; ii++)
                {
                    if (bomRows[i].InvPartDocument != null)
                        if (PropertiesExpress.properties[ii - 1].Name == "Material")
                        {
                            Asset mnew;
                            try
                            {
                                // Looks the material up by name in the part; if that throws, the
                                // asset with that name is copied into the part from
                                // PropertiesExpress.MaterialAsset.
                                mnew = bomRows[i].InvPartDocument.MaterialAssets[dgvr.Cells[ii].Value];
                            }
                            catch (Exception)
                            {
                                mnew = PropertiesExpress.MaterialAsset[dgvr.Cells[ii].Value].CopyTo(bomRows[i].InvPartDocument,
                                    System.Type.Missing);
                            }
                            try
                            {
                                // An unchanged material skips both the assignment and the Update
                                // call.
                                if (bomRows[i].InvPartDocument.ActiveMaterial == mnew)
                                    continue;
                                bomRows[i].InvPartDocument.ActiveMaterial = mnew;
                            }
                            catch (Exception)
                            {
                                // Failures are collected for the row and shown together in one
                                // message once its columns are done.
                                errorString.Add(string.Format(Properties.Resources.MaterialError,
                                    Path.GetFileName(bomRows[i].InvPartDocument.FullFileName)));
                            }
                            bomRows[i].InvPartDocument.Update();
                            continue;
                        }
                    PropertiesExpress.properties[ii - 1].Copy().Create(bomRows[i].pSets);
                    InvProperty.SetPropertyValue(
                        bomRows[i].pSets[PropertiesExpress.properties[ii - 1].PropertySet],
                        PropertiesExpress.properties[ii - 1].Name, dgvr.Cells[ii].Value);
                }
                if (errorString.Count > 0)
                    MessageBox.Show(string.Join(System.Environment.NewLine, errorString.ToArray()), Text);
            }
            // The master copy opened by AssyBomCheck is saved so the edits persist, then closed
            // and cleared so FormClosed does not close it again.
            if (m_oAsmDocMaster != null)
            {
                m_oAsmDocMaster.Save();
                m_oAsmDocMaster.Close(false);
                m_oAsmDocMaster = null;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Runs on every close, including Cancel. Clearing bomRows raises a Reset, which the
        /// ListChanged handler ignores, and a master copy that is still open is closed without
        /// saving.
        /// </summary>
        private void AssyBomView_FormClosed(object sender, FormClosedEventArgs e)
        {
            bomRows?.Clear();
            m_oAsmDocMaster?.Close(false);
            GC.Collect();
        }
        private void dataGridView_Artikl_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dataGridView_Artikl.CurrentCell.RowIndex < 0) return;
            if (dataGridView_Artikl.CurrentCell.ColumnIndex < 0) return;
            if (dataGridView_Artikl.CurrentCell.ReadOnly) return;
            if (e.Control == null) return;

            var box = e.Control as ComboBox;
            if (box != null)
            {
                // The grid reuses its editing controls, so DropDown is removed before being added
                // to keep a single handler.
                box.DropDown -= ComboBoxOnDropDown;
                box.DropDown += ComboBoxOnDropDown;
            }
            var textBox = e.Control as TextBox;
            if (textBox == null) return;
            // While typing, the text is copied into every other selected cell, so one edit fills a
            // multi-cell selection.
            textBox.TextChanged += (object o, EventArgs args) =>
            {
                if (dataGridView_Artikl.SelectedCells.Count <= 0) return;
                foreach (DataGridViewCell cell in dataGridView_Artikl.SelectedCells)
                    if (cell.RowIndex != dataGridView_Artikl.CurrentCell.RowIndex ||
                        cell.ColumnIndex != dataGridView_Artikl.CurrentCell.ColumnIndex)
                        cell.Value = textBox.Text;
            };
        }
        private void ComboBoxOnDropDown(object sender, EventArgs eventArgs)
        {
            Static.ComboBoxDropDown(sender as ComboBox);
        }

        /// <summary>
        /// A single click on a combo cell opens its drop-down at once; header clicks have RowIndex
        /// -1 and are ignored.
        /// </summary>
        private void dataGridView_Artikl_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            bool isValidClick = (e.RowIndex != -1);
            if (!(sender is DataGridView senderGrid)) return;

            if (!isValidClick) return;

            if (dataGridView_Artikl[e.ColumnIndex, e.RowIndex] is DataGridViewComboBoxCell)
            {
                senderGrid.BeginEdit(true);
                ComboBox comboBox = (ComboBox) senderGrid.EditingControl;
                comboBox.DroppedDown = true;
            }
        }

        /// <summary>
        /// Delete clears the selected editable text cells, Ctrl+C copies the selection, and Ctrl+V
        /// writes the same clipboard text into every selected cell, trying Unicode text first.
        /// </summary>
        private void dataGridView_Artikl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && dataGridView_Artikl.SelectedCells.Count > 0)
                foreach (DataGridViewCell cell in dataGridView_Artikl.SelectedCells)
                    if (!cell.ReadOnly && !(cell is DataGridViewComboBoxCell))
                        cell.Value = cell.DefaultNewRowValue ?? string.Empty;

            if (e.Control && e.KeyCode == Keys.C)
            {
                var dataObj = dataGridView_Artikl.GetClipboardContent();
                if (dataObj != null)
                    Clipboard.SetDataObject(dataObj);
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                IDataObject dataObj = Clipboard.GetDataObject();
                if (dataObj == null) return;
                if (dataObj.GetDataPresent(DataFormats.UnicodeText))
                {
                    var val = dataObj.GetData(DataFormats.UnicodeText);
                    foreach (var cell in dataGridView_Artikl.SelectedCells)
                    {
                        ((DataGridViewCell) cell).Value = val;
                    }
                    return;
                }
                if (dataObj.GetDataPresent(DataFormats.Text))
                {
                    var val = (string) dataObj.GetData(DataFormats.StringFormat);
                    foreach (var cell in dataGridView_Artikl.SelectedCells)
                    {
                        ((DataGridViewCell) cell).Value = val;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Holds one grid row's data: the property sets that are edited, the part document when the row
    /// is a part, its icon and whether the row is locked.
    /// </summary>
    public class AssyBomViewRow
    {
        internal PropertySets pSets { get; set; }

        public Bitmap icon
        {
            // Builds a new 16×16 bitmap from ikona on every read; column 0 is bound to this name.
            get { return new Icon(ikona, new Size(16, 16)).ToBitmap(); }
        }

        internal PartDocument InvPartDocument;

        /// <summary>
        /// The getter is private, so code outside this class reaches the icon only through icon.
        /// </summary>
        internal Icon ikona { private get; set; }

        internal bool readOnly
        {
            get { return isReadOnly; }
            set { isReadOnly = value; }
        }

        private bool isReadOnly;
    }
}
