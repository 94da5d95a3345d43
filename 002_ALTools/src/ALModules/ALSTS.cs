/*
 * Wraps three cdecl exports of a native library in a managed object that logs failures instead of
 * throwing. Init has to succeed before ExecuteAction reaches native code, because Inited is set
 * only when the initialize export returns true. Dispose just forwards to Finalize, which calls the
 * finalize export whatever Inited holds.
 */
using System;
using System.Runtime.InteropServices;

namespace ALTools.ALModules {
    public class ALSTS : IDisposable {
        [DllImport("ALSTS.dll", EntryPoint = "ALSTS_Initialize", CallingConvention = CallingConvention.Cdecl)]
        extern static bool ALSTS_Initialize(string productName);

        [DllImport("ALSTS.dll", EntryPoint = "ALSTS_ExecuteAction", CallingConvention = CallingConvention.Cdecl)]
        extern static bool ALSTS_ExecuteAction(string actionId);

        [DllImport("ALSTS.dll", EntryPoint = "ALSTS_Finalize", CallingConvention = CallingConvention.Cdecl)]
        extern static void ALSTS_Finalize();

        /// <summary>
        /// Set only by a successful Init, and nothing in this class clears it.
        /// </summary>
        public bool Inited { get; private set; }

        public bool Init() {
            var result = false;
            try {
                result = ALSTS_Initialize(ALManager.ProductName);
                if (result) {
                    Inited = true;
                } else {
                    ALManager.Log.W("ALSTS_Initialize faild!", "ALSTS_Initialize return false, ProductName: " + ALManager.ProductName);
                }
            } catch (Exception ex) {
                ALManager.Log.E("ALSTS_Initialize error!", ex.Message, ex);
            }

            return result;
        }

        public bool ExecuteAction(string actionId) {
            // Without a successful Init no native call is made. That case and a caught exception
            // both fall through to false.
            if (Inited) {
                try {
                    var ok = ALSTS_ExecuteAction(actionId);
                    if (!ok) {
                        ALManager.Log.W("ALSTS_ExecuteAction faild!", "id=" + actionId + "|result=" + ok);
                    }    
                    return ok;
                } catch (Exception ex) {
                    ALManager.Log.E("ALSTS_ExecuteAction error!", String.Format("ActionId: {0}, Exception: {1}", actionId, ex.Message), ex);
                }                
            }

            return false;
        }

        public void Finalize() {
            try {
                ALSTS_Finalize();
            } catch (Exception ex) {
                ALManager.Log.E("ALSTS_Finalize error!", ex.Message,  ex);
            }
        }

        public void Dispose() {
            Finalize();
        }
    }
}
