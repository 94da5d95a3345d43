/*
 * Wraps a native FormatJsEvaluate and adds a list of field names and an EvaluateType to the
 * inherited calculate wrapper. Fields goes through FormatJsNative helpers that convert between the
 * native Fields member and an ICollection<string>. EvaluateType is a plain enum that is read and
 * written in place. Equality and hashing follow the wrapped address.
 */
using nsFormatJavaScript.Interop;
using System;
using System.Collections.Generic;

namespace nsFormatJavaScript.Interop.Implement
{
    unsafe internal class InteropJsEvaluate : InteropJsCalculate, IJsEvaluate
    {
        public InteropJsEvaluate(FormatJsEvaluate* ptr) : base((FormatJsCalculate*)ptr)
        {
        }

        public ICollection<string> Fields
        {
            get
            {
                // Passes the address of the embedded Fields member, not a copy, so GetFields reads
                // the list stored inside the native struct.
                return FormatJsNative.GetFields(&mJsEvaluate->Fields);
            }
            set
            {
                FormatJsNative.SetFields(ref mJsEvaluate->Fields, value);
            }
        }

        public JsEvaluateType EvaluateType
        {
            get
            {
                return mJsEvaluate->EvaluateType;
            }
            set
            {
                // Writes directly into native memory with no range check, so any JsEvaluateType
                // value is stored as given, including an undefined cast integer.
                mJsEvaluate->EvaluateType = value;
            }
        }

        public override bool Equals(object other)
        {
            if (other is InteropJsEvaluate otherJsEvaluate)
            {
                return mJsEvaluate == otherJsEvaluate.GetPointer();
            }

            return false;
        }


        public virtual bool Equals(IJsEvaluate other)
        {
            if (other is InteropJsEvaluate otherJsEvaluate)
            {
                return mJsEvaluate == otherJsEvaluate.GetPointer();
            }

            return false;
        }


        public bool Equals(InteropJsEvaluate other)
        {
            if (other == null)
            {
                return false;
            }

            return mJsEvaluate == other.GetPointer();
        }


        public override int GetHashCode()
        {
            return new IntPtr(mJsEvaluate).GetHashCode();
        }



        public FormatJsEvaluate* op_Explicit()
        {
            return (FormatJsEvaluate*)GetPointer();
        }

        FormatJsEvaluate* mJsEvaluate
        {
            get
            {
                return (FormatJsEvaluate*)GetPointer();
            }
        }
    }
}
