/*
 * Static helpers for the property grid: they size and fill drop-down cells, lock or colour cells
 * by property name, refresh browser panes, blend colours and convert Inventor values into document
 * units. The string arrays are matched exactly against grid cell names, so SetCellReadOnly and
 * KontrolyVyrabeny depend on those spellings. KontrolyVyrabeny is meant to be called once per
 * cell, passing its boolean result into the next call, so any single failing cell leaves the final
 * result false. The unit helpers read their target units from the UnitsOfMeasure passed in and
 * keep no state of their own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dornelor;
using Inventor;
using File = System.IO.File;

namespace PropertiesExpress
{
    /// <summary>
    /// Blend is declared as an extension method, which requires this class to stay static and
    /// non-generic.
    /// </summary>
    static class Static
    {
        /// <summary>
        /// The explicit values equal the Windows non-client hit-test codes, so they must keep these
        /// numbers rather than follow declaration order.
        /// </summary>
        internal enum HitTest
        {
            Caption = 2,
            Transparent = -1,
            Nowhere = 0,
            Client = 1,
            Left = 10,
            Right = 11,
            Top = 12,
            TopLeft = 13,
            TopRight = 14,
            Bottom = 15,
            BottomLeft = 16,
            BottomRight = 17,
            Border = 18
        }

        /// <summary>
        /// Background colour applied by KontrolyVyrabeny to cells that fail a check.
        /// </summary>
        public static readonly Color Red = Color.Red;

        // [ 0 ] Číslo
        // [ 1 ] Normovaný název
        // [ 2 ] Materiál
        // [ 3 ] Kategorie
        // [ 4 ] Kód skupiny zboží
        // [ 5 ] Hmotnost
        // [ 6 ] Vnější rozměr XYZ
        // [ 7 ] Poznámka
        // [ 8 ] Měrná jednotka
        // [ 9 ] Kreslil
        //[ 10 ] Datum vytvoření
        //[ 11 ] Číslo revize
        //[ 12 ] Popis
        //[ 13 ] Schválil
        //[ 14 ] Kontrolováno dne
        //[ 15 ] Stav

        public static string Vyrabeny = "{0}-{1}_{2}_{3}";
        /// <summary>
        /// With arguments A, B, C this pattern yields "A_B_C"; the pattern above joins four parts
        /// as "A-B_C_D", and VyrabenyCs keeps only the first two as "A-B".
        /// </summary>
        public static string Nakupovany = "{0}_{1}_{2}";
        public static string VyrabenyCs = "{0}-{1}";

        /// <summary>
        /// Sixteen row names whose positions match the index list above; reordering entries changes
        /// what each index refers to.
        /// </summary>
        public static string[] Nakupovane = { "Číslo součásti", "Název", "Materiál", "Kategorie", "Kód skupiny zboží",
            "Hmotnost (kg)", "Vnější rozměr XYZ", "Poznámka", "Měrná jednotka", "Kreslil",
            "Datum vytvoření", "Číslo revize",
            "Popis", "Schválil", "Kontrolováno dne",
            "Stav" };

        /// <summary>
        /// Names locked by SetCellReadOnly for saved parts that are not manufactured; matching is
        /// exact and case-sensitive.
        /// </summary>
        public static string[] NakupovaneRo = { "Název 1", "Rozměr / norma", "Výrobce", "Typ artiklu" };

        /// <summary>
        /// Names locked by SetCellReadOnly for saved manufactured parts; a name that differs only
        /// in case is not locked.
        /// </summary>
        public static string[] VyrabeneRo = { "Název projektu", "Číslo dokumentu", "Název 1", "Název 2", "Typ artiklu" };

        public static bool IsFileReadOnly(string fileName)
        {
            var f = new System.IO.FileInfo(fileName);
            return f.IsReadOnly;
        }

        /// <summary>
        /// Odstraní "_" z konce jména souboru
        /// </summary>
        /// <param name="fileName"></param>
        public static void NameCorrection(ref string fileName)
        {
            // Null or empty names are returned unchanged.
            if (string.IsNullOrEmpty(fileName))
                return;

            // Xls s názvy nakupovaných dílů nemá u jména souboru na konci podtržítko
            for (int i = fileName.Length - 1; i >= 0; i--)
            {
                // Always tests the current last character: each Remove(i) shortens the string so
                // that index i-1 becomes the new end. "ab__" becomes "ab", a name made only of
                // underscores becomes empty, and the loop stops at the first character that is not
                // an underscore.
                if (fileName[fileName.Length - 1] == '_')
                {
                    fileName = fileName.Remove(i);
                }
                else
                    break;
            }
        }

        /// <summary>
        /// Only ever widens the list: the result is the larger of the current DropDownWidth and the
        /// widest measured item text, plus the scroll bar width when there are more items than
        /// MaxDropDownItems.
        /// </summary>
        public static void ComboBoxDropDown(ComboBox cb)
        {
            if (cb == null)
                return;

            // deklarace proměnných a získání šířky comba
            int width = cb.DropDownWidth;
            using System.Drawing.Graphics g = cb.CreateGraphics();
            Font font = cb.Font;
            // Example: with 12 items and MaxDropDownItems 8, each measured width gains the system
            // scroll bar width so the longest entry is not hidden behind the bar.
            int vertScrollBarWidth = (cb.Items.Count > cb.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;

            // Without a data source the Items collection is measured; with one, only a
            // List<string> source is measured, and any other source type leaves the width
            // unchanged.
            if (cb.DataSource == null)
            {
                // iterate through all items
                foreach (object objItem in cb.Items)
                {
                    // Get individual string out of Combobox
                    string text = Convert.ToString(objItem);

                    // Calculate potentially new combo box width
                    int newWidth = (int)g.MeasureString(text, font).Width + vertScrollBarWidth;

                    #region '' Find Maximum

                    // Updating width value
                    if (width < newWidth)
                        width = newWidth;

                    #endregion
                }
            }
            else
            {
                // proměná pro list
                var list = cb.DataSource as List<string>;

                if (list != null)
                {
                    // iterace položek listu
                    foreach (var text in list)
                    {
                        // Calculate potentially new combo box width
                        int newWidth = (int)g.MeasureString(text, font).Width + vertScrollBarWidth;

                        #region '' Find Maximum

                        // Updating width value
                        if (width < newWidth)
                            width = newWidth;

                        #endregion
                    }
                }
            }

            // Setting width
            cb.DropDownWidth = width;
        }

        /// <summary>
        /// Chooses the cell value in three steps: an item whose key matches hodnota ignoring case,
        /// otherwise one matching vychozi, otherwise the first item. With no items the value is
        /// left as it was.
        /// </summary>
        public static void SetComboBoxValue(DataGridViewComboBoxCell dgvCombo, string hodnota, string vychozi = null)
        {
            if (dgvCombo == null)
                return;

            // Pokud je vazba na třídy KeyValue, nastavit vlastnosti Display a Value
            if (dgvCombo.DataSource is List<KeyValue>)
            {
                // Showing Value while storing Key lets the cell display the text while holding the
                // key that the loops below assign.
                dgvCombo.DisplayMember = "Value";
                dgvCombo.ValueMember = "Key";
            }

            // Iterace položek comboboxu
            foreach (var item in dgvCombo.Items)
            {
                var cbItem = item as KeyValue;

                // Pokud je položka keyValue, vezmi Key, jinak obsah položky
                string key = (cbItem != null) ? cbItem.Key : Convert.ToString(item);

                // Pokud odpovídá hodnotě, nastav hodnotu comboboxu
                if (string.Compare(key, hodnota, StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    // Assigns the item's own spelling rather than hodnota, so "abc" matching item
                    // "ABC" stores "ABC", which stays valid against the cell's item list.
                    dgvCombo.Value = key;
                    return;
                }
            }

            #region Pokud se NEnašla hodnota z text. boxu, použij VYCHOZÍ hodnotu ////////
            if (vychozi != null)
            {
                // Iterace položek comboboxu
                foreach (var item in dgvCombo.Items)
                {
                    var cbItem = item as KeyValue;

                    // Pokud je položka keyValue, vezmi Key, jinak obsah položky
                    string key = (cbItem != null) ? cbItem.Key : Convert.ToString(item);

                    // Pokud odpovídá hodnotě, nastav hodnotu comboboxu
                    if (string.Compare(key, vychozi, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        dgvCombo.Value = key;
                        return;
                    }
                }
            }
            #endregion ///////////////////////////////////////////////////////////////////

            // Nastavit první položku COMBO
            if (dgvCombo.Items.Count > 0)
            {
                var cbItem = dgvCombo.Items[0] as KeyValue;

                // Pokud je položka keyValue, vezmi Key, jinak obsah položky
                string key = (cbItem != null) ? cbItem.Key : Convert.ToString(dgvCombo.Items[0]);

                dgvCombo.Value = key;
            }
        }

        /// <summary>
        /// Znovunačtení browser - panelu (nutné u MultiDoc nastavení)
        /// </summary>
        /// <param name="document"></param>
        public static void RefreshPane(Inventor.Document document)
        {
            // Na panelu Práce je nově otevřený soubor se nenačte, dokud se neklikne na browser. Tady se tomu zabraňuje. 
            foreach (Inventor.BrowserPane panel in document.BrowserPanes)
            {
                // Only these two named panes are refreshed; all other panes of the document are
                // skipped.
                if (panel.InternalName == "PmDefault" || panel.InternalName == "AmBrowserArrangement")
                {
                    try
                    {
                        panel.Refresh();
                    }
                    catch (Exception)
                    {
                        // If the refresh fails, the active document's panes are refreshed instead.
                        // The comparison with the active document stops the recursion there, so
                        // each failing pane adds at most one extra level.
                        var app = document.File.Application as Inventor.Application;

                        if (app != null && document != app.ActiveDocument)
                        {
                            RefreshPane(app.ActiveDocument);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only ever sets ReadOnly to true, so a cell locked earlier stays locked; for unsaved
        /// documents every cell is left editable.
        /// </summary>
        public static void SetCellReadOnly(DataGridViewCell cell, string nazev, bool ulozeny, bool vyrabeny)
        {
            // Pokud je dokument nově, buňky jsou editovatelné
            if (!ulozeny)
                return;

            if (vyrabeny)
            {
                // Buňky s vlastností Read-Only u vyráběných dílů
                if (VyrabeneRo.FirstOrDefault(x => x == nazev) != null)
                    cell.ReadOnly = true;
            }
            else
            {
                // Buňky s vlastností Read-Only u nakupovaných dílů
                if (NakupovaneRo.FirstOrDefault(x => x == nazev) != null)
                    cell.ReadOnly = true;
            }
        }

        public static void ClearDataGridViewSelection(ref DataGridView dgv)
        {
            dgv.ClearSelection();
            // Indexes column 0, row 0, so the grid needs at least one row and one column; after
            // the selection is cleared, the current cell moves back to the top-left.
            dgv.CurrentCell = dgv[0, 0];
        }

        /// <summary>
        /// Returns the incoming kontroly unless a check fails, so a false from an earlier cell
        /// carries through. The document number check colours its own cell, while the other two
        /// checks colour the first cell of the row.
        /// </summary>
        public static bool KontrolyVyrabeny(string celName, string val, DataGridViewCell c, bool kontroly)
        {
            if (celName == "Číslo dokumentu" && string.IsNullOrEmpty(val))
            {
                c.Style.BackColor = Red;
                kontroly = false;
            }

            if (celName == "Název 1")
            {
                if (string.IsNullOrEmpty(val))
                {
                    c.OwningRow.Cells[0].Style.BackColor = Red;
                    kontroly = false;
                }
                    
                else if (val == "!opravit")
                {
                    // The literal value "!opravit" fails the check just like an empty value.
                    c.OwningRow.Cells[0].Style.BackColor = Red;
                    kontroly = false;
                }
            }

            if (celName == "Název projektu" && string.IsNullOrEmpty(val))
            {
                c.OwningRow.Cells[0].Style.BackColor = Red;
                kontroly = false;
            }
            return kontroly;
        }

        /// <summary>
        /// Načtení vlastností do temp listu
        /// </summary>
        /// <param name="iProps"></param>
        public static void VytvorIprops(ref List<InvProperty> iProps)
        {
            // An existing list is cleared and refilled in place, so other holders of the same
            // instance see the new contents; a null list is replaced with a new one through the
            // ref parameter.
            if (iProps != null)
            {
                iProps.Clear();
            }
            else
            {
                iProps = new List<InvProperty>();
            }
            
            foreach (InvProperty ip in PropertiesExpress.properties)
            {
                iProps.Add(ip);
            }
        }

        /// <summary>
        /// amount weights the colour against the background: blending red (255,0,0) over white at
        /// 0.5 gives 127.5 for green and blue, which the byte cast truncates to (255,127,127). The
        /// alpha of both inputs is ignored and the result is opaque.
        /// </summary>
        public static Color Blend(this Color color, Color backColor, double amount)
        {
            //Blend color with backcolor using alpha. 
            //alpha = 0.5 {semi-transparent} 
            //Alpha = 1 {completely opaque...color} 
            //Alpha = 0 {completely transparent...background color}

            byte r = (byte)((color.R * amount) + backColor.R * (1 - amount));
            byte g = (byte)((color.G * amount) + backColor.G * (1 - amount));
            byte b = (byte)((color.B * amount) + backColor.B * (1 - amount));

            return Color.FromArgb(r, g, b);
        }

        public static double ToMilimeter(UnitsOfMeasure unitsOfMeasure, object value)
        {
            // Converts a centimetre value into the document's length units and rounds to two
            // decimals, with halves rounded away from zero; with millimetre units, 2.5 gives 25.
            return Math.Round(unitsOfMeasure.ConvertUnits(Convert.ToDouble(value), UnitsTypeEnum.kCentimeterLengthUnits,
                unitsOfMeasure.LengthUnits), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Each component goes through ToMilimeter, so all three get the same conversion and
        /// two-decimal rounding.
        /// </summary>
        public static void ToMilimeters(UnitsOfMeasure unitsOfMeasure, ref Vector v)
        {
            v.X = ToMilimeter(unitsOfMeasure, v.X);
            v.Y = ToMilimeter(unitsOfMeasure, v.Y);
            v.Z = ToMilimeter(unitsOfMeasure, v.Z);
        }

        public static object ToMilimetersSqr(UnitsOfMeasure unitsOfMeasure, object value)
        {
            // Areas use the square of the linear factor: with millimetre units 1 cm converts to
            // 10, so 3 cm² becomes 3 × 10 × 10 = 300, rounded to a whole number.
            var factor = unitsOfMeasure.ConvertUnits(1, UnitsTypeEnum.kCentimeterLengthUnits,
                unitsOfMeasure.LengthUnits);

            return Math.Round(Convert.ToDouble(value) * factor * factor, 0, MidpointRounding.AwayFromZero);
        }

        public static object ToKilogram(UnitsOfMeasure unitsOfMeasure, object value)
        {
            // Converts grams to the document's mass units with three decimals; with kilograms,
            // 1234.56 g gives 1.235.
            return Math.Round(unitsOfMeasure.ConvertUnits(Convert.ToDouble(value), UnitsTypeEnum.kGramMassUnits,
                unitsOfMeasure.MassUnits), 3, MidpointRounding.AwayFromZero);
        }
    }
}
