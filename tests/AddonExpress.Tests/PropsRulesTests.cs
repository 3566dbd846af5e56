/*
 * Tests the rules beneath the PROPS dialogs without showing them. It covers InvProperty's two
 * expression forms, its XML round trip, and creating, setting and deleting properties on a loaded
 * part. It also covers KeyValue's string form and equality, the ComboBox fallback, how LoadXmlData
 * limits user-defined properties, and which documents SpustitProp refuses. Private members are
 * reached through reflection. Host objects are wrapped with TestHost.As so the add-in code sees
 * the interfaces it expects.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Dornelor;
using InventorHost;
using PropertiesExpress;
using Xunit;

namespace AddonExpress.Tests
{
    /// <summary>The rules the PROPS dialogs rest on.</summary>
    public class PropsRulesTests
    {
        private static HostDocument Open(string name)
        {
            // Each call copies the sample again, so documents from separate calls live in separate
            // folders.
            return TestHost.Host.Load(Path.Combine(TestHost.CopySample(), name));
        }

        [Fact]
        public void InvPropertyExpressionsTypesCreateAndDelete()
        {
            // Expression uses angle brackets and ExpressionString uses square brackets for the
            // same formula. A leading "=" given to either one is dropped. Setting Expression after
            // ExpressionString replaces the formula.
            var expression = new InvProperty { Expression = "=<Part Number>-<Revision Number>" };
            Assert.Equal("[Part Number]-[Revision Number]", expression.ExpressionString);
            Assert.Equal("<Part Number>-<Revision Number>", expression.Expression);
            Assert.Equal("<A>", new InvProperty { ExpressionString = "=[A]" }.Expression);
            var changed = new InvProperty { ExpressionString = "=[A]", Expression = "<B>" };
            Assert.Equal("<B>", changed.Expression);

            // an expression and a number come back from the config's XML
            var serializer = new XmlSerializer(typeof(InvProperty));
            var writer = new StringWriter();
            // Value goes in as the string "2" with SysType double and reads back as the double
            // 2.0. The type therefore survives the XML and is applied to the value.
            serializer.Serialize(writer, new InvProperty { Name = "Area", Expression = "<Width>*<Length>", Value = "2", SysType = typeof(double) });
            var read = (InvProperty)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal("<Width>*<Length>", read.Expression);
            Assert.Equal(2.0, read.Value);

            HostDocument plate = Open("Plate.ipt");
            var pSets = TestHost.As<Inventor.PropertySets>(plate.PropertySets);
            // With no PropertySet given, Count lands in User Defined Properties. Create, then
            // setting Value, then SetPropertyValue stores the text "42" as the int 42.
            var count = new InvProperty { Name = "Count", SysTypeName = "System.Int32" };
            count.Create(pSets);
            count.Value = "42";
            count.SetPropertyValue(pSets);
            Assert.Equal(42, plate.PropertySets["User Defined Properties"]["Count"].Value);

            // A name that is not already in a built-in set is not added to it.
            new InvProperty { Name = "Weight", PropertySet = "Design Tracking Properties" }.Create(pSets);
            Assert.DoesNotContain(plate.PropertySets["Design Tracking Properties"].Properties, p => p.Name == "Weight");

            // Deleting a built-in property clears its value instead of removing it: a string
            // becomes "" and a property typed as double becomes 0.0. The user-defined Count, by
            // contrast, is removed.
            new InvProperty { Name = "Description", PropertySet = "Design Tracking Properties" }.Delete(pSets);
            Assert.Equal("", plate.PropertySets["Design Tracking Properties"]["Description"].Value);
            new InvProperty { Name = "Stock Number", PropertySet = "Design Tracking Properties", SysTypeName = "System.Double" }.Delete(pSets);
            Assert.Equal(0.0, plate.PropertySets["Design Tracking Properties"]["Stock Number"].Value);
            count.Delete(pSets);
            Assert.DoesNotContain(plate.PropertySets["User Defined Properties"].Properties, p => p.Name == "Count");
        }

        [Fact]
        public void KeyValueRoundTripsThroughItsStringAndComparesEmptyPairs()
        {
            var parser = new KeyValue();
            // ToString joins key and value with "|". FromString splits only at the first "|", so
            // "a|b|c" gives the value "b|c".
            Assert.Equal("a|", parser.FromString(new KeyValue("a", "").ToString()).ToString());
            Assert.Equal("b|c", parser.FromString("a|b|c").Value);
            Assert.True(new KeyValue().Equals(new KeyValue()));
            // Two empty pairs are equal, but a null value does not equal "b".
            Assert.False(new KeyValue("a", null).Equals(new KeyValue("a", "b")));
        }

        [Fact]
        public void ComboBoxWithoutAMatchSelectsItsFirstItem()
        {
            using (var combo = new System.Windows.Forms.ComboBox())
            {
                combo.Items.AddRange(new object[] { "Steel", "Copper" });
                // SetComboBoxValue is invoked through reflection on Dornelor.Extensions. Since no
                // item matches "Gold", the first item is selected.
                typeof(InvProperty).Assembly.GetType("Dornelor.Extensions").GetMethod("SetComboBoxValue", new[] { typeof(System.Windows.Forms.ComboBox), typeof(string), typeof(string) })
                    .Invoke(null, new object[] { combo, "Gold", null });
                Assert.Equal("Steel", combo.SelectedItem);
            }
        }

        /// <summary>The plug-in's list of the properties the dialogs show.</summary>
        private static List<InvProperty> Listed
        {
            get { return (List<InvProperty>)ListedField.GetValue(null); }
            set { ListedField.SetValue(null, value); }
        }

        /// <summary>
        /// The plug-in's private static properties list is shared by all plug-in instances and
        /// tests, so a test that changes it must put it back.
        /// </summary>
        private static readonly FieldInfo ListedField = typeof(PropertiesExpress.PropertiesExpress).GetField("properties", BindingFlags.NonPublic | BindingFlags.Static);

        [Fact]
        public void LoadTakesAtMostThreeUserDefinedPropertiesFromTheConfig()
        {
            var saved = Listed.ToList();
            string config = Path.GetTempFileName();
            // The temporary config holds five user-defined properties, U1 to U5, each with
            // PropertySet set to "x".
            using (var writer = new StreamWriter(config))
                new XmlSerializer(typeof(List<InvProperty>)).Serialize(writer, Enumerable.Range(1, 5).Select(i => new InvProperty { Name = "U" + i, PropertySet = "x" }).ToList());
            try
            {
                var plugin = new PropertiesExpress.PropertiesExpress();
                // Pointing m_userConfigFile at the temporary file and then invoking LoadXmlData
                // loads that config without opening any dialog.
                typeof(PropertiesExpress.PropertiesExpress).GetField("m_userConfigFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(plugin, config);
                Listed = saved.ToList();
                typeof(PropertiesExpress.PropertiesExpress).GetMethod("LoadXmlData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plugin, null);

                // Exactly three entries are expected to be added: U1 to U3 in config order. Each
                // has PropertySet rewritten to User Defined Properties, whatever the file said.
                var added = Listed.Skip(3).Take(3).ToList();
                Assert.Equal(saved.Count + 3, Listed.Count);
                Assert.Equal(new[] { "U1", "U2", "U3" }, added.Select(p => p.Name));
                Assert.All(added, p => Assert.Equal("User Defined Properties", p.PropertySet));
            }
            finally
            {
                // Puts the shared static list back.
                Listed = saved;
            }
        }

        [Fact]
        public void SpustitPropRefusesContentCenterReadOnlyAndNonPartDocuments()
        {
            Inventor.PartDocument pd;
            // Screw.ipt is refused outside MessageBoxes, so no message box is expected for it.
            Assert.False(ImportPart.SpustitProp(TestHost.As<Inventor.Document>(Open("Screw.ipt")), out pd));

            HostDocument plate = Open("Plate.ipt");
            // Making the file read-only makes SpustitProp refuse the part with the read-only
            // message.
            File.SetAttributes(plate.FullFileName, FileAttributes.ReadOnly);
            bool result = true;
            string[] shown = TestHost.MessageBoxes(() => result = ImportPart.SpustitProp(TestHost.As<Inventor.Document>(plate), out pd));
            Assert.False(result);
            Assert.Equal(new[] { "Komponentu nelze modifikovat, je jen pro čtení" }, shown);

            shown = TestHost.MessageBoxes(() => result = ImportPart.SpustitProp(TestHost.As<Inventor.Document>(Open("Top.idw")), out pd));
            Assert.False(result);
            Assert.Equal(new[] { "Tento prikaz je pouze pro soucasti" }, shown);

            // an assembly with no part edited in place
            var top = TestHost.As<Inventor.Document>(Open("Top.iam"));
            shown = TestHost.MessageBoxes(() => result = ImportPart.SpustitProp(top, out pd));
            Assert.False(result);
            Assert.Equal(new[] { "Tento prikaz je pouze pro soucasti" }, shown);
            // Creating and disposing an ImportPart on an assembly must not throw.
            using (new ImportPart(top)) { }
            // A part descriptor whose ReferencedDocument is null must still get an icon.
            var missing = new HostValue("ReferencedFileDescriptor") { ["DocumentType"] = "kPartDocumentObject", ["ReferencedDocument"] = null };
            Assert.NotNull(AppIcons.GetDocumentIcon(TestHost.As<Inventor.ReferencedFileDescriptor>(missing)));
        }
    }
}
