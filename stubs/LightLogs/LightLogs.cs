// Stand-in for the outside logging framework PEStudio.Frameworks.Compacts.LightLogs: only the
// members that ALTools calls. DummyLog writes each entry as one line to the console.
using System;

namespace PEStudio.Frameworks.Compacts.LightLogs {
    public interface ILog {
        void W(string tag, string message);
        void E(string tag, string message);
        void E(string tag, string message, Exception exception);
    }

    public class DummyLog : ILog {
        public void W(string tag, string message) {
            Console.WriteLine("[W] {0}: {1}", tag, message);
        }

        public void E(string tag, string message) {
            Console.WriteLine("[E] {0}: {1}", tag, message);
        }

        public void E(string tag, string message, Exception exception) {
            Console.WriteLine("[E] {0}: {1} ({2}: {3})", tag, message, exception.GetType().Name, exception.Message);
        }
    }
}
