namespace RaldeVik.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("RaldeVik.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap EmailLogo {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("EmailLogo")));
            }
        }
        
        internal static System.Drawing.Bitmap Logo {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Logo")));
            }
        }
        
        internal static System.Drawing.Bitmap add {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("add")));
            }
        }
        
        internal static System.Drawing.Bitmap invoice {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("invoice")));
            }
        }
        
        internal static System.Drawing.Bitmap order_149 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("order_149")));
            }
        }
        
        internal static System.Drawing.Bitmap money_bill {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("money_bill")));
            }
        }
        
        internal static System.Drawing.Bitmap Refresh_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Refresh_32")));
            }
        }
        
        internal static System.Drawing.Bitmap page_excel {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("page_excel")));
            }
        }
        
        internal static System.Drawing.Bitmap _1358959642_System_Preferences {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_1358959642_System_Preferences")));
            }
        }
    }
}
