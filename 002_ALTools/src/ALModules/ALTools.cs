/*
 * Loads native modules through a proxy loader and binds their exports to delegate fields by
 * reflection, then applies that binding to an ad banner. A subclass names its library with
 * CppImportAttribute and marks delegate fields with CppImportMethodAttribute. InitTypeMember then
 * fills each marked field with the matching export. ALManager holds the product name and the
 * shortened version that the modules read, and it creates, initializes and disposes the four
 * modules.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using ALTools;
using ALTools.ALModules;
using ALTools.Properties;
using PEStudio.Frameworks.Compacts.LightLogs;

namespace ALTools.ALModules {
    public class CppImportBase : IDisposable {
        /// <summary>
        /// Zero means no module is loaded. Subclasses test this to decide whether their delegate
        /// fields can be used.
        /// </summary>
        protected IntPtr ModulePtr { get; private set; }
        protected string ProductName { get { return ALManager.ProductName; } }

        public CppImportBase() {}
        
        /// <summary>
        /// Exceptions from loading or binding are logged here and not rethrown. Callers see failure
        /// only through ModulePtr and null delegate fields.
        /// </summary>
        protected void InitTypeMember() {
            try {
                LoadCppTypeMember();
            } catch (Exception ex) {
                ALManager.Log.E("CppImport", "CppImportBase Init error: " + ex.Message);
            }
        }

        private void LoadCppTypeMember() {
            var type = GetType();
            // Attributes are read from the runtime type with inherit set to false. A class without
            // its own CppImportAttribute therefore loads nothing.
            var attrs = type.GetCustomAttributes(typeof(CppImportAttribute), false);
            if(attrs.Length == 0) {
                return;
            }

            // The product name is passed to the loader, so loading stops while it is null or
            // empty, as it is before ALManager.Init sets it.
            if(string.IsNullOrEmpty(ProductName)) {
                ALManager.Log.E("CppImport", "CppImportBase Init error. ProductName is null!");
                return;
            }

            var importAttr = attrs[0] as CppImportAttribute;
            // With no file name in the attribute, the type name itself is used as the file name.
            var fileName = string.IsNullOrEmpty(importAttr.FileName) ? type.Name : importAttr.FileName;

            ModulePtr = ALCM.LoadUpdateLibrary(ProductName, fileName);
            if(ModulePtr == IntPtr.Zero) {
                ALManager.Log.W("CppImport", string.Format("CppImport error, ALCM.LoadUpdateLibrary Return failed. ProdName: {0}, FileName: {1}, Type: {2}", ProductName, fileName, type.Name));
                return;
            }
            var fields = type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            foreach (var f in fields) {
                var methodAttrs = f.GetCustomAttributes(typeof(CppImportMethodAttribute), false);
                if (methodAttrs.Length > 0) {
                    var methodAttr = methodAttrs[0] as CppImportMethodAttribute;
                    // The export name defaults to the field name, so the field ALBanner_Initialize
                    // binds to the export ALBanner_Initialize.
                    var funcName = string.IsNullOrEmpty(methodAttr.MothedName) ? f.Name : methodAttr.MothedName;

                    var func = ALCM.GetProcFunction(ModulePtr, funcName, f.FieldType);
                    // A missing export makes GetProcFunction return null and the field stays null.
                    // Calling it later throws, and the wrapper methods catch that.
                    if(func!=null) {
                        f.SetValue(this, func);
                    }
                }
            }
        }

        public virtual void Dispose() {
            if(ModulePtr != IntPtr.Zero) {
                ALCM.FreeLibrary(ModulePtr);
                ModulePtr = IntPtr.Zero;
            }
        }
    }

    /// <summary>
    /// Init has to succeed before Execute, DeleteArea and BannerResize call native code. Each of
    /// them acts on the area given by the static BannerID.
    /// </summary>
    [CppImport("ALPDF/ALAd.dll")]
    public class ALBanner : CppImportBase {
        public Bitmap DefaultAdImage { get { return Resources.DefBanner; } }
        public string DefaultAdUrl = "http://advert.example/?event=201511101178096";        

        public static int BannerID = 1801;
        public bool Inited { get; private set; }

        #region Cpp Import Member
        /// <summary>
        /// Each delegate field starts null and is filled by CppImportBase. Its delegate type fixes
        /// the native signature.
        /// </summary>
        [CppImportMethod]
        private InitializeFunction ALBanner_Initialize;
        private delegate int InitializeFunction();
        [CppImportMethod]
        private InitializeExFunction ALBanner_InitializeEx;
        private delegate int InitializeExFunction(String appPath, uint flag);

        [CppImportMethod]
        private ExecuteFunction ALBanner_Execute;
        private delegate int ExecuteFunction(int areaId, IntPtr hWnd);

        [CppImportMethod]
        private DeleteAreaFunction ALBanner_DeleteArea;
        private delegate bool DeleteAreaFunction(int areaId);

        [CppImportMethod]
        private FinalizeFunction ALBanner_Finalize;
        private delegate bool FinalizeFunction();

        [CppImportMethod]
        private BannerResizeFunction ALBanner_BannerResize;
        private delegate void BannerResizeFunction(int areaId, int width, int height);
        #endregion

        /// <summary>
        /// ALAD 초기화, 배너표시 메소드를 호출하기 위해서 선행 되어 한다.
        /// </summary>
        public bool Init() {
            // The module is loaded only while none is held, so a second Init, after success or
            // failure, does not load it again and overwrite the handle.
            if (ModulePtr == IntPtr.Zero) {
                InitTypeMember();
            }
            if (ModulePtr == IntPtr.Zero) {
                return false;
            }
            if (Inited) {
                return true;
            }
            // v stays 0 when the call throws, including when a missing export left the field null.
            // A value of 0 gives low 0 and high 0, which is the unknown-error branch.
            int v = 0;
            try {
                v = ALBanner_Initialize();
            } catch (Exception ex) {
                ALManager.Log.E("ALBanner_Initialize error!", String.Format("Exception: {0}", ex.Message), ex);
            }

            int low, high;
            GetLowHighByteValue(v, out low, out high);
            // Success is either low byte 1 or byte 16 in the upper word. For example, 0x00000001
            // gives low 1, and 0x00100000 gives high 16.
            if (low == 1 || high == 16) //성공
            {
                Inited = true;
                return true;
            }
            else { // 실패
                // High 2 is the only code with its own text: 0x00020000 logs "No default banner
                // info".
                var err = (high == 2) ? "No default banner info" : "Unknown error";
                ALManager.Log.W("ALBanner_Initialize faild!", String.Format("Return: {0}, Error: {1}", v.ToString("x"), err));

                // The module stays loaded after a failure. A later Init therefore skips the load
                // and retries only the initialize export.
                Finalize();
                return false;
            }
        }

        public bool Finalize() {
            try {
                var ok = ALBanner_Finalize();
                if (!ok) {
                    ALManager.Log.W("ALBanner_Finalize faild!", "ALBanner_Finalize return false.");
                }
                return ok;
            } catch (Exception ex) {
                ALManager.Log.E("ALBanner_Finalize error!", ex.Message, ex);
            }
            return false;
        }

        public bool Execute(IntPtr hWnd) {
            if (!Inited) {
                return false;
            }
            try {
                var result = ALBanner_Execute(BannerID, hWnd);
                // Only a return of exactly 1 counts as success. Any other integer is logged
                // together with the area and the window handle.
                var ok = result == 1;
                if (!ok) {
                    ALManager.Log.W("ALBanner_Execute faild!",String.Format("ALBanner_Execute return false. BannerID: {0}, hWnd: {1}", BannerID, hWnd));
                }

                return ok;
            } catch (Exception ex) {
                ALManager.Log.E("ALBanner_Execute error!", String.Format("ex.Msg: {0}, BannerID: {1}, hWnd: {2}", ex.Message, BannerID, hWnd), ex);
                return false;
            }
        }

        /// <summary>
        /// ALBanner Window 삭제
        /// </summary>
        public bool DeleteArea() {
            if (!Inited) {
                return false;
            }
            try {
                var ok =  ALBanner_DeleteArea(BannerID);
                if (!ok) {
                    ALManager.Log.E("ALBanner_DeleteArea faild!", String.Format("ALBanner_DeleteArea return false. BannerID: {0}", BannerID));
                }
                return ok;
            } catch (Exception ex) {
                ALManager.Log.E("ALBanner_DeleteArea error!", String.Format("ex.Msg: {0}, BannerID: {1}", ex.Message, BannerID), ex);
                return false;
            }
        }

        /// <summary>
        /// ALBanner Resize 
        /// </summary>
        public void BannerResize(int width, int height) {
            if (!Inited) {
                return;
            }
            try {
                ALBanner_BannerResize(BannerID, width, height);
            } catch (Exception ex) {
                ALManager.Log.E("ALBanner_BannerResize error!", String.Format("ex.Msg: {0}, BannerID: {1}, Width: {2}, Height: {3}", ex.Message, BannerID, width, height), ex);
            }
        }

        /// <summary>
        /// int에서 하위 바이트와 상위 워드의 하위 바이트 값을 추출
        /// </summary>
        /// <param name="number">값</param>
        /// <param name="low">하위 바이트 값</param>
        /// <param name="high">상위 워드의 하위 바이트 값</param>
        public void GetLowHighByteValue(int number, out int low, out int high) {
            low = GetLowByte(number);
            high = GetHighByte(number);
        }

        /// <summary>
        /// int에서 하위 바이트 값을 추출
        /// </summary>
        /// <param name="number">값</param>
        public int GetLowByte(int number) {
            return number & 0xff;
        }

        /// <summary>
        /// int에서 상위 워드의 하위 바이트 값을 추출
        /// </summary>
        /// <param name="number">값</param>
        public int GetHighByte(int number) {
            // Shifts the upper word down and keeps bits 16 to 23, so 0x00100201 gives 0x10, which
            // is 16.
            return (number >> 16) & 0xff;
        }

        public override void Dispose() {
            // Only a loaded module is finalized and freed, so disposing a banner whose load failed
            // makes no native call.
            if(ModulePtr != IntPtr.Zero) {
                Finalize();
                base.Dispose();
            }
        }
    }

    /// <summary>
    /// ALCMProxy.dll 을 Import 하는 Port
    /// </summary>
    public class ALCM {
        [DllImport("kernel32.dll")]
        static extern uint GetLastError();

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern IntPtr LoadLibrary(string path);

        [DllImport("ALCMProxy.dll")]
        static extern IntPtr LoadUpdateLibraryA(string prodName, int prodSize, string fileName, int bufSize);

        /// <summary>
        /// The product name goes out as an ANSI string and the file name as UTF-16, each followed
        /// by a 32-bit size.
        /// </summary>
        [DllImport("ALCMProxy.dll")]
        static extern IntPtr LoadUpdateLibraryW([MarshalAs(UnmanagedType.LPStr)] string prodName, [MarshalAs(UnmanagedType.U4)] int prodSize, [MarshalAs(UnmanagedType.LPWStr)] string fileName, [MarshalAs(UnmanagedType.U4)] int bufSize);

        [DllImport("ALCMProxy.dll")]
        static extern bool FreeUpdateLibrary(IntPtr module);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern IntPtr GetProcAddress(IntPtr lib, string funcName);

        public static IntPtr LoadUpdateLibrary(string prodName, string fileName) {
            try {
                // The product size is a character count and the file size a UTF-16 byte count.
                // ALPDF gives 5, and ALPDF/ALAd.dll, 14 characters long, gives 28.
                return LoadUpdateLibraryW(prodName, prodName.Length, fileName, Encoding.Unicode.GetByteCount(fileName));
            } catch (Exception ex) {
                ALManager.Log.E("ALCM.LoadUpdateLibraryW Error!", String.Format("prodName: {0}, fileName: {1}", prodName, fileName), ex);
            }

            // Any exception, such as a missing proxy library, is logged and reported as a zero
            // handle, the same as a failed load.
            return IntPtr.Zero;
        }

        public static bool FreeLibrary(IntPtr module) {
            try {
                return FreeUpdateLibrary(module);
            } catch (Exception ex) {
                ALManager.Log.E("ALCM.FreeUpdateLibrary Error!", "Module IntPtr: " + module, ex);
            }

            return false;
        }

        /// <summary>
        /// Nothing is caught here, so the zero address of a missing export makes
        /// GetDelegateForFunctionPointer throw to the caller.
        /// </summary>
        public static T GetProcFunction<T>(IntPtr lib, string funcName) where T : class {
            var fi = GetProcAddress(lib, funcName);

            return Marshal.GetDelegateForFunctionPointer(fi, typeof(T)) as T;
        }
        /// <summary>
        /// A missing export gives a zero address, GetDelegateForFunctionPointer throws on it, and
        /// the catch turns that into a logged null.
        /// </summary>
        public static Delegate GetProcFunction(IntPtr lib, string funcName, Type funcType) {
            try {
                var fi = GetProcAddress(lib, funcName);
                return Marshal.GetDelegateForFunctionPointer(fi, funcType);
            } catch (Exception ex) {
                ALManager.Log.E("ALCM.GetProcFunction Error!", String.Format("lib: {0}, funcName: {1}, funcType: {2}", lib, funcName, funcType.Name), ex);
            }
            return null;
        }
    }

    /// <summary>
    /// 대부분의 AL 모듈들이 ProductName(제품명)과 Version(버전)을 필요로 한다.
    /// 따라서 이 클래스에서는 Productname과 Version을 관리하고,
    /// 각종 AL모듈의 초기화와 종료를 관리한다.
    /// </summary>
    public static class ALManager {
        /// <summary>
        /// Set once and never cleared, so Init's body runs at most once, even after Exit.
        /// </summary>
        private static bool IsInited = false;
        private static string _productName;
        private static string _version;

        static ALManager() {
            // Log holds a DummyLog from the start, so the modules' Log calls have a target before
            // a host assigns one.
            Log = new DummyLog();
        }

        /// <summary>
        /// Throws on a null or empty product name even on a repeat call, then returns at once if
        /// already initialized. version must not be null, because IndexOf is called on it.
        /// </summary>
        public static void Init(string productName, string version, bool isDisableAdBanner, bool isDisableAuthSerial) {
            if (String.IsNullOrEmpty(productName)) {
                throw new ArgumentException("productName");
            }

            if (IsInited) {
                return;
            }

            int idx = version.IndexOf('.');
            if (idx != -1) {
                int idx2 = version.IndexOf('.', idx + 1);
                if (idx2 != -1) {
                    version = version.Substring(0, idx2);
                }
            }

            // Stored before any module is created, because every module Init below reads
            // ProductName, and AuthSerial also reads Version.
            _productName = productName;
            _version = version;
            IsInited = true;

            STS = new ALSTS();
            Banner = new ALBanner();
            Update = new ALUpdate();
            AuthSerial = new AuthSerial();

            // STS and Update are always initialized, while the banner and the serial check depend
            // on the two flags. Each Init result is discarded here.
            STS.Init();
            Update.Init();

            if (!isDisableAdBanner)
                Banner.Init();

            if (!isDisableAuthSerial)
                AuthSerial.Init();
        }

        public static string ProductName {
            get {
                CheckInit();
                return _productName;
            }
        }

        public static string Version {
            get {
                CheckInit();
                return _version;
            }
        }

        public static ILog Log { get; set; }

        private static bool CheckInit() {
            if (!IsInited) {
                return false;
            }
            if (string.IsNullOrEmpty(_productName)) {
                Log.E("ALManager.CheckInit error!", "ProductName method must be executed.");
                return false;
            }
            return true;
        }

        public static void Exit() {
            try {
                // All four disposals share one try. An exception from one, such as a null module
                // before Init, skips the rest and goes to the console, not to Log.
                STS.Dispose();
                Update.Dispose();
                Banner.Dispose();
                AuthSerial.Dispose();
            } catch (Exception ex) {
                Console.WriteLine("ALManager.Exit error: " + ex.ToString());
            }
        }

        public static ALBanner Banner { get; private set; }
        public static ALSTS STS { get; private set; }
        public static ALUpdate Update { get; private set; }
        public static AuthSerial AuthSerial { get; private set; }
    }
}
