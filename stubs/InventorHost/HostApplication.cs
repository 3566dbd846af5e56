// Stand-in for the CAD host, not the real program: the application object the add-ins see, the
// loading of add-ins from their *.addin manifests, ribbons and buttons, commands, the error
// manager, the design project, the material library and the DXF and PDF translator stand-ins.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

namespace InventorHost
{
    public class HostApplication : HostObject
    {
        public const string PdfTranslatorClientId = "{0AC6FD96-2F4D-42CE-8BE0-8AEA580399E4}";
        private readonly List<object> m_addIns = new List<object>();
        private readonly List<string> m_pending = new List<string>();
        private readonly string m_libraryFile;
        private HostDocument m_active;

        public readonly List<HostDocument> Loaded = new List<HostDocument>();
        public readonly List<HostButton> Buttons = new List<HostButton>();
        /// <summary>Buttons by the ribbon (Part, Assembly, Drawing) they were placed on.</summary>
        public readonly List<KeyValuePair<string, HostButton>> Ribbon = new List<KeyValuePair<string, HostButton>>();
        public readonly List<string> Messages = new List<string>();
        public event EventHandler Changed;

        public HostApplication(string libraryFile)
        {
            m_libraryFile = libraryFile;
            // The material library is read from a text file, one asset name per non-blank line,
            // and the file is read again on each enumeration. Inventor takes its assets from its
            // own material library instead.
            ActiveMaterialLibrary = new HostValue("AssetLibrary") { ["MaterialAssets"] = new HostList("AssetsEnumerator",
                () => File.ReadAllLines(m_libraryFile).Where(l => l.Trim().Length > 0).Select(l => new HostAsset(l.Trim())).ToList(),
                a => ((HostAsset)a).DisplayName) };
        }

        public override string Interfaces { get { return "Application"; } }

        #region What the add-ins call

        public object ActiveDocument { get { return m_active; } }
        public string ActiveDocumentType { get { return m_active == null ? "kUnknownDocumentObject" : m_active.DocumentType; } }
        public object ActiveMaterialLibrary { get; set; }
        public HostList Documents { get { return new HostDocuments(this); } }
        public HostErrorManager ErrorManager { get { return new HostErrorManager(this); } }

        public HostValue DesignProjectManager
        {
            get { return new HostValue("DesignProjectManager") { ["ActiveDesignProject"] = new HostValue("DesignProject") { ["FullFileName"] = ProjectFile } }; }
        }

        public HostValue CommandManager
        {
            get { return new HostValue("CommandManager") { ["ControlDefinitions"] = new HostControlDefinitions(this) }; }
        }

        public HostList ApplicationAddIns
        {
            get { return new HostAddIns(new HostPdfTranslator()); }
        }

        public HostValue TransientObjects { get { return new HostTransientObjects(); } }

        public HostValue UserInterfaceManager
        {
            get
            {
                return new HostValue("UserInterfaceManager")
                {
                    ["ActiveEnvironment"] = new HostValue("Environment") { ["InternalName"] = EnvironmentName },
                    ["Ribbons"] = new HostList("Ribbons", () => new[] { "Part", "Assembly", "Drawing" }.Select(r => new HostRibbon(this, r)).ToList(), r => ((HostRibbon)r).Name)
                };
            }
        }

        #endregion

        #region The host's own side

        /// <summary>The *.ipj beside the active document, null where there is none.</summary>
        public string ProjectFile
        {
            // The active project here is the first *.ipj file in the active document's folder, or
            // null when no document is active. In Inventor the active project is chosen separately
            // from whichever document is open.
            get { return m_active == null ? null : Directory.GetFiles(Path.GetDirectoryName(m_active.FullFileName), "*.ipj").FirstOrDefault(); }
        }

        /// <summary>The occurrence whose part is edited in place, or null.</summary>
        public HostOccurrence EditedOccurrence
        {
            get { var a = m_active as HostAssembly; return a == null ? null : a.ComponentDefinition.ActiveOccurrence; }
        }

        public string EnvironmentName
        {
            get
            {
                if (EditedOccurrence != null || m_active is HostPart) return "PMxPartEnvironment";
                return m_active is HostDrawing ? "DLxDrawingEnvironment" : "AMxAssemblyEnvironment";
            }
        }

        /// <summary>The ribbon the window shows: a part edited in place shows the Part ribbon.</summary>
        public string ActiveRibbon
        {
            get
            {
                if (m_active == null) return null;
                return EditedOccurrence != null || m_active is HostPart ? "Part" : m_active is HostDrawing ? "Drawing" : "Assembly";
            }
        }

        public HostDocument Active { get { return m_active; } }

        public HostDocument Load(string fullFileName)
        {
            HostDocument doc = Loaded.FirstOrDefault(d => d.FullFileName == fullFileName);
            if (doc != null) return doc;
            XElement root = XDocument.Load(fullFileName).Root;
            switch (Path.GetExtension(fullFileName).ToLowerInvariant())
            {
                case ".iam": doc = new HostAssembly(this, fullFileName, root); break;
                case ".ipt": doc = new HostPart(this, fullFileName, root); break;
                case ".idw": doc = new HostDrawing(this, fullFileName, root); break;
                default: throw new NotSupportedException(fullFileName);
            }
            Loaded.Add(doc);
            return doc;
        }

        public HostDocument Open(string fileName, bool visible = true)
        {
            HostDocument doc = Load(Path.GetFullPath(fileName));
            doc.Opened = true;
            if (visible) Activate(doc);
            return doc;
        }

        public void Activate(HostDocument doc)
        {
            if (m_active is HostAssembly) ((HostAssembly)m_active).ComponentDefinition.ActiveOccurrence = null;
            m_active = doc;
            OnChanged();
        }

        /// <summary>Edits the part of an occurrence in place, or ends that with null.</summary>
        public void EditInPlace(HostOccurrence occurrence)
        {
            ((HostAssembly)m_active).ComponentDefinition.ActiveOccurrence = occurrence;
            OnChanged();
        }

        internal void CloseDocument(HostDocument doc)
        {
            doc.Opened = false;
            bool referenced = Loaded.Any(d => d != doc && d.References.Contains(doc));
            if (!referenced) Loaded.Remove(doc);
            if (m_active == doc) m_active = Loaded.FirstOrDefault(d => d.Opened);
            OnChanged();
        }

        internal void RunCommand(string name)
        {
            // Any command other than PartSwitchRepresentationCmd throws in this stub, while
            // Inventor runs its built-in commands by name. This one command only takes every
            // loaded part out of its flat pattern.
            if (name != "PartSwitchRepresentationCmd") throw new NotImplementedException("The stand-in host has no command " + name);
            foreach (HostPart part in Loaded.OfType<HostPart>().Where(p => p.InFlatPattern))
                part.InFlatPattern = false;
        }

        internal void Show(string title, IEnumerable<string> messages)
        {
            Messages.Add(title + ": " + string.Join(" ", messages));
            OnChanged();
        }

        public void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        /// <summary>Loads each add-in of the *.addin manifests in the folder, as the host does at start.</summary>
        public void LoadAddIns(string folder)
        {
            foreach (string manifest in Directory.GetFiles(folder, "*.addin"))
            {
                XElement addin = XDocument.Load(manifest).Root;
                Guid classId = new Guid((string)addin.Element("ClassId"));
                Assembly assembly = Assembly.LoadFrom(Path.Combine(folder, (string)addin.Element("Assembly")));
                Type type = assembly.GetTypes().First(t => t.IsClass && t.GUID == classId && t.IsDefined(typeof(GuidAttribute), false));
                object server = Activator.CreateInstance(type);
                MethodInfo activate = type.GetMethod("Activate");
                var site = new HostValue("ApplicationAddInSite") { ["Application"] = this };
                activate.Invoke(server, new[] { DispatchProxy.Wrap(site, activate.GetParameters()[0].ParameterType), true });
                m_addIns.Add(server);
            }
            OnChanged();
        }

        /// <summary>Deactivates the add-ins, as the host does when it closes.</summary>
        public void Deactivate()
        {
            foreach (object server in m_addIns)
                server.GetType().GetMethod("Deactivate").Invoke(server, null);
            m_addIns.Clear();
        }

        public HostButton Button(string displayName)
        {
            return Buttons.First(b => b.DisplayName == displayName);
        }

        #endregion

        private class HostDocuments : HostList
        {
            private readonly HostApplication m_host;

            public HostDocuments(HostApplication host) : base("Documents", () => host.Loaded.ToList())
            {
                m_host = host;
            }

            public HostDocument Open(string fullDocumentName, bool openVisible)
            {
                return m_host.Open(fullDocumentName, openVisible);
            }
        }

        public class HostErrorManager : HostValue
        {
            private readonly HostApplication m_host;

            public HostErrorManager(HostApplication host) : base("ErrorManager")
            {
                m_host = host;
            }

            public HostValue StartMessageSection()
            {
                return new HostMessageSection(m_host.m_pending);
            }

            /// <summary>
            /// No dialog is shown here: the gathered messages go to Messages and the answer is
            /// always accept, whatever allowAccept and allowEdit say. Inventor shows the messages
            /// in its error dialog.
            /// </summary>
            public string Show(string title, bool allowAccept, bool allowEdit)
            {
                m_host.Show(title, m_host.m_pending);
                m_host.m_pending.Clear();
                return "kAcceptButtonType";
            }
        }

        private class HostMessageSection : HostValue
        {
            private readonly List<string> m_pending;

            public HostMessageSection(List<string> pending) : base("MessageSection")
            {
                m_pending = pending;
            }

            public void AdoptMessages(string message, bool error, object reserved)
            {
                m_pending.Add(message);
            }
        }
    }

    public class HostControlDefinitions : HostObject
    {
        private readonly HostApplication m_host;

        public HostControlDefinitions(HostApplication host)
        {
            m_host = host;
        }

        public override string Interfaces { get { return "ControlDefinitions"; } }

        public HostObject this[object index]
        {
            get
            {
                string name = Convert.ToString(index);
                HostButton button = m_host.Buttons.FirstOrDefault(b => b.InternalName == name);
                if (button != null) return button;
                return new HostCommand(m_host, name);
            }
        }

        public HostButton AddButtonDefinition(string displayName, string internalName, object classification, object clientId,
            string descriptionText, string toolTipText, object standardIcon, object largeIcon)
        {
            // This stub keeps only the names and the tooltip. The classification, client id,
            // description and both icons are dropped, while Inventor stores them on the button
            // definition.
            if (m_host.Buttons.Any(b => b.InternalName == internalName)) throw new ArgumentException("A control definition " + internalName + " exists");
            var button = new HostButton(displayName, internalName, toolTipText);
            m_host.Buttons.Add(button);
            return button;
        }
    }

    public class HostCommand : HostObject
    {
        private readonly HostApplication m_host;
        private readonly string m_name;

        public HostCommand(HostApplication host, string name)
        {
            m_host = host;
            m_name = name;
        }

        public override string Interfaces { get { return "ControlDefinition"; } }

        public void Execute()
        {
            m_host.RunCommand(m_name);
        }
    }

    public class HostButton : HostObject
    {
        private readonly List<Delegate> m_handlers = new List<Delegate>();

        public HostButton(string displayName, string internalName, string toolTip)
        {
            DisplayName = displayName;
            InternalName = internalName;
            ToolTip = toolTip;
        }

        public override string Interfaces { get { return "ButtonDefinition ControlDefinition"; } }
        public string DisplayName { get; private set; }
        public string InternalName { get; private set; }
        public string ToolTip { get; private set; }

        public void add_OnExecute(Delegate handler)
        {
            m_handlers.Add(handler);
        }

        public void remove_OnExecute(Delegate handler)
        {
            m_handlers.Remove(handler);
        }

        /// <summary>A click: fires OnExecute with an empty context.</summary>
        public void Execute()
        {
            foreach (Delegate handler in m_handlers.ToList())
                handler.DynamicInvoke(DispatchProxy.Wrap(new HostNameValueMap(), handler.Method.GetParameters()[0].ParameterType));
        }
    }

    public class HostRibbon : HostObject
    {
        private readonly HostApplication m_host;

        public HostRibbon(HostApplication host, string name)
        {
            m_host = host;
            Name = name;
        }

        public override string Interfaces { get { return "Ribbon RibbonTabs RibbonTab RibbonPanels RibbonPanel CommandControls"; } }
        public string Name { get; private set; }
        /// <summary>
        /// Tabs, panels and command controls all resolve to this one object, and Add creates
        /// nothing. In Inventor a ribbon holds separate tabs, which hold separate panels, so here
        /// every button is filed under the ribbon name alone.
        /// </summary>
        public HostRibbon RibbonTabs { get { return this; } }
        public HostRibbon this[object index] { get { return this; } }
        public HostRibbon RibbonPanels { get { return this; } }
        public HostRibbon CommandControls { get { return this; } }

        public HostRibbon Add(string displayName, string internalName, string clientId)
        {
            return this;
        }

        public HostValue AddButton(object buttonDefinition, bool useLargeIcon)
        {
            m_host.Ribbon.Add(new KeyValuePair<string, HostButton>(Name, (HostButton)buttonDefinition));
            return new HostValue("CommandControl");
        }
    }

    public class HostNameValueMap : HostObject
    {
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public override string Interfaces { get { return "NameValueMap"; } }

        public void Add(string name, object value)
        {
            Values[name] = value;
        }
    }

    public class HostTransientObjects : HostValue
    {
        public HostTransientObjects() : base("TransientObjects")
        {
        }

        public HostValue CreateTranslationContext()
        {
            return new HostValue("TranslationContext");
        }

        public HostNameValueMap CreateNameValueMap()
        {
            return new HostNameValueMap();
        }

        public HostValue CreateDataMedium()
        {
            return new HostValue("DataMedium");
        }
    }

    public class HostAddIns : HostList
    {
        private readonly HostPdfTranslator m_pdf;

        public HostAddIns(HostPdfTranslator pdf) : base("ApplicationAddIns", () => new[] { pdf })
        {
            m_pdf = pdf;
        }

        /// <summary>
        /// Only the PDF translator's client id is known here, and any other id throws. Inventor
        /// returns each of its installed add-ins.
        /// </summary>
        public HostObject get_ItemById(string clientId)
        {
            if (string.Equals(clientId, HostApplication.PdfTranslatorClientId, StringComparison.OrdinalIgnoreCase)) return m_pdf;
            throw new ArgumentException("No add-in " + clientId);
        }
    }

    /// <summary>The PDF translator stand-in: SaveCopyAs writes a minimal one-page PDF naming the drawing and colour or black.</summary>
    public class HostPdfTranslator : HostObject
    {
        public override string Interfaces { get { return "ApplicationAddIn TranslatorAddIn"; } }

        /// <summary>
        /// The context is ignored, and only All_Color_AS_Black is read from the options. Inventor
        /// renders the drawing sheets, while this page holds just the document name and a colour
        /// word.
        /// </summary>
        public void SaveCopyAs(object sourceObject, object context, object options, object targetData)
        {
            var doc = (HostDocument)sourceObject;
            var values = ((HostNameValueMap)options).Values;
            bool black = values.ContainsKey("All_Color_AS_Black") && Convert.ToInt32(values["All_Color_AS_Black"]) == 1;
            string text = doc.DisplayName + (black ? " black" : " colour");
            string fileName = (string)((HostValue)targetData)["FileName"];
            File.WriteAllBytes(fileName, Pdf(text));
        }

        private static byte[] Pdf(string text)
        {
            string stream = "BT /F1 12 Tf 72 720 Td (" + text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj ET";
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + stream.Length + " >>\nstream\n" + stream + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets) pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }
    }
}
