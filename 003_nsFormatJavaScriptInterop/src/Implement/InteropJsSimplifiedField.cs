/*
 * Wraps a native FormatJsSimplifiedField and exposes its expression text and its field-name list
 * on top of the inherited CalculateType. Both properties pass straight through: Expression uses
 * FormatJsNative's string helpers and Fields uses its list helpers. Each getter reads the native
 * struct, each setter writes to it, and the wrapper keeps no copy of either value. Equality and
 * hashing compare the wrapped address, as in the other calculate wrappers.
 */
using nsFormatJavaScript.Interop;
using System;
using System.Collections.Generic;

namespace nsFormatJavaScript.Interop.Implement
{
    unsafe internal class InteropJsSimplifiedField : InteropJsCalculate, IJsSimplifiedField
    {
        public InteropJsSimplifiedField(FormatJsSimplifiedField* ptr) : base((FormatJsCalculate*)ptr)
        {
        }

        public string Expression
        {
            get
            {
                return FormatJsNative.GetString(mJsSimplifiedField->Expression);
            }
            set
            {
                // By-ref access lets SetString overwrite the Expression slot in the native struct
                // itself.
                FormatJsNative.SetString(ref mJsSimplifiedField->Expression, value);
            }
        }

        public ICollection<string> Fields
        {
            get
            {
                // The address of the embedded Fields member is passed so that GetFields reads the
                // list stored inside this struct.
                return FormatJsNative.GetFields(&mJsSimplifiedField->Fields);
            }
            set
            {
                FormatJsNative.SetFields(ref mJsSimplifiedField->Fields, value);
            }
        }

        public override bool Equals(object other)
        {
            if (other is InteropJsSimplifiedField otherJsSimplifiedField)
            {
                return mJsSimplifiedField == otherJsSimplifiedField.GetPointer();
            }

            return false;
        }


        public virtual bool Equals(IJsSimplifiedField other)
        {
            if (other is InteropJsSimplifiedField otherJsSimplifiedField)
            {
                return mJsSimplifiedField == otherJsSimplifiedField.GetPointer();
            }

            return false;
        }


        public bool Equals(InteropJsSimplifiedField other)
        {
            if (other == null)
            {
                return false;
            }

            return mJsSimplifiedField == other.GetPointer();
        }


        public override int GetHashCode()
        {
            return new IntPtr(mJsSimplifiedField).GetHashCode();
        }



        public FormatJsSimplifiedField* op_Explicit()
        {
            return (FormatJsSimplifiedField*)GetPointer();
        }

        FormatJsSimplifiedField* mJsSimplifiedField
        {
            get
            {
                return (FormatJsSimplifiedField*)GetPointer();
            }
        }
    }
}
