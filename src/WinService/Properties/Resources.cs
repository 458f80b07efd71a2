/*
 * Gives typed access to WinService's embedded resources. One ResourceManager is created on first
 * use, and the Play and Pause getters fetch bitmaps from it by name.
 */
namespace WinService.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created only on the first read and reused after that.
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("WinService.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        internal static System.Drawing.Bitmap Play {
            get {
                // The cast to Bitmap requires the resource to be an image. If no resource has this
                // name, GetObject returns null.
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Play")));
            }
        }
        internal static System.Drawing.Bitmap Pause {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Pause")));
            }
        }
    }
}
