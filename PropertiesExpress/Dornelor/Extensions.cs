using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Dornelor
{
	internal static class Extensions
	{
		private const int WM_SETREDRAW = 11;

		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
		public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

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

		public static void SetHeigth(int height, Control c)
		{
			System.Drawing.Rectangle screen = GetScreen(c);
			c.Height = ((height < screen.Height - 60) ? height : (screen.Height - 60));
		}

		internal static List<T> ShallowCopy<T>(this List<T> origList)
		{
			List<T> list = new List<T>();
			list.AddRange(origList);
			return list;
		}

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

		public static void ClearDataGridViewSelection(DataGridView dgv)
		{
			dgv.ClearSelection();
			dgv.CurrentCell = dgv[0, 0];
		}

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

		public static void Suspend(this Control c)
		{
			SendMessage(c.Handle, WM_SETREDRAW, false, 0);
		}

		public static void Resume(this Control c)
		{
			SendMessage(c.Handle, WM_SETREDRAW, true, 0);
		}

		public static string DoplnNaDBretezec(this string text)
		{
			return string.Format("'{0}'", text.Replace("'", "\""));
		}

		public static System.Drawing.Color Blend(this System.Drawing.Color color, System.Drawing.Color backColor, double amount)
		{
			byte r = (byte)((double)color.R * amount + (double)backColor.R * (1.0 - amount));
			byte g = (byte)((double)color.G * amount + (double)backColor.G * (1.0 - amount));
			byte b = (byte)((double)color.B * amount + (double)backColor.B * (1.0 - amount));
			return System.Drawing.Color.FromArgb((int)r, (int)g, (int)b);
		}

		public static HashSet<T> ToHashSet<T>(this IEnumerable<T> source)
		{
			return new HashSet<T>(source);
		}

		public static void ComboBoxDropDown(ComboBox cb)
		{
			if (cb == null)
			{
				return;
			}
			int num = cb.DropDownWidth;
			using System.Drawing.Graphics graphics = cb.CreateGraphics();
			System.Drawing.Font font = cb.Font;
			int num2 = (cb.Items.Count > cb.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;
			if (cb.Items.Count == 0)
			{
				return;
			}
			List<float> list = new List<float>();
			foreach (object obj in cb.Items)
			{
				KeyValue keyValue = obj as KeyValue;
				string s = (keyValue != null) ? keyValue.Value : Convert.ToString(obj);
				list.Add(graphics.MeasureString(s, font).Width);
			}
			float num3 = list.Max() + (float)num2;
			if ((float)num < num3)
			{
				num = (int)num3;
			}
			cb.DropDownWidth = num;
		}

		public static void ComboBoxDropDown(object sender, EventArgs e)
		{
			ComboBox comboBox = sender as ComboBox;
			if (comboBox == null)
			{
				return;
			}
			int num = comboBox.DropDownWidth;
			using System.Drawing.Graphics graphics = comboBox.CreateGraphics();
			System.Drawing.Font font = comboBox.Font;
			int num2 = (comboBox.Items.Count > comboBox.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;
			if (comboBox.Items.Count == 0)
			{
				return;
			}
			List<float> list = new List<float>();
			foreach (object obj in comboBox.Items)
			{
				KeyValue keyValue = obj as KeyValue;
				string s = (keyValue != null) ? keyValue.Value : Convert.ToString(obj);
				list.Add(graphics.MeasureString(s, font).Width);
			}
			float num3 = list.Max() + (float)num2;
			if ((float)num < num3)
			{
				num = (int)num3;
			}
			comboBox.DropDownWidth = num;
		}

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
			foreach (object obj in cb.Items)
			{
				KeyValue keyValue = obj as KeyValue;
				string text = (keyValue != null) ? keyValue.Key : Convert.ToString(obj);
				if (!(text != hodnota))
				{
					if (string.IsNullOrEmpty(cb.ValueMember))
					{
						cb.SelectedItem = text;
						return;
					}
					cb.SelectedValue = text;
					return;
				}
			}
			if (vychozi != null)
			{
				foreach (object obj2 in cb.Items)
				{
					KeyValue keyValue2 = obj2 as KeyValue;
					string text2 = (keyValue2 != null) ? keyValue2.Key : Convert.ToString(obj2);
					if (!(text2 != vychozi))
					{
						if (string.IsNullOrEmpty(cb.ValueMember))
						{
							cb.SelectedItem = text2;
							return;
						}
						cb.SelectedValue = text2;
						return;
					}
				}
			}
			if (cb.Items.Count > 0)
			{
				KeyValue keyValue3 = cb.Items[0] as KeyValue;
				string text3 = (keyValue3 != null) ? keyValue3.Key : Convert.ToString(cb.Items[0]);
				if (string.IsNullOrEmpty(cb.ValueMember))
				{
					cb.SelectedItem = text3;
					return;
				}
				cb.SelectedValue = text3;
			}
		}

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
			foreach (object obj in dgvCombo.Items)
			{
				KeyValue keyValue = obj as KeyValue;
				string text = (keyValue != null) ? keyValue.Key : Convert.ToString(obj);
				if (string.Compare(text, hodnota, StringComparison.CurrentCultureIgnoreCase) == 0)
				{
					dgvCombo.Value = text;
					return;
				}
			}
			if (vychozi != null)
			{
				foreach (object obj2 in dgvCombo.Items)
				{
					KeyValue keyValue2 = obj2 as KeyValue;
					string text2 = (keyValue2 != null) ? keyValue2.Key : Convert.ToString(obj2);
					if (string.Compare(text2, vychozi, StringComparison.CurrentCultureIgnoreCase) == 0)
					{
						dgvCombo.Value = text2;
						return;
					}
				}
			}
			if (dgvCombo.Items.Count > 0)
			{
				KeyValue keyValue3 = dgvCombo.Items[0] as KeyValue;
				string value = (keyValue3 != null) ? keyValue3.Key : Convert.ToString(dgvCombo.Items[0]);
				dgvCombo.Value = value;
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
