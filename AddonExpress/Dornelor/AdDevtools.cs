/*
 * Bundles WinForms helper methods with a string key/value pair type that the combo box helpers
 * understand. The helpers in Extensions are independent of one another: text appending, sizing to
 * the screen, turning drawing off and on with a window message, colour blending, and widening and
 * selecting combo box items. For KeyValue items the combo box code measures and shows Value but
 * matches and selects on Key. KeyValue converts to and from a separator-delimited string, and its
 * equality covers both fields. The only shared state is the static separator.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Reflection;
using System.Linq;
using System.Runtime.InteropServices;

namespace Dornelor
{
    internal static class Extensions
    {
        const int WM_SETREDRAW = 0x000B;

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

        #region TextBox
        /// <summary>
        /// Setting Text directly when the box is empty keeps the result from starting with a blank
        /// line.
        /// </summary>
        public static void AppendLine(this TextBox source, string value)
        {
            if (source.Text.Length == 0)
            {
                source.Text = value;
            }
            else
            {
                source.AppendText(Environment.NewLine + value);	
            }
        }
        #endregion

        #region Form

        /// <summary>
        /// Screen.FromControl picks the screen that holds the largest part of the control, and
        /// Bounds is that screen's full area, taskbar included.
        /// </summary>
        public static Rectangle GetScreen(Control c)
        {
            var screen = Screen.FromControl(c);
            return screen.Bounds;
        }
        /// <summary>
        /// Caps the height at 60 pixels below the screen height. On a 1080-pixel screen a request
        /// of 1200 becomes 1020, while 800 is kept.
        /// </summary>
        public static void SetHeigth(int height, Control c)
        {
            var r = GetScreen(c);
            c.Height = height < r.Height - 60 ? height : r.Height - 60;
        }

        #endregion

        #region Clone
        /// <summary>
        /// Builds a new list holding the same element references, so adding or removing items on
        /// the copy leaves the original list as it was.
        /// </summary>
        internal static List<T> ShallowCopy<T>(this List<T> origList)
        {
            var listCopy = new List<T>();
            listCopy.AddRange(origList);
            return listCopy;
        }
        #endregion

        #region DoubleBuffered
        /// <summary>
        /// Control.DoubleBuffered is protected, so reflection sets it from outside the control. In
        /// a remote desktop session the call returns without changing anything.
        /// </summary>
        public static void DoubleBuffered(this Control c, bool buffered)
        {
            if (SystemInformation.TerminalServerSession)
            {
                return;
            }
            typeof(Control).InvokeMember("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.SetProperty, null, c, new object[] { buffered });
        }
        #endregion

        #region Datagridview
        /// <summary>
        /// Moves the current cell to column 0, row 0, so the grid must have at least one row and
        /// one column or the indexer throws.
        /// </summary>
        public static void ClearDataGridViewSelection(DataGridView dgv)
        {
            dgv.ClearSelection();
            dgv.CurrentCell = dgv[0, 0];
        }
        #endregion

        #region ControlStyles
        /// <summary>
        /// SetStyle is protected, so it is found by reflection on the runtime type and called only
        /// when the lookup succeeds.
        /// </summary>
        private static void ChangeControlStyles(Control ctrl, ControlStyles flag, bool value)
        {
            MethodInfo method = ctrl.GetType().GetMethod("SetStyle", BindingFlags.NonPublic | BindingFlags.Instance);
            if (method != null)
                method.Invoke(ctrl, new object[] { flag, value });
        }
        #endregion

        #region Locks
        /// <summary>
        /// Turns drawing off by sending WM_SETREDRAW with false. Reading Handle creates the window
        /// handle if it doesn't exist yet.
        /// </summary>
        public static void Suspend(this Control c)
        {
            SendMessage(c.Handle, WM_SETREDRAW, false, 0);
        }

        /// <summary>
        /// Turns drawing back on after Suspend. Sending the message doesn't repaint the control by
        /// itself.
        /// </summary>
        public static void Resume(this Control c)
        {
            SendMessage(c.Handle, WM_SETREDRAW, true, 0);
        }

        /// <summary>
        /// Wraps the text in single quotes after swapping each single quote inside it for a double
        /// quote, so O'Neil becomes 'O"Neil'.
        /// </summary>
        public static string DoplnNaDBretezec(this String text)
        {
            return string.Format("'{0}'", text.Replace("'", "\""));
        }
        #endregion

        #region System.Drawing
        /// <summary>
        /// Mixes each channel as color * amount + backColor * (1 - amount). An amount of 1 gives
        /// color and 0 gives backColor, and red 200 on red 100 at 0.5 gives 150. The result is
        /// always fully opaque.
        /// </summary>
        public static Color Blend(this Color color, Color backColor, double amount)
        {
            byte r = (byte)((color.R * amount) + backColor.R * (1 - amount));
            byte g = (byte)((color.G * amount) + backColor.G * (1 - amount));
            byte b = (byte)((color.B * amount) + backColor.B * (1 - amount));
            return Color.FromArgb(r, g, b);
        }
        #endregion

        #region Linq
        /// <summary>
        /// Uses the default equality comparer, so duplicates are dropped. For KeyValue that
        /// comparer goes through IEquatable&lt;KeyValue&gt;.Equals.
        /// </summary>
        public static HashSet<T> ToHashSet<T>(this IEnumerable<T> source)
        {
            return new HashSet<T>(source);
        }
        #endregion

        #region Combobox Dropdown
        /// <summary>
        /// Widens the drop-down list to fit its widest item and never narrows it. KeyValue items
        /// are measured by Value and other items by their string form. A vertical scrollbar's width
        /// is added when there are more items than MaxDropDownItems. For example, a widest text of
        /// 180.4, a scrollbar of 17 and a current width of 121 give 197 after truncation.
        /// </summary>
        public static void ComboBoxDropDown(System.Windows.Forms.ComboBox cb)
        {
            if (cb == null)
            {
                return;
            }
            int width = cb.DropDownWidth;
            using Graphics g = cb.CreateGraphics();
            Font font = cb.Font;

            int vertScrollBarWidth =
                (cb.Items.Count > cb.MaxDropDownItems)
                ? System.Windows.Forms.SystemInformation.VerticalScrollBarWidth : 0;

            if (cb.Items.Count == 0)
            {
                return;
            }
            var seznamTextu = new List<float>();
            foreach (var it in cb.Items)
            {
                KeyValue keyValue = it as KeyValue;
                string s = keyValue != null ? keyValue.Value : Convert.ToString(it);
                seznamTextu.Add(g.MeasureString(s, font).Width); 
                
            }

            float newWidth  = seznamTextu.Max() + vertScrollBarWidth;
            if (width < newWidth)
            {
                width = (int)newWidth;
            }
            cb.DropDownWidth = width;
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void ComboBoxDropDown(object sender, EventArgs e)
        {
            // Does the same work as the overload above but fits the event-handler signature, so it
            // can be attached directly to a combo box's DropDown event. A sender that isn't a
            // ComboBox is ignored.
            ComboBox senderComboBox = sender as ComboBox;
            if (senderComboBox == null)
            {
                return;
            }
            int width = senderComboBox.DropDownWidth;
            using Graphics g = senderComboBox.CreateGraphics();
            Font font = senderComboBox.Font;

            int vertScrollBarWidth =
                (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems)
                ? System.Windows.Forms.SystemInformation.VerticalScrollBarWidth : 0;

            if (senderComboBox.Items.Count == 0)
            {
                return;
            }
            var seznamTextu = new List<float>();
            foreach (var it in senderComboBox.Items)
            {
                KeyValue keyValue = it as KeyValue;
                string s = keyValue != null ? keyValue.Value : Convert.ToString(it);
                seznamTextu.Add(g.MeasureString(s, font).Width);

            }

            float newWidth  = seznamTextu.Max() + vertScrollBarWidth;
            if (width < newWidth)
            {
                width = (int)newWidth;
            }
            senderComboBox.DropDownWidth = width;
        }
        #endregion

        #region Comboboxy
        /// <summary>
        /// nastaví combobox na zadanou hodnotu nebo na výchozí hodnotu
        /// </summary>
        /// <param name="cb"></param>
        /// <param name="hodnota"></param>
        /// <param name="vychozi"></param>
        public static void SetComboBoxValue(ComboBox cb, string hodnota, string vychozi = null)
        {
            // Picks the first item whose key exactly equals hodnota. If none matches, it picks the
            // first item matching vychozi, and if that also fails, the first item in the list.
            // When ValueMember is empty the key is set as SelectedItem, and otherwise as
            // SelectedValue.
            if (cb == null)
            {
                return;
            }

            // Binding to the Key and Value properties makes SelectedValue work in terms of keys
            // and shows the values in the list.
            if (cb.DataSource is List<KeyValue>)
            {
                cb.DisplayMember = "Value";
                cb.ValueMember = "Key";
            }

            foreach (var it in cb.Items)
            {
                KeyValue keyValue = it as KeyValue;
                string s = keyValue != null ? keyValue.Key : Convert.ToString(it);
                if (s == hodnota)
                {
                    if (String.IsNullOrEmpty(cb.ValueMember))
                    {
                        cb.SelectedItem = s;
                    }
                    else
                    {
                        cb.SelectedValue = s;
                    }
                    return;
                }
            }
            if (vychozi != null)
            {
                foreach (var it in cb.Items)
                {
                    KeyValue keyValue = it as KeyValue;
                    string s = keyValue != null ? keyValue.Key : Convert.ToString(it);
                    if (s == vychozi)
                    {
                        if (String.IsNullOrEmpty(cb.ValueMember))
                        {
                            cb.SelectedItem = s;
                        }
                        else
                        {
                            cb.SelectedValue = s;

                        }
                        return;
                    }
                }
            }
            if (cb.Items.Count > 0)
            {
                KeyValue keyValue = cb.Items[0] as KeyValue;
                string s = keyValue != null ? keyValue.Key : Convert.ToString(cb.Items[0]);
                if (String.IsNullOrEmpty(cb.ValueMember))
                {
                    cb.SelectedItem = s;
                }
                else
                {
                    cb.SelectedValue = s;
                }
            }
        }
        
        /// <summary>
        /// nastaví combobox používaný v sloupci datagridview na zadanou hodnotu, není-li zadáno pak na výchozí hodnotu
        /// </summary>
        /// <param name="dgvCombo"></param>
        /// <param name="hodnota"></param>
        /// <param name="vychozi"></param>
        public static void SetComboBoxValue(DataGridViewComboBoxCell dgvCombo, string hodnota, string vychozi = null)
        {
            // Follows the same order as the ComboBox overload (hodnota, then vychozi, then the
            // first item), but compares keys without regard to case in the current culture. The
            // cell gets the item's own key text, so hodnota "abc" matching key "ABC" sets Value to
            // "ABC".
            if (dgvCombo == null)
            {
                return;
            }

            if (dgvCombo.DataSource is List<KeyValue>)
            {
                dgvCombo.DisplayMember = "Value";
                dgvCombo.ValueMember = "Key";
            }

            foreach (var it in dgvCombo.Items)
            {
                KeyValue keyValue = it as KeyValue;
                string s = keyValue != null ? keyValue.Key : Convert.ToString(it);
                if (String.Compare(s,hodnota,StringComparison.CurrentCultureIgnoreCase) ==0)
                {
                    dgvCombo.Value = s;
                    return;
                }
            }
            if (vychozi != null)
            {
                foreach (var it in dgvCombo.Items)
                {
                    KeyValue keyValue = it as KeyValue;
                    string s = keyValue != null ? keyValue.Key : Convert.ToString(it);
                    if (String.Compare(s, vychozi, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        dgvCombo.Value = s;
                        return;
                    }
                }

            }
            if (dgvCombo.Items.Count > 0)
            {
                KeyValue keyValue = dgvCombo.Items[0] as KeyValue;
                string s = keyValue != null ? keyValue.Key : Convert.ToString(dgvCombo.Items[0]);
                dgvCombo.Value = s;
            }
        }

        #endregion

        #region Controly
        /// <summary>
        /// Sets every control in the array to the same Enabled state.
        /// </summary>
        public static void SetEnabled(Control[] controls, bool enabled)
        {
            foreach (var it in controls)
            {
                it.Enabled = enabled;
            }
        }
        #endregion

    }

    /// <summary>
    /// A string pair that is compared by both fields and can be written to and read from a single
    /// string.
    /// </summary>
    [Serializable]
    public class KeyValue : IEquatable<KeyValue>
    {
        /// <summary>
        /// Used by both ToString and FromString, so changing it at run time affects formatting and
        /// parsing alike.
        /// </summary>
        public static string Separ = "|";
        public string Key { get; set; }
        public string Value { get; set; }

        public KeyValue()
        {
        }

        public KeyValue(string key, string val)
        {
            Key = key;
            Value = val;
        }
        public override string ToString()
        {
            return string.Format("{0}{1}{2}", Key, Separ, Value);
        }

        /// <summary>
        /// Returns a new object and leaves this one untouched. The split stops at the first
        /// separator, so "a|b|c" gives Key "a" and Value "b|c". Input with no separator gives a
        /// KeyValue whose fields are both null.
        /// </summary>
        public KeyValue FromString(string s)
        {
            if (!s.Contains(Separ))
            {
                return new KeyValue();
            }

            string[] vstup = s.Split(new string[] { Separ }, 2, StringSplitOptions.None);
            if (vstup.Length != 2)
            {
                return new KeyValue();
            }
            return new KeyValue(vstup[0], vstup[1]);
        }

        /// <summary>
        /// Compares both strings ordinally, and two null fields count as equal.
        /// </summary>
        public bool Equals(KeyValue other)
        {
            if (other == null)
            {
                return false;
            }
            if (Object.ReferenceEquals(this, other))
            {
                return true;
            }

            return (this.Key == other.Key && this.Value == other.Value);
        }

        // If Equals() returns true for a pair of objects  
        // then GetHashCode() must return the same value for these objects.

        public override int GetHashCode()
        {

            // A null field adds 0 to the hash. Because XOR is symmetric, ("a","b") and ("b","a")
            // get the same hash even though they are not equal.
            int hashKey = Key == null ? 0 : Key.GetHashCode();

            int hashValue = Value == null ? 0 : Value.GetHashCode();

            return hashKey ^ hashValue;
        }

        /// <summary>
        /// Gives the same equality as KeyValue.Equals to collections that take an
        /// IEqualityComparer. It also treats two nulls as equal and hashes null to 0.
        /// </summary>
        public class Comparer : IEqualityComparer<KeyValue>
        {
            public bool Equals(KeyValue x, KeyValue y)
            {
                if (ReferenceEquals(x, y)) return true;

                //Check whether any of the compared objects is null.
                if (x == null || y == null)
                    return false;

                //Check whether the key/values  are equal.
                return x.Key == y.Key && x.Value == y.Value;
            }

            public int GetHashCode(KeyValue keyValue)
            {
                if (keyValue == null)
                    return 0;

                int hashKey = keyValue.Key == null ? 0 : keyValue.Key.GetHashCode();
                int hashValue = keyValue.Value == null ? 0 : keyValue.Value.GetHashCode();
     
                return hashKey ^ hashValue;
            }
        }

    }
}
