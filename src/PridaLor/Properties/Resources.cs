/*
 * Gives typed, read-only access to the button, book and tree images and the file icon stored in
 * the assembly's resources. A single ResourceManager is built on first use and cached in a static
 * field. Every image property then asks it for an object by its resource name, using whatever
 * culture has been set through Culture, and casts the result to Bitmap or Icon. Callers never
 * create or hold the manager themselves.
 */
namespace PridaLor.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        /// <summary>
        /// Stays null until ResourceManager is first read, and is then shared by every property
        /// below.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null by default, in which case ResourceManager lookups fall back to the current thread's
        /// UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Builds the manager only on the first read, and later reads return the cached
                // instance.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource name, and the assembly must
                    // be the one holding it, or every lookup below finds nothing.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PridaLor.Properties.Resources", typeof(Resources).Assembly);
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
            // Setting this changes which localized entries all later property reads pick, since
            // each of them passes resourceCulture to GetObject.
            set {
                resourceCulture = value;
            }
        }
        internal static System.Drawing.Bitmap addBtn1 {
            get {
                // GetObject returns null when no resource has this name, and the cast then yields
                // null rather than throwing.
                object obj = ResourceManager.GetObject("addBtn1", resourceCulture);
                // If a resource is stored under this name with a type other than Bitmap, this cast
                // throws InvalidCastException.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap addBtn2 {
            get {
                object obj = ResourceManager.GetObject("addBtn2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap BookBgHover {
            get {
                object obj = ResourceManager.GetObject("BookBgHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap BookBgSelected {
            get {
                object obj = ResourceManager.GetObject("BookBgSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap BookNormal {
            get {
                object obj = ResourceManager.GetObject("BookNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap BookSelected {
            get {
                object obj = ResourceManager.GetObject("BookSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_tab {
            get {
                object obj = ResourceManager.GetObject("btn_tab", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Icon fileicon {
            get {
                object obj = ResourceManager.GetObject("fileicon", resourceCulture);
                // Unlike the other properties, this entry is read as an Icon, so it must be stored
                // as an icon resource.
                return ((System.Drawing.Icon)(obj));
            }
        }
        /// <summary>
        /// The tree open and close images come in Normal, Hover and Pressed variants, and each is
        /// fetched separately by its exact name.
        /// </summary>
        internal static System.Drawing.Bitmap TreeCloseHover {
            get {
                object obj = ResourceManager.GetObject("TreeCloseHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap TreeCloseNormal {
            get {
                object obj = ResourceManager.GetObject("TreeCloseNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap TreeClosePressed {
            get {
                object obj = ResourceManager.GetObject("TreeClosePressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap TreeOpenHover {
            get {
                object obj = ResourceManager.GetObject("TreeOpenHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap TreeOpenNormal {
            get {
                object obj = ResourceManager.GetObject("TreeOpenNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap TreeOpenPressed {
            get {
                object obj = ResourceManager.GetObject("TreeOpenPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
