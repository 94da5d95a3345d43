/*
 * Two marker attributes that CppImportBase reads. One names a class's library, and the other marks
 * a delegate field to bind to an export.
 */
using System;

namespace ALTools.ALModules {
    [AttributeUsage(AttributeTargets.Class)]
    public class CppImportAttribute : Attribute {
        public string FileName { get; set; }

        public CppImportAttribute(string fileName) {
            FileName = fileName;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class CppImportMethodAttribute : Attribute {
        /// <summary>
        /// When null or empty, the field name is used as the export name.
        /// </summary>
        public string MothedName { get; set; }

        public CppImportMethodAttribute() {}

        public CppImportMethodAttribute(string mothedName) {
            MothedName = mothedName;
        }
    }
}
