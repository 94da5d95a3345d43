/*
 * Wraps three cdecl exports of the update library, passing each the product name from ALManager,
 * and logs their failures instead of throwing. Init maps the returned integer onto ALUpdateStatus,
 * and Dispose simply runs Exit.
 */
using System;
using System.Runtime.InteropServices;

namespace ALTools.ALModules {
    /// <summary> ALUpdate_Init 실행 후 ALUpdate 상태 </summary>
    public enum ALUpdateStatus {
        /// <summary> 업데이트 중지 </summary>
        Failed = 0,
        /// <summary> 업데이트 성공 </summary>
        Success = 1,
        /// <summary> 프로그램 운영 중 업데이트 </summary>
        Updating = 2,
    };

    public class ALUpdate {
        /// <summary>
        /// Becomes true only in Init, and no method here resets it, not even Exit.
        /// </summary>
        public bool IsInited = false;

        [DllImport("ALUpdate.dll", EntryPoint = "ALUpdate_Init", CallingConvention = CallingConvention.Cdecl)]
        extern static int ALUpdate_Init(string productName);

        [DllImport("ALUpdate.dll", EntryPoint = "ALUpdate_UpdateProduct", CallingConvention = CallingConvention.Cdecl)]
        extern static bool ALUpdate_UpdateProduct(string productName);

        [DllImport("ALUpdate.dll", EntryPoint = "ALUpdate_Exit", CallingConvention = CallingConvention.Cdecl)]
        extern static void ALUpdate_Exit(string productName);

        public ALUpdateStatus Init() {
            // Failed is the default. It is returned when the export throws, for example because
            // the library cannot be found, and for any integer other than 1 or 2, such as 3 or -1.
            var result = ALUpdateStatus.Failed;
            try {
                var v = ALUpdate_Init(ALManager.ProductName);
                // Updating leaves IsInited false. Only Success sets IsInited, and any other value
                // is Failed.
                if (v == (int)ALUpdateStatus.Success) {
                    result = ALUpdateStatus.Success;
                    IsInited = true;
                } else if (v == (int)ALUpdateStatus.Updating) {
                    result = ALUpdateStatus.Updating;
                } else {
                    ALManager.Log.W("ALUpdate_Init faild!", "ALUpdate_Init return false. ProductName: " + ALManager.ProductName);
                }
            } catch (Exception ex) {
                ALManager.Log.E("ALUpdate_Init error!", ex.Message, ex);
            }

            return result;
        }

        public bool UpdateProduct() {
            try {
                // There is no IsInited check, so this runs even after Init returned Updating or
                // Failed.
                var ok =  ALUpdate_UpdateProduct(ALManager.ProductName);
                if(!ok) {
                    ALManager.Log.W("ALUpdate_UpdateProduct faild!", "ALUpdate_UpdateProduct return false. ProductName: " + ALManager.ProductName);
                }
                return ok;
            } catch (Exception ex) {
                ALManager.Log.E("ALUpdate_UpdateProduct error!", ex.Message,  ex);
            }
            return false;
        }

        public void Exit() {
            try {
                // Also reached through Dispose, always with the current product name.
                ALUpdate_Exit(ALManager.ProductName);
            } catch (Exception ex) {
                ALManager.Log.E("ALUpdate_Exit error!", ex.Message,  ex);
            }
        }

        public void Dispose() {
            Exit();
        }
    }
}
