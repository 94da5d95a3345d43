/*
 * Wraps a native FormatJsCustomizedCalculate through the InteropJsCalculate chain and adds
 * CustomScript to the inherited CalculateType. The string is not cached in the wrapper. Each get
 * reads the native field through FormatJsNative and each set writes it back, so a change shows at
 * once in native memory and in any other wrapper over the same pointer. Equality and hashing use
 * the wrapped address, as in the base class.
 */
using nsFormatJavaScript.Interop;
using System;

namespace nsFormatJavaScript.Interop.Implement
{
    unsafe internal class InteropJsCustomCalculate : InteropJsCalculate, IJsCustomCalculate
    {
        public InteropJsCustomCalculate(FormatJsCustomizedCalculate* ptr) : base((FormatJsCalculate*)ptr)
        {
        }

        public string CustomScript
        {
            get
            {
                return FormatJsNative.GetString(mJsCustomCalculate->CustomScript);
            }
            set
            {
                // The field is passed by ref so SetString can replace the string slot inside the
                // native struct rather than a copy of it.
                FormatJsNative.SetString(ref mJsCustomCalculate->CustomScript, value);
            }
        }

        public override bool Equals(object other)
        {
            if (other is InteropJsCustomCalculate otherJsCustomCalculate)
            {
                return mJsCustomCalculate == otherJsCustomCalculate.GetPointer();
            }

            return false;
        }


        public virtual bool Equals(IJsCustomCalculate other)
        {
            if (other is InteropJsCustomCalculate otherJsCustomCalculate)
            {
                return mJsCustomCalculate == otherJsCustomCalculate.GetPointer();
            }

            return false;
        }


        public bool Equals(InteropJsCustomCalculate other)
        {
            if (other == null)
            {
                return false;
            }

            return mJsCustomCalculate == other.GetPointer();
        }


        public override int GetHashCode()
        {
            return new IntPtr(mJsCustomCalculate).GetHashCode();
        }



        public FormatJsCustomizedCalculate* op_Explicit()
        {
            return (FormatJsCustomizedCalculate*)GetPointer();
        }

        FormatJsCustomizedCalculate* mJsCustomCalculate
        {
            get
            {
                return (FormatJsCustomizedCalculate*)GetPointer();
            }
        }
    }
}
