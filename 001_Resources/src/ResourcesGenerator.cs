/*
 * Exposes named images and binary blobs from the assembly's embedded resource table
 * "Resources.Resource" as typed static properties. Every property on Resource goes through the
 * shared ResourceManager getter, which builds the manager on first use. Each lookup also passes
 * the static culture field, so one Culture setting governs every later lookup. Image entries are
 * cast to Bitmap and the rest to byte arrays, and callers decide how to parse those bytes.
 * ResourcesGetter is a thin public facade that forwards three of the bitmaps to Resource.
 */
namespace Resources {
    /// <summary>
    /// All state and members of Resource are static, so the class works without ever being
    /// instantiated; DebuggerNonUserCode makes the debugger step over its accessors.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class Resource {
        
        /// <summary>
        /// Cached manager, null until the ResourceManager getter first runs; after that every
        /// property lookup reuses this one instance.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture handed to every GetObject call; while it stays null, ResourceManager falls back
        /// to the current thread's UI culture when resolving entries.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Internal, so code outside this assembly cannot create instances, and nothing inside
        /// needs to since every member is static.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Lazy creation with no lock: if two threads arrive while the field is null, each
                // builds its own manager and the later assignment wins. Both were built with the
                // same base name and assembly, so they read the same embedded data.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource's manifest name, namespace
                    // included. A mismatch is not detected here; it surfaces as
                    // MissingManifestResourceException on the first GetObject call.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Setting Culture changes lookups for every property on this class across the whole
        /// process, because the backing field is static; assigning null restores the UI-culture
        /// fallback.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each Bitmap property follows one pattern: it looks up its key by exact, case-sensitive
        /// name and casts the result. A missing key gives null rather than an exception, while an
        /// entry stored as another type throws InvalidCastException at the cast.
        /// </summary>
        public static System.Drawing.Bitmap AnnotNote {
            get {
                // resourceCulture is read at call time rather than captured, so a Culture change
                // made after an earlier read takes effect on the next read.
                object obj = ResourceManager.GetObject("AnnotNote", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The byte[] properties differ from the Bitmap ones only in the cast target. The bytes are
        /// returned as stored, and the code that consumes them determines their format.
        /// </summary>
        public static byte[] BlackArrow {
            get {
                object obj = ResourceManager.GetObject("BlackArrow", resourceCulture);
                return ((byte[])(obj));
            }
        }

        public static System.Drawing.Bitmap Bubble {
            get {
                object obj = ResourceManager.GetObject("Bubble", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static byte[] BubbleAnnot {
            get {
                object obj = ResourceManager.GetObject("BubbleAnnot", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] Circel {
            get {
                object obj = ResourceManager.GetObject("Circel", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] Crop {
            get {
                object obj = ResourceManager.GetObject("Crop", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] Cross {
            get {
                object obj = ResourceManager.GetObject("Cross", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static System.Drawing.Bitmap CustomColor {
            get {
                object obj = ResourceManager.GetObject("CustomColor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static byte[] DashedBox2 {
            get {
                object obj = ResourceManager.GetObject("DashedBox2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// The property name copies the resource key verbatim, including its lowercase start,
        /// because the string passed to GetObject has to match the stored key exactly.
        /// </summary>
        public static byte[] dragFileCursor {
            get {
                object obj = ResourceManager.GetObject("dragFileCursor", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] Eraser {
            get {
                object obj = ResourceManager.GetObject("Eraser", resourceCulture);
                return ((byte[])(obj));
            }
        }

        public static byte[] HandCursor1 {
            get {
                object obj = ResourceManager.GetObject("HandCursor1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] HandCursor2 {
            get {
                object obj = ResourceManager.GetObject("HandCursor2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static System.Drawing.Bitmap InfoForm {
            get {
                object obj = ResourceManager.GetObject("InfoForm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap InfoOCR {
            get {
                object obj = ResourceManager.GetObject("InfoOCR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap InfoPermission {
            get {
                object obj = ResourceManager.GetObject("InfoPermission", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap InfoSignature {
            get {
                object obj = ResourceManager.GetObject("InfoSignature", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static byte[] InsertText {
            get {
                object obj = ResourceManager.GetObject("InsertText", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] KeyTipConfig {
            get {
                object obj = ResourceManager.GetObject("KeyTipConfig", resourceCulture);
                return ((byte[])(obj));
            }
        }

        public static byte[] LinkWebHand {
            get {
                object obj = ResourceManager.GetObject("LinkWebHand", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// Lowercase to match its stored key; ResourcesGetter.Loading re-exposes this same bitmap
        /// under a capitalized name.
        /// </summary>
        public static System.Drawing.Bitmap loading {
            get {
                object obj = ResourceManager.GetObject("loading", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MainTabTitleIcon {
            get {
                object obj = ResourceManager.GetObject("MainTabTitleIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static byte[] MoveObj {
            get {
                object obj = ResourceManager.GetObject("MoveObj", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] MultiObjSelect {
            get {
                object obj = ResourceManager.GetObject("MultiObjSelect", resourceCulture);
                return ((byte[])(obj));
            }
        }

        public static byte[] Pen {
            get {
                object obj = ResourceManager.GetObject("Pen", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] Rotate {
            get {
                object obj = ResourceManager.GetObject("Rotate", resourceCulture);
                return ((byte[])(obj));
            }
        }

        public static System.Drawing.Bitmap RotateIcon {
            get {
                object obj = ResourceManager.GetObject("RotateIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SignAppearanceLogo {
            get {
                object obj = ResourceManager.GetObject("SignAppearanceLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static byte[] SignatureLogoFile {
            get {
                object obj = ResourceManager.GetObject("SignatureLogoFile", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static System.Drawing.Bitmap SplashLoading {
            get {
                object obj = ResourceManager.GetObject("SplashLoading", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static byte[] Stop {
            get {
                object obj = ResourceManager.GetObject("Stop", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// The watermark_ entries are separate keys that differ only by suffix. Nothing here picks
        /// one from the Culture setting, so the caller chooses which suffix to read.
        /// </summary>
        public static byte[] watermark_DEU {
            get {
                object obj = ResourceManager.GetObject("watermark_DEU", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] watermark_ENG {
            get {
                object obj = ResourceManager.GetObject("watermark_ENG", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] watermark_ESP {
            get {
                object obj = ResourceManager.GetObject("watermark_ESP", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] watermark_FRA {
            get {
                object obj = ResourceManager.GetObject("watermark_FRA", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] watermark_ITA {
            get {
                object obj = ResourceManager.GetObject("watermark_ITA", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] watermark_JPN {
            get {
                object obj = ResourceManager.GetObject("watermark_JPN", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] watermark_PTG {
            get {
                object obj = ResourceManager.GetObject("watermark_PTG", resourceCulture);
                return ((byte[])(obj));
            }
        }

        /// <summary>
        /// Spelled exactly as the stored key, since renaming the property's string alone would make
        /// the lookup return null.
        /// </summary>
        public static byte[] WithSamllBox {
            get {
                object obj = ResourceManager.GetObject("WithSamllBox", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }

    /// <summary>
    /// Public static wrapper that re-exposes three Resource bitmaps. It adds no caching or culture
    /// handling of its own, so each read goes through the same lookup and Culture value as reading
    /// Resource directly.
    /// </summary>
    public static class ResourcesGetter
    {
        public static System.Drawing.Bitmap Loading
        {
            get
            {
                // Maps the capitalized Loading name onto the property for the lowercase loading
                // key; it returns null under the same conditions that property does.
                return Resource.loading;
            }
        }

        public static System.Drawing.Bitmap SplashLoading
        {
            get
            {
                // Forwards unchanged, so a missing SplashLoading entry reaches the caller as null.
                return Resource.SplashLoading;
            }
        }

        public static System.Drawing.Bitmap CustomColor
        {
            get
            {
                // Forwards unchanged, so a missing CustomColor entry likewise reaches the caller
                // as null.
                return Resource.CustomColor;
            }
        }
    }
}
