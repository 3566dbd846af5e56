namespace AddonExpress.Properties {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Resource accessors")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AddonExpress.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static global::System.Drawing.Bitmap Actions_dialog_ok_apply_icon24 {
            get {
                object obj = ResourceManager.GetObject("Actions-dialog-ok-apply-icon24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Actions_edit_delete_icon24 {
            get {
                object obj = ResourceManager.GetObject("Actions-edit-delete-icon24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Actions_go_next_icon24 {
            get {
                object obj = ResourceManager.GetObject("Actions_go_next_icon24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Aktivovat {
            get {
                return ResourceManager.GetString("Aktivovat", resourceCulture);
            }
        }
        
        internal static string Aktivovat_aplikaci {
            get {
                return ResourceManager.GetString("Aktivovat_aplikaci", resourceCulture);
            }
        }
        
        internal static string Country {
            get {
                return ResourceManager.GetString("Country", resourceCulture);
            }
        }
        
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        internal static string Email {
            get {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }
        
        internal static string Firma {
            get {
                return ResourceManager.GetString("Firma", resourceCulture);
            }
        }
        
        internal static string Jmeno {
            get {
                return ResourceManager.GetString("Jmeno", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap Lock_Unlock_icon24 {
            get {
                object obj = ResourceManager.GetObject("Lock_Unlock_icon24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Nazev {
            get {
                return ResourceManager.GetString("Nazev", resourceCulture);
            }
        }
        
        internal static string Neni_OK {
            get {
                return ResourceManager.GetString("Neni_OK", resourceCulture);
            }
        }
        
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        internal static string Registrace_uspesna {
            get {
                return ResourceManager.GetString("Registrace_uspesna", resourceCulture);
            }
        }
        
        internal static string Registration_form {
            get {
                return ResourceManager.GetString("Registration_form", resourceCulture);
            }
        }
        
        internal static string Registrovat {
            get {
                return ResourceManager.GetString("Registrovat", resourceCulture);
            }
        }
        
        internal static string Registrovat_aplikaci {
            get {
                return ResourceManager.GetString("Registrovat_aplikaci", resourceCulture);
            }
        }
        
        internal static string Server_chyba {
            get {
                return ResourceManager.GetString("Server_chyba", resourceCulture);
            }
        }
        
        internal static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Icon SettingsIcon {
            get {
                object obj = ResourceManager.GetObject("SettingsIcon", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        
        internal static string Update_available {
            get {
                return ResourceManager.GetString("Update_available", resourceCulture);
            }
        }
        
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
    }
}
