/*
 * Wraps a native FormatJsCalculate pointer, held by the InteropFormatJavaScript base, so it can be
 * used through IJsCalculate. CalculateType is read straight from native memory. Every equality
 * overload and GetHashCode work on the wrapped address, so two wrapper objects over the same
 * native struct count as equal.
 */
using nsFormatJavaScript.Interop;
using System;

namespace nsFormatJavaScript.Interop.Implement
{
    unsafe internal class InteropJsCalculate : InteropFormatJavaScript, IJsCalculate
    {
        public InteropJsCalculate(FormatJsCalculate* ptr) : base((FormatJs*)ptr)
        {
        }

        public JsCalculateType CalculateType
        {
            get
            {
                return mJsCalculate->CalculateType;
            }
        }

        public override bool Equals(object other)
        {
            if (other is InteropJsCalculate otherJsCalculate)
            {
                return mJsCalculate == otherJsCalculate.GetPointer();
            }

            return false;
        }


        public virtual bool Equals(IJsCalculate other)
        {
            if (other is InteropJsCalculate otherJsCalculate)
            {
                return mJsCalculate == otherJsCalculate.GetPointer();
            }

            return false;
        }


        public bool Equals(InteropJsCalculate other)
        {
            // The == here compares references, so a null argument returns false before GetPointer
            // could be called on it.
            if (other == null)
            {
                return false;
            }

            return mJsCalculate == other.GetPointer();
        }


        public override int GetHashCode()
        {
            // Hashes the address to match the address-based Equals, so equal wrappers get equal
            // hash codes.
            return new IntPtr(mJsCalculate).GetHashCode();
        }



        public FormatJsCalculate* op_Explicit()
        {
            return (FormatJsCalculate*)GetPointer();
        }

        FormatJsCalculate* mJsCalculate
        {
            get
            {
                return (FormatJsCalculate*)GetPointer();
            }
        }
    }
}
