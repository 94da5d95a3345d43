/*
 * Calls the AuthSerial.dll registration export directly, not through ALCM, for two fixed name and
 * version pairs, and prints each integer cast to AuthResult.
 */
using System;
using System.Runtime.InteropServices;

namespace ALTools.ALModules {
    public class TestClass {
        [DllImport("AuthSerial.dll", CallingConvention = CallingConvention.Cdecl)]
        extern static int AuthSerial_Registration(string appName, string appVer);

        void Test() {
            var result = AuthSerial_Registration("ALPDF", "1.0.0.0");
            Console.WriteLine("ALPDF: " + (AuthResult)result);

            result = AuthSerial_Registration("ALSee", "6.22.0.0");
            Console.WriteLine("ALSee: " + (AuthResult)result);
        }
    }
}
