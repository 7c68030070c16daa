//------------------------------------------------------------------------------
// Properties.Resources: the toolbar and button images the forms use.
// The images are blank 16x16 placeholders (Properties/Resources/*.png), embedded as plain
// streams by TRANSPORTER.csproj and read back here, because Bitmap entries in a .resx would need
// preserialized resources when the dotnet SDK builds for net48.
//------------------------------------------------------------------------------

namespace TRANSPORTER.Properties {
    using System;
    using System.Drawing;
    using System.IO;


    /// <summary>
    ///   The images of Properties/Resources.resx, read from the embedded PNG streams.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {

        internal Resources() {
        }

        /// <summary>
        ///   Reads TRANSPORTER.Properties.Resources.NAME.png and returns a new Bitmap that no
        ///   longer depends on the stream, or null if the image is not embedded.
        /// </summary>
        private static Bitmap GetBitmap(string name) {
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("TRANSPORTER.Properties.Resources." + name + ".png")) {
                if (stream == null) {
                    return null;
                }
                using (Bitmap image = new Bitmap(stream)) {
                    return new Bitmap(image);
                }
            }
        }

        /// <summary>
        ///   The image "add" (a blank placeholder), a new Bitmap on each call.
        /// </summary>
        internal static System.Drawing.Bitmap add {
            get {
                return GetBitmap("add");
            }
        }

        /// <summary>
        ///   The image "alert" (a blank placeholder), a new Bitmap on each call.
        /// </summary>
        internal static System.Drawing.Bitmap alert {
            get {
                return GetBitmap("alert");
            }
        }

        /// <summary>
        ///   The image "close_icon" (a blank placeholder), a new Bitmap on each call.
        /// </summary>
        internal static System.Drawing.Bitmap close_icon {
            get {
                return GetBitmap("close_icon");
            }
        }

        /// <summary>
        ///   The image "delete" (a blank placeholder), a new Bitmap on each call.
        /// </summary>
        internal static System.Drawing.Bitmap delete {
            get {
                return GetBitmap("delete");
            }
        }

        /// <summary>
        ///   The image "delete_dgv_icon" (a blank placeholder), a new Bitmap on each call.
        /// </summary>
        internal static System.Drawing.Bitmap delete_dgv_icon {
            get {
                return GetBitmap("delete_dgv_icon");
            }
        }

        /// <summary>
        ///   The image "new_icon" (a blank placeholder), a new Bitmap on each call.
        /// </summary>
        internal static System.Drawing.Bitmap new_icon {
            get {
                return GetBitmap("new_icon");
            }
        }

        /// <summary>
        ///   The image "print" (a blank placeholder), a new Bitmap on each call.
        /// </summary>
        internal static System.Drawing.Bitmap print {
            get {
                return GetBitmap("print");
            }
        }

        /// <summary>
        ///   The image "refresh" (a blank placeholder), a new Bitmap on each call.
        /// </summary>
        internal static System.Drawing.Bitmap refresh {
            get {
                return GetBitmap("refresh");
            }
        }

        /// <summary>
        ///   The image "save" (a blank placeholder), a new Bitmap on each call.
        /// </summary>
        internal static System.Drawing.Bitmap save {
            get {
                return GetBitmap("save");
            }
        }

        /// <summary>
        ///   The image "search_icon" (a blank placeholder), a new Bitmap on each call.
        /// </summary>
        internal static System.Drawing.Bitmap search_icon {
            get {
                return GetBitmap("search_icon");
            }
        }
    }
}
