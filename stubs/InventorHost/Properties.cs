// Stand-in for the CAD host, not the real program: iProperties, materials and the BOM of the
// XML documents, with the members the add-ins call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace InventorHost
{
    /// <summary>A stand-in object whose members are plain values looked up by name.</summary>
    public class HostValue : HostObject
    {
        private readonly string m_interfaces;
        private readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

        public HostValue(string interfaces)
        {
            m_interfaces = interfaces;
        }

        public override string Interfaces { get { return m_interfaces; } }

        public object this[string name]
        {
            get { return m_values[name]; }
            set { m_values[name] = value; }
        }

        public bool Has(string name)
        {
            return m_values.ContainsKey(name);
        }
    }

    public class HostPropertySets : HostObject
    {
        public const string UserDefined = "User Defined Properties";
        /// <summary>
        /// Each built-in set carries only these few properties, while Inventor's sets hold many
        /// more, such as Title and Author in the summary set.
        /// </summary>
        private static readonly string[][] BuiltIn =
        {
            new[] { "Inventor Summary Information", "Revision Number" },
            new[] { "Document Summary Information", "Category" },
            new[] { "Design Tracking Properties", "Part Number", "Description", "Stock Number", "Material" },
            new[] { UserDefined }
        };

        private readonly HostDocument m_document;
        public readonly List<HostPropertySet> Sets;

        public HostPropertySets(HostDocument document)
        {
            m_document = document;
            Sets = BuiltIn.Select(b => new HostPropertySet(document, b[0], b.Skip(1))).ToList();
            Set("Design Tracking Properties").Write("Part Number", Path.GetFileNameWithoutExtension(document.FullFileName));
        }

        public override string Interfaces { get { return "PropertySets"; } }
        public object Parent { get { return m_document; } }

        public HostPropertySet this[object index]
        {
            get
            {
                HostPropertySet set = Sets.FirstOrDefault(s => s.Name == Convert.ToString(index));
                if (set == null) throw new ArgumentException("No property set " + index);
                return set;
            }
        }

        internal HostPropertySet Set(string name)
        {
            HostPropertySet set = Sets.FirstOrDefault(s => s.Name == name);
            if (set == null) Sets.Add(set = new HostPropertySet(m_document, name, new string[0]));
            return set;
        }
    }

    public class HostPropertySet : HostObject, IEnumerable
    {
        private readonly HostDocument m_document;
        public readonly List<HostProperty> Properties;

        public HostPropertySet(HostDocument document, string name, IEnumerable<string> names)
        {
            m_document = document;
            Name = name;
            Properties = names.Select(n => new HostProperty(this, document, n, !IsUserDefined)).ToList();
        }

        public override string Interfaces { get { return "PropertySet"; } }
        public string Name { get; private set; }
        private bool IsUserDefined { get { return Name == HostPropertySets.UserDefined; } }

        public HostProperty this[object index]
        {
            get
            {
                HostProperty p = Properties.FirstOrDefault(x => x.Name == Convert.ToString(index));
                if (p == null) throw new ArgumentException("No property " + index);
                return p;
            }
        }

        public HostProperty Add(object value, object name, object propId)
        {
            if (!IsUserDefined) throw new InvalidOperationException("Properties are added to the user-defined set only");
            if (Properties.Any(p => p.Name == Convert.ToString(name))) throw new ArgumentException("The property exists");
            var property = new HostProperty(this, m_document, Convert.ToString(name), false) { Value = value };
            Properties.Add(property);
            return property;
        }

        internal void Write(string name, string value)
        {
            HostProperty p = Properties.FirstOrDefault(x => x.Name == name);
            if (p == null) Properties.Add(p = new HostProperty(this, m_document, name, !IsUserDefined));
            p.Text = value;
        }

        public IEnumerator GetEnumerator()
        {
            return Properties.ToList().GetEnumerator();
        }
    }

    public class HostProperty : HostObject
    {
        private readonly HostPropertySet m_set;
        private readonly HostDocument m_document;
        private readonly bool m_builtIn;

        public HostProperty(HostPropertySet set, HostDocument document, string name, bool builtIn)
        {
            m_set = set;
            m_document = document;
            m_builtIn = builtIn;
            Name = name;
            Text = string.Empty;
        }

        public override string Interfaces { get { return "Property"; } }
        public string Name { get; private set; }
        public string DisplayName { get { return Name; } }
        private object m_value;

        /// <summary>The value as the file holds it; an expression starts with "=".</summary>
        public string Text
        {
            get { return Convert.ToString(m_value); }
            set { m_value = value; }
        }
        internal bool IsMaterial { get { return m_builtIn && Name == "Material"; } }

        public object Value
        {
            get
            {
                if (IsMaterial) return m_document is HostPart && ((HostPart)m_document).ActiveMaterial != null ? ((HostPart)m_document).ActiveMaterial.DisplayName : string.Empty;
                return m_value;
            }
            set
            {
                if (IsMaterial) throw new InvalidOperationException("The material is set through ActiveMaterial");
                m_value = value;
                m_document.Dirty = true;
            }
        }

        public string Expression { get { return Text; } }

        public void Delete()
        {
            if (m_builtIn) throw new InvalidOperationException("A built-in property cannot be deleted");
            m_set.Properties.Remove(this);
            m_document.Dirty = true;
        }
    }

    public class HostAsset : HostObject
    {
        public HostAsset(string displayName)
        {
            DisplayName = displayName;
        }

        public override string Interfaces { get { return "Asset MaterialAsset"; } }
        public string DisplayName { get; set; }

        /// <summary>
        /// replaceExisting is ignored here: an asset with the same display name already in the part
        /// is returned unchanged. Inventor replaces that asset when the flag is true.
        /// </summary>
        public HostAsset CopyTo(object target, object replaceExisting)
        {
            var part = (HostPart)target;
            HostAsset copy = part.Assets.FirstOrDefault(a => a.DisplayName == DisplayName);
            if (copy == null) part.Assets.Add(copy = new HostAsset(DisplayName));
            return copy;
        }
    }

    /// <summary>The structured BOM: a row for each document an assembly uses, with the rows of subassemblies.</summary>
    public class HostBom : HostObject
    {
        private readonly HostAssembly m_assembly;

        public HostBom(HostAssembly assembly)
        {
            m_assembly = assembly;
        }

        public override string Interfaces { get { return "BOM"; } }
        public bool StructuredViewEnabled { get; set; }
        public bool StructuredViewFirstLevelOnly { get; set; }

        public HostList BOMViews
        {
            get
            {
                // Rows carry only component definitions, child rows and the file. Inventor's rows
                // also give item numbers and quantities, and Inventor offers a parts-only view,
                // which this stub lacks.
                var views = new List<HostValue> { new HostValue("BOMView") { ["ViewType"] = "kModelDataBOMViewType", ["BOMRows"] = Rows(m_assembly, false) } };
                if (StructuredViewEnabled) views.Add(new HostValue("BOMView") { ["ViewType"] = "kStructuredBOMViewType", ["BOMRows"] = Rows(m_assembly, !StructuredViewFirstLevelOnly) });
                return new HostList("BOMViews", () => views);
            }
        }

        private static HostList Rows(HostAssembly assembly, bool nested)
        {
            var rows = assembly.Occurrences.Where(o => o.Document != null && !o.Suppressed).Select(o => o.Document).Distinct()
                .Select(d => new HostValue("BOMRow")
                {
                    ["ComponentDefinitions"] = new HostList("ComponentDefinitionsEnumerator", () => new[] { d is HostAssembly ? (object)((HostAssembly)d).ComponentDefinition : ((HostPart)d).ComponentDefinition }),
                    ["ChildRows"] = nested && d is HostAssembly ? Rows((HostAssembly)d, true) : null,
                    ["ReferencedFileDescriptor"] = new HostValue("FileDescriptor") { ["ReferencedFile"] = d.File }
                }).ToList();
            return new HostList("BOMRowsEnumerator", () => rows);
        }
    }
}
