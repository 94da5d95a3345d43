using System;
using System.Runtime.InteropServices;

namespace ALTools.ALModules {
    /// <summary>
    /// The numeric values must match the native AuthSerial_Registration return codes, because the
    /// int is cast directly.
    /// </summary>
    public enum AuthResult {
        Success = 0,
        DateExpired = 1,
        Failed = 2,
        UnknownError = 3
    }

    [CppImport("ALPDF/AuthSerial.dll")]
    public class AuthSerial : CppImportBase {
        /// <summary>
        /// 제품에 대한 인증 상태를 나타낸다. 
        /// </summary>
        /// <param name="appName">어플리케이션의 명칭 입니다. SetupVer.dll의 Initialize 함수의 1번째 인자와 동일해야 한다.</param>
        /// <param name="appVer">어플리케이션의 버전입니다. SetupVer.dll의 Initialize 함수의 6번째 인자와 동일해야 한다.</param>
        /// <returns>
        /// 성공 : 0, 
        /// 버전의 유효기간 초과 : 1, 
        /// 버전의 유효기간 내에 있으나 레지스트리에 설치된 버전과 일치하지 않는경우 : 2
        /// </returns>
        [CppImportMethod]
        private RegistrationFunction AuthSerial_Registration;
        /// <summary>
        /// Both strings are sent as UTF-16. appVer receives the shortened ALManager.Version, for
        /// example "6.22".
        /// </summary>
        private delegate int RegistrationFunction([MarshalAs(UnmanagedType.LPWStr)] string appName, [MarshalAs(UnmanagedType.LPWStr)] string appVer);

        public AuthResult Registration() {
            if(ModulePtr == IntPtr.Zero) {
                return AuthResult.UnknownError;
            }
            try {
                var result = AuthSerial_Registration(ALManager.ProductName, ALManager.Version);
                // Values outside 0-3 still cast without error and are returned unchanged, and they
                // are not logged.
                var aResult = (AuthResult)result;
                // DateExpired is returned without logging. Only Failed and UnknownError are
                // logged.
                if (aResult == AuthResult.Failed || aResult == AuthResult.UnknownError) {
                    // 인증 실패
                    ALManager.Log.W("AuthSerial.Registration faild!", String.Format("ALManager.ProductName {0}: , Result: {1}", ALManager.ProductName, aResult));

                }
    
                return aResult;
            } catch (Exception ex) {
                ALManager.Log.E("AuthSerial.Registration error: ", ex.Message, ex);
                return AuthResult.UnknownError;
            }    
        }

        /// <summary>
        /// The result of the registration check made during Init is discarded. Call Registration
        /// again to read it.
        /// </summary>
        public void Init() {
            InitTypeMember();
            if(ModulePtr != IntPtr.Zero) {
                Registration();
            }
        }
    }
}
