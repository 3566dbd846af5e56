// Stand-in for the CAD host, not the real program: its window. It shows the buttons the add-ins
// placed on the ribbon of the active document type, a tree of the active document and the host's
// messages; a click fires the button's OnExecute. Double-clicking an occurrence edits its part in
// place, double-clicking the top node ends that.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace InventorHost
{
    public class HostForm : Form
    {
        private readonly HostApplication m_host;
        private readonly ToolStrip m_ribbon = new ToolStrip();
        private readonly TreeView m_tree = new TreeView { Dock = DockStyle.Fill };
        private readonly ListBox m_messages = new ListBox { Dock = DockStyle.Bottom, Height = 90 };

        public HostForm(HostApplication host)
        {
            m_host = host;
            Text = "Inventor (stand-in host)";
            Size = new Size(640, 480);
            Controls.Add(m_tree);
            Controls.Add(m_messages);
            Controls.Add(m_ribbon);
            m_tree.NodeMouseDoubleClick += (s, e) => EditInPlace(e.Node);
            m_host.Changed += (s, e) => Refill();
            FormClosed += (s, e) => m_host.Deactivate();
            Refill();
        }

        private void Refill()
        {
            // The ribbon holds only an Open button and the add-in buttons placed for the active
            // ribbon, none of Inventor's own commands.
            m_ribbon.Items.Clear();
            var open = new ToolStripButton("Open...");
            open.Click += (s, e) => OpenDocument();
            m_ribbon.Items.Add(open);
            m_ribbon.Items.Add(new ToolStripSeparator());
            foreach (HostButton button in m_host.Ribbon.Where(r => r.Key == m_host.ActiveRibbon).Select(r => r.Value))
            {
                var item = new ToolStripButton(button.DisplayName) { ToolTipText = button.ToolTip, Tag = button };
                item.Click += (s, e) => Run((HostButton)((ToolStripItem)s).Tag);
                m_ribbon.Items.Add(item);
            }

            m_tree.Nodes.Clear();
            HostDocument doc = m_host.Active;
            if (doc != null)
            {
                Text = doc.DisplayName + " - " + m_host.EnvironmentName + " - Inventor (stand-in host)";
                TreeNode root = m_tree.Nodes.Add(doc.DisplayName);
                Fill(root, doc);
                root.ExpandAll();
            }
            m_messages.Items.Clear();
            m_messages.Items.AddRange(m_host.Messages.Cast<object>().ToArray());
        }

        private void Fill(TreeNode node, HostDocument doc)
        {
            var assembly = doc as HostAssembly;
            if (assembly == null) return;
            foreach (HostOccurrence occurrence in assembly.Occurrences)
            {
                bool edited = occurrence == m_host.EditedOccurrence;
                TreeNode child = node.Nodes.Add(occurrence + (edited ? " (edited in place)" : ""));
                child.Tag = occurrence;
                if (occurrence.Document != null) Fill(child, occurrence.Document);
            }
        }

        private void EditInPlace(TreeNode node)
        {
            var occurrence = node.Tag as HostOccurrence;
            if (!(m_host.Active is HostAssembly)) return;
            // Only a part occurrence directly under the top node can be edited in place here.
            // Inventor also edits subassemblies and nested components in place.
            if (occurrence != null && (node.Parent != m_tree.Nodes[0] || !(occurrence.Document is HostPart))) return;
            m_host.EditInPlace(occurrence);
        }

        private void OpenDocument()
        {
            using (var dialog = new OpenFileDialog { Filter = "Inventor documents|*.iam;*.ipt;*.idw" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) m_host.Open(dialog.FileName);
            }
        }

        private void Run(HostButton button)
        {
            try
            {
                button.Execute();
            }
            catch (Exception ex)
            {
                m_host.Messages.Add(button.DisplayName + ": " + (ex.InnerException ?? ex).Message);
            }
            m_host.OnChanged();
        }
    }

    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            var host = new HostApplication(Path.Combine(folder, "materials.txt"));
            host.LoadAddIns(folder);
            if (args.Length > 0) host.Open(args[0]);
            Application.Run(new HostForm(host));
        }
    }
}
