/*
 * WinForms helpers: text appending, height clamped to the screen, redraw suspension through
 * WM_SETREDRAW, double buffering and styles set through reflection, combo box sizing and
 * selection, and colour blending. The combo helpers treat any KeyValue item by its Key for
 * selection and by its Value for measuring, and fall back to Convert.ToString for other items.
 * None of the methods keep state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Dornelor
{
	internal static class Extensions
	{
		/// <summary>
		/// Window message that turns a window's redrawing off or on through wParam.
		/// </summary>
		private const int WM_SETREDRAW = 11;

		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
		public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

		/// <summary>
		/// An empty box gets the value without a leading newline: appending "a" then "b" gives "a",
		/// then "a" + NewLine + "b".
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

		public static System.Drawing.Rectangle GetScreen(Control c)
		{
			return Screen.FromControl(c).Bounds;
		}

		/// <summary>
		/// Clamps to 60 pixels below the height of the control's screen: on a 1080-pixel screen,
		/// 1200 becomes 1020 and 800 stays 800.
		/// </summary>
		public static void SetHeigth(int height, Control c)
		{
			System.Drawing.Rectangle screen = GetScreen(c);
			c.Height = ((height < screen.Height - 60) ? height : (screen.Height - 60));
		}

		/// <summary>
		/// The new list holds the same element references, so adding or removing items leaves the
		/// original list unchanged.
		/// </summary>
		internal static List<T> ShallowCopy<T>(this List<T> origList)
		{
			List<T> list = new List<T>();
			list.AddRange(origList);
			return list;
		}

		/// <summary>
		/// DoubleBuffered is protected on Control, so it is set by reflection; in a terminal server
		/// session nothing is changed.
		/// </summary>
		public static void DoubleBuffered(this Control c, bool buffered)
		{
			if (SystemInformation.TerminalServerSession)
			{
				return;
			}
			typeof(Control).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, c, new object[]
			{
				buffered
			});
		}

		/// <summary>
		/// Needs at least one row and one column, since cell [0, 0] becomes current after the
		/// selection is cleared.
		/// </summary>
		public static void ClearDataGridViewSelection(DataGridView dgv)
		{
			dgv.ClearSelection();
			dgv.CurrentCell = dgv[0, 0];
		}

		/// <summary>
		/// SetStyle is protected, so it is found by reflection on the runtime type; if no such
		/// method is found nothing happens.
		/// </summary>
		private static void ChangeControlStyles(Control ctrl, ControlStyles flag, bool value)
		{
			System.Reflection.MethodInfo method = ctrl.GetType().GetMethod("SetStyle", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			if (method != null)
			{
				method.Invoke(ctrl, new object[]
				{
					flag,
					value
				});
			}
		}

		/// <summary>
		/// Must be paired with Resume; turning redraw back on does not itself repaint the control.
		/// </summary>
		public static void Suspend(this Control c)
		{
			SendMessage(c.Handle, WM_SETREDRAW, false, 0);
		}

		public static void Resume(this Control c)
		{
			SendMessage(c.Handle, WM_SETREDRAW, true, 0);
		}

		/// <summary>
		/// Wraps the text in single quotes after turning each inner single quote into a double
		/// quote: O'Neil gives 'O"Neil'.
		/// </summary>
		public static string DoplnNaDBretezec(this string text)
		{
			return string.Format("'{0}'", text.Replace("'", "\""));
		}

		/// <summary>
		/// (200,100,0) over black at 0.25 gives (50,25,0); alpha is ignored.
		/// </summary>
		public static System.Drawing.Color Blend(this System.Drawing.Color color, System.Drawing.Color backColor, double amount)
		{
			byte r = (byte)(color.R * amount + backColor.R * (1.0 - amount));
			byte g = (byte)(color.G * amount + backColor.G * (1.0 - amount));
			byte b = (byte)(color.B * amount + backColor.B * (1.0 - amount));
			return System.Drawing.Color.FromArgb(r, g, b);
		}

		/// <summary>
		/// Duplicates collapse under the default equality comparer.
		/// </summary>
		public static HashSet<T> ToHashSet<T>(this IEnumerable<T> source)
		{
			return new HashSet<T>(source);
		}

		/// <summary>
		/// Only widens: the widest measured text plus the scroll bar width, added once when Items
		/// exceed MaxDropDownItems. With 150.3 measured, a 17-pixel bar and a current width of 120,
		/// the width becomes 167.
		/// </summary>
		public static void ComboBoxDropDown(ComboBox cb)
		{
			if (cb == null)
			{
				return;
			}
			int width = cb.DropDownWidth;
			using System.Drawing.Graphics graphics = cb.CreateGraphics();
			System.Drawing.Font font = cb.Font;
			int vertScrollBarWidth = (cb.Items.Count > cb.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;
			if (cb.Items.Count == 0)
			{
				return;
			}
			List<float> widths = new List<float>();
			foreach (object item in cb.Items)
			{
				KeyValue keyValue = item as KeyValue;
				string s = (keyValue != null) ? keyValue.Value : Convert.ToString(item);
				widths.Add(graphics.MeasureString(s, font).Width);
			}
			float newWidth = widths.Max() + vertScrollBarWidth;
			if (width < newWidth)
			{
				width = (int)newWidth;
			}
			cb.DropDownWidth = width;
		}

		/// <summary>
		/// Same sizing, with a signature that fits an EventHandler; a sender that is not a ComboBox
		/// is ignored.
		/// </summary>
		public static void ComboBoxDropDown(object sender, EventArgs e)
		{
			ComboBox comboBox = sender as ComboBox;
			if (comboBox == null)
			{
				return;
			}
			int width = comboBox.DropDownWidth;
			using System.Drawing.Graphics graphics = comboBox.CreateGraphics();
			System.Drawing.Font font = comboBox.Font;
			int vertScrollBarWidth = (comboBox.Items.Count > comboBox.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;
			if (comboBox.Items.Count == 0)
			{
				return;
			}
			List<float> widths = new List<float>();
			foreach (object item in comboBox.Items)
			{
				KeyValue keyValue = item as KeyValue;
				string s = (keyValue != null) ? keyValue.Value : Convert.ToString(item);
				widths.Add(graphics.MeasureString(s, font).Width);
			}
			float newWidth = widths.Max() + vertScrollBarWidth;
			if (width < newWidth)
			{
				width = (int)newWidth;
			}
			comboBox.DropDownWidth = width;
		}

		/// <summary>
		/// Tries a case-sensitive match on hodnota, then on vychozi, then the first item;
		/// SelectedItem is used when ValueMember is empty, otherwise SelectedValue.
		/// </summary>
		public static void SetComboBoxValue(ComboBox cb, string hodnota, string vychozi = null)
		{
			if (cb == null)
			{
				return;
			}
			if (cb.DataSource is List<KeyValue>)
			{
				cb.DisplayMember = "Value";
				cb.ValueMember = "Key";
			}
			foreach (object item in cb.Items)
			{
				KeyValue keyValue = item as KeyValue;
				string key = (keyValue != null) ? keyValue.Key : Convert.ToString(item);
				if (key == hodnota)
				{
					if (string.IsNullOrEmpty(cb.ValueMember))
					{
						cb.SelectedItem = key;
						return;
					}
					cb.SelectedValue = key;
					return;
				}
			}
			if (vychozi != null)
			{
				foreach (object item in cb.Items)
				{
					KeyValue keyValue = item as KeyValue;
					string key = (keyValue != null) ? keyValue.Key : Convert.ToString(item);
					if (key == vychozi)
					{
						if (string.IsNullOrEmpty(cb.ValueMember))
						{
							cb.SelectedItem = key;
							return;
						}
						cb.SelectedValue = key;
						return;
					}
				}
			}
			if (cb.Items.Count > 0)
			{
				KeyValue keyValue = cb.Items[0] as KeyValue;
				string key = (keyValue != null) ? keyValue.Key : Convert.ToString(cb.Items[0]);
				if (string.IsNullOrEmpty(cb.ValueMember))
				{
					cb.SelectedItem = key;
					return;
				}
				cb.SelectedValue = key;
			}
		}

		/// <summary>
		/// Same fallback order as the ComboBox overload, but keys match ignoring case and the
		/// item's own spelling is stored.
		/// </summary>
		public static void SetComboBoxValue(DataGridViewComboBoxCell dgvCombo, string hodnota, string vychozi = null)
		{
			if (dgvCombo == null)
			{
				return;
			}
			if (dgvCombo.DataSource is List<KeyValue>)
			{
				dgvCombo.DisplayMember = "Value";
				dgvCombo.ValueMember = "Key";
			}
			foreach (object item in dgvCombo.Items)
			{
				KeyValue keyValue = item as KeyValue;
				string key = (keyValue != null) ? keyValue.Key : Convert.ToString(item);
				if (string.Compare(key, hodnota, StringComparison.CurrentCultureIgnoreCase) == 0)
				{
					dgvCombo.Value = key;
					return;
				}
			}
			if (vychozi != null)
			{
				foreach (object item in dgvCombo.Items)
				{
					KeyValue keyValue = item as KeyValue;
					string key = (keyValue != null) ? keyValue.Key : Convert.ToString(item);
					if (string.Compare(key, vychozi, StringComparison.CurrentCultureIgnoreCase) == 0)
					{
						dgvCombo.Value = key;
						return;
					}
				}
			}
			if (dgvCombo.Items.Count > 0)
			{
				KeyValue keyValue = dgvCombo.Items[0] as KeyValue;
				string key = (keyValue != null) ? keyValue.Key : Convert.ToString(dgvCombo.Items[0]);
				dgvCombo.Value = key;
			}
		}

		public static void SetEnabled(Control[] controls, bool enabled)
		{
			foreach (Control control in controls)
			{
				control.Enabled = enabled;
			}
		}
	}
}
