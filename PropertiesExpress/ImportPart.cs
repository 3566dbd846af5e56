/*
 * Modal WinForms dialog that lists a set of Inventor iProperties for one part, lets the user type
 * new values, and writes them back on Ok. A constructor resolves the source to a PropertySets
 * object and, when possible, a PartDocument. On Load, LoadForm rebuilds m_iProps through
 * Static.VytvorIprops, reads current values and display names, and fills one grid row per
 * property. On Ok the edited cells are copied back into m_iProps by row index, flagged properties
 * are created, and then each value is written, with Material set as the part's active material
 * asset instead of as a text property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dornelor;
using Inventor;
using Color = System.Drawing.Color;
using Path = System.IO.Path;

namespace PropertiesExpress
{
    public sealed class ImportPart : Form
    {
        /// <summary>
        /// Property sets that values are read from and written to; when null, reading and writing
        /// return without doing anything.
        /// </summary>
        private PropertySets oPropSets;
        /// <summary>
        /// Stays null when the source is not a part document; then the Material row gets no
        /// preselected value and Material is written like any other property.
        /// </summary>
        private PartDocument partDocument;

        /// <summary>
        /// Rebuilt on every LoadForm; row i of the grid corresponds to m_iProps[i], which the Ok
        /// handler relies on when copying edits back.
        /// </summary>
        private List<InvProperty> m_iProps;

        private IContainer components;
        private Label label3;
        private PictureBox pictureBox1;
        private DataGridView dataGridView_Artikl;
        private Button button_OK;
        private Button button_Cancel;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private Button button4;
        private DataGridViewTextBoxColumn property_name;
        private DataGridViewTextBoxColumn value;
        private DataGridViewTextBoxColumn new_value;

        #region Konstruktory
        /// <summary>
        /// Shared setup that every public constructor chains to; AutoGenerateColumns is off so only
        /// the designer's columns show, and double buffering reduces flicker while rows are added.
        /// </summary>
        private ImportPart()
        {
            InitializeComponent();
            label3.Text = string.Empty;
            dataGridView_Artikl.AutoGenerateColumns = false;
            dataGridView_Artikl.DoubleBuffered(true);
        }

        /// <summary>
        /// The label shows the file name, or the display name when the document has no file name
        /// yet.
        /// </summary>
        public ImportPart(PartDocument pd) : this()
        {
            partDocument = pd;
            oPropSets = partDocument.PropertySets;
            pictureBox1.Image = AppIcons.GetDocumentIcon(partDocument).ToBitmap();
            label3.Text = string.IsNullOrEmpty(partDocument.File.FullFileName)
                ? partDocument.DisplayName
                : Path.GetFileName(partDocument.File.FullFileName);
        }

        //Zjistí se zda je se jedná o nelineární komponentu a jestli je modifikovatelná
        public static bool SpustitProp(Document documentObject, out PartDocument pd)
        {
            // When an assembly has an active part occurrence, the checks below run on that
            // occurrence's part document instead of the assembly.
            if (documentObject.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
            {
                var a = (AssemblyDocument) documentObject;
                ComponentOccurrence c = a.ComponentDefinition.ActiveOccurrence;
                if (c?.DefinitionDocumentType == DocumentTypeEnum.kPartDocumentObject)
                {
                    documentObject = c.Definition.Document as Document;
                }
            }
            // pd is set even when false is returned; content members are refused without a
            // message, non-parts with one.
            pd = documentObject as PartDocument;
            if (pd != null)
            {
                if (pd.ComponentDefinition.IsContentMember)
                {
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Tento prikaz je pouze pro soucasti", "Tprop");
                return false;
            }
            // Documents with no file name skip the read-only check and pass.
            if (!string.IsNullOrEmpty(pd.FullFileName))
            {
                if (Static.IsFileReadOnly(pd.FullFileName))
                {
                    MessageBox.Show("Komponentu nelze modifikovat, je jen pro čtení", "Chyba");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same occurrence resolution as SpustitProp but without its checks; partDocument is null
        /// when the resolved document is not a part, while property sets, icon and title still come
        /// from that document.
        /// </summary>
        public ImportPart(Document documentObject) : this()
        {
            if (documentObject.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
            {
                var a = (AssemblyDocument) documentObject;
                ComponentOccurrence c = a.ComponentDefinition.ActiveOccurrence;
                if (c?.DefinitionDocumentType == DocumentTypeEnum.kPartDocumentObject)
                {
                    documentObject = (Document) c.Definition.Document;
                }
            }
            partDocument = documentObject as PartDocument;
            oPropSets = documentObject.PropertySets;
            pictureBox1.Image = AppIcons.GetDocumentIcon(documentObject).ToBitmap();

            if (string.IsNullOrEmpty(documentObject.File.FullFileName))
            {
                label3.Text = documentObject.DisplayName;
            }
            else
            {
                label3.Text = Path.GetFileName(documentObject.File.FullFileName);
            }
        }
        #endregion
        /// <summary>
        /// When propertySets is null the form closes itself at once and oPropSets stays null;
        /// partDocument is taken from the sets' parent only if that parent is a part.
        /// </summary>
        public ImportPart(string name, Icon img, PropertySets propertySets) : this()
        {
            if (propertySets == null)
            {
                Close();
                return;
            }
            oPropSets = propertySets;
            var icon = new Icon(img, new Size(24, 24));
            pictureBox1.Image = icon.ToBitmap();
            label3.Text = name;

            var dd = propertySets.Parent as PartDocument;
            if (dd != null)
            {
                partDocument = dd;
            }
        }



        //Data do grid
        //=====================================================================================================
        private void VytvorIprops()
        {
            // The list is passed by ref, so after this call m_iProps may be a new instance.
            Static.VytvorIprops(ref m_iProps);
        }

        private void NactiIprops()
        {
            // nelze načítat - propertysets jsou null - neexistuje dokument
            if (oPropSets == null)
            {
                return;
            }

            // Runs right after the list is rebuilt, so each entry gets its current value and
            // display name and no earlier edits carry over.
            foreach (var invProperty in m_iProps)
            {
                 invProperty.Value = invProperty.GetPropertyValue(oPropSets);
                 invProperty.DisplayName = invProperty.GetPropertyDisplayName(oPropSets);
            }
        }


        //=====================================================================================================
        private void ImportPart_Load(object sender, EventArgs e)
        {
            // Window title, column headers and reset button text come from resources, overriding
            // the designer texts.
            Text = Properties.Resources.Editace_vlastnosti;
            property_name.HeaderText = Properties.Resources.Vlastnost;
            value.HeaderText = Properties.Resources.Hodnota;
            new_value.HeaderText = Properties.Resources.Nova_hodnota;
            button4.Text = Properties.Resources.Reset_hodnot;

            LoadForm();
        }

        /// <summary>
        /// Rebuilds the grid from scratch; the reset button also calls this, which discards unsaved
        /// edits.
        /// </summary>
        void LoadForm()
        {
            dataGridView_Artikl.Rows.Clear();
            VytvorIprops();

            // Sizes the window to fit all rows: header height (0 if hidden), one row height per
            // property, the grid's top offset and a fixed 82 pixels. With 9 properties, 22-pixel
            // rows, a 23-pixel header and the grid at y=42: 23 + 198 + 42 + 82 = 345; the form's
            // MinimumSize still applies.
            Height = dataGridView_Artikl.ColumnHeadersVisible ? dataGridView_Artikl.ColumnHeadersHeight : 0;
            Height += m_iProps.Count * dataGridView_Artikl.RowTemplate.Height + dataGridView_Artikl.Location.Y + 26 + 42 + 2 + 12;
            Refresh();
            NactiIprops();

            foreach (InvProperty prop in m_iProps)
            {
                // Rows are added in list order, keeping grid index equal to list index.
                int i = dataGridView_Artikl.Rows.Add();
                DataGridViewRow row = dataGridView_Artikl.Rows[i];
                row.Cells[property_name.Index].Value = prop.DisplayName;

                row.ReadOnly = prop.ReadOnly;

                row.Cells[new_value.Index].Value = prop.Value;
                //zbarvi se řádek s vlastnostmi
                if (prop.PropertySet == "User Defined Properties")
                {
                    row.DefaultCellStyle.BackColor = row.InheritedStyle.BackColor.Blend(Color.Cornsilk, 0.5);
                }

                // The Material row's text cell is swapped for a combo box holding the shared
                // MaterialList names; the active material is preselected only when a PartDocument
                // is known.
                if (prop.Name == "Material")
                {
                    var materialCell = new DataGridViewComboBoxCell();
                    dataGridView_Artikl.Rows[i].Cells[new_value.Index] = materialCell;
                    var item = PropertiesExpress.MaterialList.ToArray();
                    materialCell.Items.AddRange(item);
                    if (partDocument != null)
                    {
                        Static.SetComboBoxValue(materialCell,partDocument.ActiveMaterial.DisplayName);
                    }
                }

                // The value column keeps the original value; for read-only rows it copies whatever
                // ended up in the new_value cell.
                if (prop.ReadOnly)
                {
                    row.Cells[value.Index].Value = row.Cells[new_value.Index].Value;
                }
                else
                {
                    row.Cells[value.Index].Value = prop.Value;
                }
            }
        }


        //=================================================================================================
        private void dataGridView_Artikl_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only editors in the new_value column are touched, and only when the editor is a
            // ComboBox.
            if (dataGridView_Artikl.CurrentCell.ColumnIndex != new_value.Index) return;
            var data = e.Control as ComboBox;
            if (data == null) return;
            data.DropDown += (o, args) => Static.ComboBoxDropDown(o as ComboBox);
        }

        //=================================================================================================
        private void button_Ok_Click(object sender, EventArgs e)
        {
            //Odstranění focusu z poslední buňky - jinak se novaHodnota neukládá
            Static.ClearDataGridViewSelection(ref dataGridView_Artikl);
            //to je taková pojistka že se vždycky uloží všechny parametry - někdy se stává, že se vždycky uloří jen první hodnota ComboBoxu
            for (var index = 0; index < dataGridView_Artikl.Rows.Count; index++)
            {
                DataGridViewRow row = dataGridView_Artikl.Rows[index];
                // Relies on grid rows matching m_iProps order; an empty cell is stored as an empty
                // string.
                m_iProps[index].Value = row.Cells[new_value.Index].Value ?? string.Empty;
            }
            // Creation runs before writing, so properties marked Vytvorit exist in the sets when
            // their values are written.
            VytvorInvProperties();
            ZapisIprops();
            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void ZapisIprops()
        {
            if (oPropSets == null)
            {
                return;
            }

            foreach (InvProperty invProperty in m_iProps)
            {
                // Material goes through the part's material assets only when a PartDocument is
                // known; without one it falls to the ordinary property write.
                if (invProperty.Name == "Material" && partDocument != null)
                {
                    Asset a;
                    try
                    {
                        // The asset collection indexer throws when the part has no asset of that
                        // name; the catch then copies the named asset from the library enumerator
                        // into the part.
                        a = partDocument.MaterialAssets[invProperty.Value];
                    }
                    catch (Exception)
                    {
                        a = PropertiesExpress.MaterialAsset[invProperty.Value].CopyTo(partDocument);
                    }
                    try
                    {
                        // The material is assigned only on change; a failure shows a message and
                        // the loop goes on with the remaining properties.
                        if (partDocument.ActiveMaterial != a)
                        {
                            partDocument.ActiveMaterial = a;
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("selhalo pri pokusu zapsat material", Text);
                    }
                }
                else
                {
                    invProperty.SetPropertyValue(oPropSets);
                }
            }
        }

        private void VytvorInvProperties()
        {
            foreach (InvProperty invProperty in m_iProps)
            {
                if (invProperty.Vytvorit)
                {
                    // Only entries flagged Vytvorit are created; the rest are left as they are.
                    invProperty.Create(oPropSets);
                }
            }
        }


        //=================================================================================================
        private void button4_Click(object sender, EventArgs e)
        {
            //Reset = přenačte se data
            LoadForm();
        }

        private void dataGridView_Artikl_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (!(dataGridView_Artikl[e.ColumnIndex, e.RowIndex] is DataGridViewComboBoxCell)) return;
            //nastavi se rozbalovani comboxu
            dataGridView_Artikl.BeginEdit(true);
            if (dataGridView_Artikl.EditingControl != null)
                ((ComboBox) dataGridView_Artikl.EditingControl).DroppedDown = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: Column1, Column2 and Column3 are configured but only property_name,
        /// value and new_value are added to the grid. Esc and the Cancel button both close with
        /// DialogResult.Cancel and write nothing.
        /// </summary>
        private void InitializeComponent()
        {
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.label3 = new Label();
            this.pictureBox1 = new PictureBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.button4 = new Button();
            this.dataGridView_Artikl = new DataGridView();
            this.property_name = new DataGridViewTextBoxColumn();
            this.value = new DataGridViewTextBoxColumn();
            this.new_value = new DataGridViewTextBoxColumn();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            ((ISupportInitialize) this.dataGridView_Artikl).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.label3.Location = new System.Drawing.Point(42, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 16);
            this.label3.TabIndex = 9;
            this.label3.Text = "label3";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // button_OK
            // 
            this.button_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_OK.Location = new System.Drawing.Point(266, 581);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 36;
            this.button_OK.Text = "Ok";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new EventHandler(this.button_Ok_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(347, 581);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 35;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "property_name";
            this.Column1.HeaderText = "Vlastnost";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "value";
            this.Column2.HeaderText = "Hodnota";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "new_value";
            this.Column3.HeaderText = "Nová hodnota";
            this.Column3.Name = "Column3";
            // 
            // button4
            // 
            this.button4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button4.Location = new System.Drawing.Point(12, 581);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(100, 23);
            this.button4.TabIndex = 39;
            this.button4.Text = "Reset hodnot";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // dataGridView_Artikl
            // 
            this.dataGridView_Artikl.AllowUserToAddRows = false;
            this.dataGridView_Artikl.AllowUserToDeleteRows = false;
            this.dataGridView_Artikl.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.dataGridView_Artikl.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_Artikl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_Artikl.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridView_Artikl.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_Artikl.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Artikl.Columns.AddRange(new DataGridViewColumn[] {
            this.property_name,
            this.value,
            this.new_value});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dataGridView_Artikl.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_Artikl.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridView_Artikl.GridColor = System.Drawing.Color.FromArgb(((int) (((byte) (208)))), ((int) (((byte) (215)))), ((int) (((byte) (229)))));
            this.dataGridView_Artikl.Location = new System.Drawing.Point(12, 42);
            this.dataGridView_Artikl.MultiSelect = false;
            this.dataGridView_Artikl.Name = "dataGridView_Artikl";
            this.dataGridView_Artikl.RowHeadersVisible = false;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (234)))), ((int) (((byte) (236)))), ((int) (((byte) (245)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView_Artikl.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_Artikl.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView_Artikl.Size = new System.Drawing.Size(410, 533);
            this.dataGridView_Artikl.TabIndex = 6;
            this.dataGridView_Artikl.CellClick += new DataGridViewCellEventHandler(this.dataGridView_Artikl_CellClick);
            this.dataGridView_Artikl.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridView_Artikl_EditingControlShowing);
            // 
            // property_name
            // 
            this.property_name.DataPropertyName = "property_name";
            this.property_name.HeaderText = "Vlastnost";
            this.property_name.Name = "property_name";
            this.property_name.ReadOnly = true;
            this.property_name.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.property_name.Width = 170;
            // 
            // value
            // 
            this.value.DataPropertyName = "value";
            this.value.HeaderText = "Hodnota";
            this.value.Name = "value";
            this.value.ReadOnly = true;
            this.value.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // new_value
            // 
            this.new_value.DataPropertyName = "new_value";
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            this.new_value.DefaultCellStyle = dataGridViewCellStyle5;
            this.new_value.HeaderText = "Nová hodnota";
            this.new_value.Name = "new_value";
            this.new_value.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ImportPart
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(434, 616);
            this.ControlBox = false;
            this.Controls.Add(this.button4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.dataGridView_Artikl);
            this.Controls.Add(this.button_Cancel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(440, 300);
            this.Name = "ImportPart";
            this.ShowInTaskbar = false;
            this.Text = "Import dat z QAD";
            this.Load += new EventHandler(this.ImportPart_Load);
            ((ISupportInitialize) this.pictureBox1).EndInit();
            ((ISupportInitialize) this.dataGridView_Artikl).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
