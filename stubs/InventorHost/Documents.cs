// Stand-in for the CAD host, not the real program: documents are small XML files.
//   *.iam  <Assembly> with <Occurrence File=".." Suppressed=".." Grounded=".."/> (paths relative to the file)
//   *.ipt  <Part SheetMetal=".." FlatPattern=".." ContentCenter=".." Material="..">
//   *.idw  <Drawing Model="Top.iam"/>
// and <Property Set=".." Name=".." Value=".."/> in each. Save and Save2 write them back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace InventorHost
{
    /// <summary>A plain collection of stand-in objects; the indexer takes a 1-based number or a name.</summary>
    public class HostList : HostObject, IEnumerable
    {
        private readonly string m_interfaces;
        private readonly Func<IEnumerable> m_items;
        private readonly Func<object, string> m_name;

        public HostList(string interfaces, Func<IEnumerable> items, Func<object, string> name = null)
        {
            m_interfaces = interfaces;
            m_items = items;
            m_name = name;
        }

        public override string Interfaces { get { return m_interfaces; } }

        public object this[object index]
        {
            get
            {
                var items = m_items().Cast<object>().ToList();
                if (index is int) return items[(int)index - 1];
                object found = items.FirstOrDefault(i => m_name != null && m_name(i) == Convert.ToString(index));
                if (found == null) throw new ArgumentException("No item " + index);
                return found;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return m_items().GetEnumerator();
        }
    }

    public abstract class HostDocument : HostObject
    {
        protected readonly HostApplication Host;

        protected HostDocument(HostApplication host, string fullFileName, XElement root)
        {
            Host = host;
            FullFileName = fullFileName;
            PropertySets = new HostPropertySets(this);
            foreach (XElement p in root.Elements("Property"))
                PropertySets.Set((string)p.Attribute("Set")).Write((string)p.Attribute("Name"), (string)p.Attribute("Value"));
        }

        public string FullFileName { get; set; }
        public abstract string DocumentType { get; }
        public HostPropertySets PropertySets { get; private set; }
        public int FileSaveCounter { get; private set; }
        public bool Dirty { get; set; }
        /// <summary>Opened by the user or Documents.Open, not only loaded as a reference.</summary>
        public bool Opened { get; set; }

        public object Parent { get { return Host; } }
        public HostFile File { get { return new HostFile(this); } }
        public string DisplayName { get { return Path.GetFileName(FullFileName); } }
        public virtual IEnumerable<HostDocument> References { get { return Enumerable.Empty<HostDocument>(); } }
        public HostList ReferencedDocuments { get { return new HostList("DocumentsEnumerator", () => References.Distinct().ToList()); } }

        /// <summary>Closing without save drops what was not saved: the document reads its file again.</summary>
        public void Close(bool skipSave)
        {
            if (!skipSave && Dirty) Save();
            else if (Dirty) Reload(XDocument.Load(FullFileName).Root);
            Host.CloseDocument(this);
        }

        protected virtual void Reload(XElement root)
        {
            Dirty = false;
        }

        public void Save()
        {
            var root = new XElement(Element());
            foreach (HostPropertySet set in PropertySets.Sets)
                foreach (HostProperty p in set.Properties.Where(p => !p.IsMaterial && !string.IsNullOrEmpty(p.Text)))
                    root.Add(new XElement("Property", new XAttribute("Set", set.Name), new XAttribute("Name", p.Name), new XAttribute("Value", p.Text)));
            root.Save(FullFileName);
            FileSaveCounter++;
            Dirty = false;
        }

        /// <summary>
        /// The documentsToSave argument is ignored here: with saveDependents true, every dirty
        /// document referenced at any depth is saved. In Inventor, a collection passed as that
        /// argument limits which dependents are saved.
        /// </summary>
        public void Save2(bool saveDependents, object documentsToSave)
        {
            Save();
            if (!saveDependents) return;
            foreach (HostDocument d in AllReferences().Where(d => d.Dirty))
                d.Save();
        }

        internal IEnumerable<HostDocument> AllReferences()
        {
            foreach (HostDocument d in References)
            {
                yield return d;
                foreach (HostDocument r in d.AllReferences()) yield return r;
            }
        }

        protected abstract XElement Element();

        public override string ToString()
        {
            return DisplayName;
        }
    }

    public class HostFile : HostObject
    {
        private readonly HostDocument m_document;

        public HostFile(HostDocument document)
        {
            m_document = document;
        }

        public override string Interfaces { get { return "File"; } }
        public string FullFileName { get { return m_document.FullFileName; } }
        public object Application { get { return m_document.Parent; } }
        public HostList AvailableDocuments { get { return new HostList("DocumentsEnumerator", () => new[] { m_document }); } }
    }

    public class HostAssembly : HostDocument
    {
        public HostAssembly(HostApplication host, string fullFileName, XElement root) : base(host, fullFileName, root)
        {
            ComponentDefinition = new HostAssemblyDefinition(this);
            string folder = Path.GetDirectoryName(fullFileName);
            foreach (XElement o in root.Elements("Occurrence"))
            {
                string file = (string)o.Attribute("File");
                string path = Path.GetFullPath(Path.Combine(folder, file));
                Occurrences.Add(new HostOccurrence(this, file, System.IO.File.Exists(path) ? host.Load(path) : null)
                {
                    Suppressed = (bool?)o.Attribute("Suppressed") ?? false,
                    GroundedValue = (bool?)o.Attribute("Grounded") ?? false
                });
            }
        }

        public readonly List<HostOccurrence> Occurrences = new List<HostOccurrence>();
        public override string Interfaces { get { return "Document _Document AssemblyDocument"; } }
        public override string DocumentType { get { return "kAssemblyDocumentObject"; } }
        public HostAssemblyDefinition ComponentDefinition { get; private set; }
        public override IEnumerable<HostDocument> References { get { return Occurrences.Where(o => o.Document != null).Select(o => o.Document); } }

        protected override XElement Element()
        {
            return new XElement("Assembly", Occurrences.Select(o => new XElement("Occurrence",
                new XAttribute("File", o.File), new XAttribute("Suppressed", o.Suppressed), new XAttribute("Grounded", o.GroundedValue))));
        }
    }

    public class HostAssemblyDefinition : HostObject
    {
        private readonly HostAssembly m_assembly;

        public HostAssemblyDefinition(HostAssembly assembly)
        {
            m_assembly = assembly;
            BOM = new HostBom(assembly);
        }

        public override string Interfaces { get { return "ComponentDefinition AssemblyComponentDefinition"; } }
        public string Type { get { return "kAssemblyComponentDefinitionObject"; } }
        public object Document { get { return m_assembly; } }
        public HostList Occurrences { get { return new HostList("ComponentOccurrences", () => m_assembly.Occurrences); } }
        /// <summary>The occurrence edited in place, set by the host's window or tests.</summary>
        public HostOccurrence ActiveOccurrence { get; set; }
        public HostBom BOM { get; private set; }
        public HostValue RepresentationsManager
        {
            // This always reports the master level of detail in a fresh object. In Inventor, the
            // manager gives the representation that is actually active in the assembly.
            get { return new HostValue("RepresentationsManager") { ["ActiveLevelOfDetailRepresentation"] = new HostValue("LevelOfDetailRepresentation") { ["LevelOfDetail"] = "kMasterLevelOfDetail" } }; }
        }
    }

    public class HostOccurrence : HostObject
    {
        private readonly HostAssembly m_owner;

        public HostOccurrence(HostAssembly owner, string file, HostDocument document)
        {
            m_owner = owner;
            File = file;
            Document = document;
        }

        public override string Interfaces { get { return "ComponentOccurrence"; } }
        public string File { get; private set; }
        public HostDocument Document { get; private set; }
        public bool Suppressed { get; set; }
        public bool GroundedValue { get; set; }

        public bool Grounded
        {
            get { return GroundedValue; }
            set { GroundedValue = value; m_owner.Dirty = true; }
        }

        public object Definition
        {
            get
            {
                if (Document is HostAssembly) return ((HostAssembly)Document).ComponentDefinition;
                return Document is HostPart ? ((HostPart)Document).ComponentDefinition : null;
            }
        }

        public string DefinitionDocumentType { get { return Document == null ? "kUnknownDocumentObject" : Document.DocumentType; } }
        public HostValue ReferencedDocumentDescriptor { get { return new HostValue("DocumentDescriptor") { ["ReferenceMissing"] = Document == null }; } }

        public override string ToString()
        {
            return Path.GetFileNameWithoutExtension(File) + (Suppressed ? " (suppressed)" : "") + (Document == null ? " (missing)" : "");
        }
    }

    public class HostPart : HostDocument
    {
        public HostPart(HostApplication host, string fullFileName, XElement root) : base(host, fullFileName, root)
        {
            SheetMetal = (bool?)root.Attribute("SheetMetal") ?? false;
            HasFlatPattern = (bool?)root.Attribute("FlatPattern") ?? false;
            ContentCenter = (bool?)root.Attribute("ContentCenter") ?? false;
            string material = (string)root.Attribute("Material");
            if (!string.IsNullOrEmpty(material)) Assets.Add(new HostAsset(material));
            ComponentDefinition = new HostPartDefinition(this);
        }

        public override string Interfaces { get { return "Document _Document PartDocument"; } }
        public override string DocumentType { get { return "kPartDocumentObject"; } }
        public bool SheetMetal { get; private set; }
        public bool HasFlatPattern { get; set; }
        public bool InFlatPattern { get; set; }
        public bool ContentCenter { get; private set; }
        public readonly List<HostAsset> Assets = new List<HostAsset>();
        public HostPartDefinition ComponentDefinition { get; private set; }
        public string SubType { get { return SheetMetal ? "{9C464203-9BAE-11D3-8BAD-0060B0CE6BB4}" : "{4D29B490-49B2-11D0-93C3-7E0706000000}"; } }
        public HostList MaterialAssets { get { return new HostList("AssetsEnumerator", () => Assets, a => ((HostAsset)a).DisplayName); } }

        public HostAsset ActiveMaterial
        {
            get { return Assets.FirstOrDefault(); }
            set
            {
                if (!Assets.Contains(value)) throw new ArgumentException("The material is not in the document");
                Assets.Remove(value);
                Assets.Insert(0, value);
                Dirty = true;
            }
        }

        /// <summary>
        /// The body is empty in this stub, so nothing is recomputed. Inventor's document Update
        /// recomputes the document.
        /// </summary>
        public void Update()
        {
        }

        protected override void Reload(XElement root)
        {
            HasFlatPattern = (bool?)root.Attribute("FlatPattern") ?? false;
            InFlatPattern = false;
            base.Reload(root);
        }

        protected override XElement Element()
        {
            return new XElement("Part", new XAttribute("SheetMetal", SheetMetal), new XAttribute("FlatPattern", HasFlatPattern),
                new XAttribute("ContentCenter", ContentCenter), new XAttribute("Material", ActiveMaterial == null ? "" : ActiveMaterial.DisplayName));
        }
    }

    public class HostPartDefinition : HostObject
    {
        private readonly HostPart m_part;

        public HostPartDefinition(HostPart part)
        {
            m_part = part;
        }

        public override string Interfaces
        {
            get { return "ComponentDefinition PartComponentDefinition" + (m_part.SheetMetal ? " SheetMetalComponentDefinition" : ""); }
        }

        public string Type { get { return m_part.SheetMetal ? "kSheetMetalComponentDefinitionObject" : "kPartComponentDefinitionObject"; } }
        public object Document { get { return m_part; } }
        public bool IsContentMember { get { return m_part.ContentCenter; } }
        public bool HasFlatPattern { get { return m_part.HasFlatPattern; } }
        public HostDataIO DataIO { get { return new HostDataIO(m_part); } }

        /// <summary>Makes the flat pattern and leaves the part in it, as unfolding does.</summary>
        public void Unfold()
        {
            m_part.HasFlatPattern = true;
            m_part.InFlatPattern = true;
            m_part.Dirty = true;
        }
    }

    /// <summary>The DXF translator stand-in: a minimal DXF text that names the part and the options.</summary>
    public class HostDataIO : HostObject
    {
        private readonly HostPart m_part;

        public HostDataIO(HostPart part)
        {
            m_part = part;
        }

        public override string Interfaces { get { return "DataIO"; } }

        public void WriteDataToFile(string format, string fileName)
        {
            // Only a DXF header section is written, naming the part and carrying the format string
            // as a comment; the format options are not read. Inventor's WriteDataToFile writes the
            // flat pattern geometry as the options in format direct.
            if (!m_part.HasFlatPattern) throw new InvalidOperationException(m_part.DisplayName + " has no flat pattern");
            System.IO.File.WriteAllText(fileName, string.Join("\n", "0", "SECTION", "2", "HEADER",
                "999", "Flat pattern of " + m_part.DisplayName, "999", format, "0", "ENDSEC", "0", "EOF") + "\n");
        }
    }

    public class HostDrawing : HostDocument
    {
        private readonly string m_model;
        private readonly HostDocument m_modelDocument;

        public HostDrawing(HostApplication host, string fullFileName, XElement root) : base(host, fullFileName, root)
        {
            m_model = (string)root.Attribute("Model");
            if (!string.IsNullOrEmpty(m_model))
                m_modelDocument = host.Load(Path.GetFullPath(Path.Combine(Path.GetDirectoryName(fullFileName), m_model)));
        }

        public override string Interfaces { get { return "Document _Document DrawingDocument"; } }
        public override string DocumentType { get { return "kDrawingDocumentObject"; } }

        public override IEnumerable<HostDocument> References
        {
            get { return m_modelDocument == null ? Enumerable.Empty<HostDocument>() : new[] { m_modelDocument }; }
        }

        protected override XElement Element()
        {
            return new XElement("Drawing", new XAttribute("Model", m_model ?? ""));
        }
    }
}
