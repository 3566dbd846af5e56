namespace PropertiesExpress.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PropertiesExpress.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Icon _virtual {
            get {
                object obj = ResourceManager.GetObject("_virtual", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static string Behem_nacitani_nastaveni_doslo_k_chybe {
            get {
                return ResourceManager.GetString("Behem_nacitani_nastaveni_doslo_k_chybe", resourceCulture);
            }
        }

        internal static string Can_not_get_structured_BOM_list {
            get {
                return ResourceManager.GetString("Can_not_get_structured_BOM_list", resourceCulture);
            }
        }

        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }

        internal static string DialogTitleAssyBomView {
            get {
                return ResourceManager.GetString("DialogTitleAssyBomView", resourceCulture);
            }
        }

        internal static string Editace_vlastnosti {
            get {
                return ResourceManager.GetString("Editace_vlastnosti", resourceCulture);
            }
        }

        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        internal static string Hodnota {
            get {
                return ResourceManager.GetString("Hodnota", resourceCulture);
            }
        }

        internal static System.Drawing.Icon InvAssembly {
            get {
                object obj = ResourceManager.GetObject("InvAssembly", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon InvContCenter {
            get {
                object obj = ResourceManager.GetObject("InvContCenter", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon InvDrawing {
            get {
                object obj = ResourceManager.GetObject("InvDrawing", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon InvPart {
            get {
                object obj = ResourceManager.GetObject("InvPart", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon InvSheetMetal {
            get {
                object obj = ResourceManager.GetObject("InvSheetMetal", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon InvWeldment {
            get {
                object obj = ResourceManager.GetObject("InvWeldment", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static string MaterialError {
            get {
                return ResourceManager.GetString("MaterialError", resourceCulture);
            }
        }

        internal static string Nenalezen_konfiguracni_soubor {
            get {
                return ResourceManager.GetString("Nenalezen_konfiguracni_soubor", resourceCulture);
            }
        }

        internal static string Nepodarilo_nacist_soubor_uzivatelske_vlastnosti {
            get {
                return ResourceManager.GetString("Nepodarilo_nacist_soubor_uzivatelske_vlastnosti", resourceCulture);
            }
        }

        internal static string Nepodarilo_se_vytvorit_slozku_pro_konfiguraci {
            get {
                return ResourceManager.GetString("Nepodarilo_se_vytvorit_slozku_pro_konfiguraci", resourceCulture);
            }
        }

        internal static string Nepodarilo_se_zjistit_jmeno_souboru {
            get {
                return ResourceManager.GetString("Nepodarilo_se_zjistit_jmeno_souboru", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap noImg {
            get {
                object obj = ResourceManager.GetObject("noImg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Nova_hodnota {
            get {
                return ResourceManager.GetString("Nova_hodnota", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap okImg {
            get {
                object obj = ResourceManager.GetObject("okImg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon props {
            get {
                object obj = ResourceManager.GetObject("props", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static string Reset_hodnot {
            get {
                return ResourceManager.GetString("Reset_hodnot", resourceCulture);
            }
        }

        internal static string This_command_is_only_for_assemblies {
            get {
                return ResourceManager.GetString("This_command_is_only_for_assemblies", resourceCulture);
            }
        }

        internal static string Typ {
            get {
                return ResourceManager.GetString("Typ", resourceCulture);
            }
        }

        internal static string Vlastnost {
            get {
                return ResourceManager.GetString("Vlastnost", resourceCulture);
            }
        }
    }
}
