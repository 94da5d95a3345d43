/*
 * Hands out managed wrappers around raw FormatJs pointers. Each Factory method takes a pointer
 * from a Module1 call and wraps it in the matching Interop class, or returns null when that
 * pointer is null. Every wrapper stores its address once in NativeHandleBase, and all typed access
 * casts that one address to another struct pointer without checking it. OwnedNativeHandleBase adds
 * an ownership flag and splits Dispose(bool) into a managed branch and an unmanaged branch. The
 * wrapper classes compare and hash purely by address, and each class accepts only itself and its
 * subclasses as equal.
 */
using System;
using nsFormatJavaScript.Interop.detail;
using nsFormatJavaScript.Interop.Implement;

namespace nsFormatJavaScript.Interop
{
    /// <summary>
    /// Every method here follows the same two steps: fetch a pointer, then wrap it or return null.
    /// Callers must check the result for null, because a missing pointer raises no exception.
    /// </summary>
    public static class Factory
    {
        /// <summary>
        /// The result is typed as the interface. InteropJsNumberFormat derives from
        /// InteropJsMathFormat, which derives from InteropJsFormat, so the object also implements
        /// IJsMathFormat and IJsFormat.
        /// </summary>
        public static unsafe IJsNumberFormat CreateNumberFormat()
        {
            var ptr = Module1.hj();
            // A null pointer gives a null reference rather than a wrapper around null. A non-null
            // wrapper from this factory therefore starts with a non-null address.
            return ptr != null ? new InteropJsNumberFormat(ptr) : null;
        }

        /// <summary>
        /// The percent format shares InteropJsMathFormat with the number format. Even so, the two
        /// never compare equal through their own Equals, because each one tests for its own class.
        /// </summary>
        public static unsafe IJsPercentFormat CreatePercentFormat()
        {
            var ptr = Module1.hd();
            return ptr != null ? new InteropJsPercentFormat(ptr) : null;
        }

        /// <summary>
        /// The date, time, special and custom formats derive directly from InteropJsFormat and skip
        /// the math-format level.
        /// </summary>
        public static unsafe IJsDateFormat CreateDateFormat()
        {
            var ptr = Module1.gx();
            return ptr != null ? new InteropJsDateFormat(ptr) : null;
        }

        public static unsafe IJsTimeFormat CreateTimeFormat()
        {
            var ptr = Module1.gy();
            return ptr != null ? new InteropJsTimeFormat(ptr) : null;
        }

        public static unsafe IJsSpecialFormat CreateSpecialFormat()
        {
            var ptr = Module1.hm();
            return ptr != null ? new InteropJsSpecialFormat(ptr) : null;
        }

        public static unsafe IJsCustomFormat CreateCustomFormat()
        {
            var ptr = Module1.hi();
            return ptr != null ? new InteropJsCustomFormat(ptr) : null;
        }

        /// <summary>
        /// The validate wrappers descend from InteropFormatJavaScript through InteropJsValidate.
        /// They share no base class with the format wrappers below InteropFormatJavaScript.
        /// </summary>
        public static unsafe IJsRangeValidate CreateRangeValidate()
        {
            var ptr = Module1.hb();
            return ptr != null ? new InteropJsRangeValidate(ptr) : null;
        }

        public static unsafe IJsCustomValidate CreateCustomValidate()
        {
            var ptr = Module1.he();
            return ptr != null ? new InteropJsCustomValidate(ptr) : null;
        }

        public static unsafe IJsEvaluate CreateEvaluate()
        {
            var ptr = Module1.hk();
            return ptr != null ? new InteropJsEvaluate(ptr) : null;
        }

        public static unsafe IJsSimplifiedField CreateSimplifiedField()
        {
            var ptr = Module1.gz();
            return ptr != null ? new InteropJsSimplifiedField(ptr) : null;
        }

        public static unsafe IJsCustomCalculate CreateCustomCalculate()
        {
            var ptr = Module1.hf();
            return ptr != null ? new InteropJsCustomCalculate(ptr) : null;
        }
    }
}

namespace nsFormatJavaScript.Interop.detail
{
    internal abstract unsafe partial class NativeHandleBase : IDisposable
    {
        /// <summary>
        /// This single stored address is shared by every typed view. All Get*, As* and GetReference
        /// accessors read this field, so changing it changes what all of them return.
        /// </summary>
        private FormatJs* mPointer;

        /// <summary>
        /// Stores the pointer exactly as given, null included. Ownership is recorded one level
        /// down, in OwnedNativeHandleBase.
        /// </summary>
        public NativeHandleBase(FormatJs* ptr)
        {
            mPointer = ptr;
        }

        /// <summary>
        /// Only clears the stored address and releases nothing through it. Afterwards every
        /// accessor on this object returns null.
        /// </summary>
        private void DisposeDependency()
        {
            mPointer = null;
        }

        /// <summary>
        /// Has the same effect as DisposeDependency: the field becomes null and nothing else
        /// changes.
        /// </summary>
        private void DisposeOnlyMyself()
        {
            mPointer = null;
        }

        /// <summary>
        /// Each Get*Pointer method casts the same address to a different native struct type, with
        /// no check. The caller must know which struct really sits there. For example,
        /// GetNumberFormatPointer on a date-format wrapper returns a pointer of the wrong type
        /// without any error.
        /// </summary>
        protected FormatJsFormat* GetFormatPointer()
        {
            return (FormatJsFormat*) mPointer;
        }

        protected FormatJsMathFormat* GetMathFormatPointer()
        {
            return (FormatJsMathFormat*) mPointer;
        }

        protected FormatJsNumberFormat* GetNumberFormatPointer()
        {
            return (FormatJsNumberFormat*) mPointer;
        }

        protected FormatJsPercentFormat* GetPercentFormatPointer()
        {
            return (FormatJsPercentFormat*) mPointer;
        }

        protected FormatJsDateFormat* GetDateFormatPointer()
        {
            return (FormatJsDateFormat*) mPointer;
        }

        protected FormatJsTimeFormat* GetTimeFormatPointer()
        {
            return (FormatJsTimeFormat*) mPointer;
        }

        protected FormatJsSpecialFormat* GetSpecialFormatPointer()
        {
            return (FormatJsSpecialFormat*) mPointer;
        }

        protected FormatJsCustomFormat* GetCustomFormatPointer()
        {
            return (FormatJsCustomFormat*) mPointer;
        }

        protected FormatJsValidate* GetValidatePointer()
        {
            return (FormatJsValidate*) mPointer;
        }

        protected FormatJsValidateRange* GetValidateRangePointer()
        {
            return (FormatJsValidateRange*) mPointer;
        }

        protected FormatJsCustomizedValidate* GetCustomizedValidatePointer()
        {
            return (FormatJsCustomizedValidate*) mPointer;
        }

        protected FormatJsCalculate* GetCalculatePointer()
        {
            return (FormatJsCalculate*) mPointer;
        }

        protected FormatJsEvaluate* GetEvaluatePointer()
        {
            return (FormatJsEvaluate*) mPointer;
        }

        protected FormatJsSimplifiedField* GetSimplifiedFieldPointer()
        {
            return (FormatJsSimplifiedField*) mPointer;
        }

        protected FormatJsCustomizedCalculate* GetCustomizedCalculatePointer()
        {
            return (FormatJsCustomizedCalculate*) mPointer;
        }

        /// <summary>
        /// Returns the address uncast. The equality and hash methods compare this value.
        /// </summary>
        protected FormatJs* GetPointer()
        {
            return mPointer;
        }

        /// <summary>
        /// The As* methods match the Get* methods one for one. Each returns the same address cast
        /// to the same struct type, so the two families give identical results.
        /// </summary>
        protected FormatJsFormat* AsFormatPointer()
        {
            return (FormatJsFormat*) mPointer;
        }

        protected FormatJsMathFormat* AsMathFormatPointer()
        {
            return (FormatJsMathFormat*) mPointer;
        }

        protected FormatJsNumberFormat* AsNumberFormatPointer()
        {
            return (FormatJsNumberFormat*) mPointer;
        }

        protected FormatJsPercentFormat* AsPercentFormatPointer()
        {
            return (FormatJsPercentFormat*) mPointer;
        }

        protected FormatJsDateFormat* AsDateFormatPointer()
        {
            return (FormatJsDateFormat*) mPointer;
        }

        protected FormatJsTimeFormat* AsTimeFormatPointer()
        {
            return (FormatJsTimeFormat*) mPointer;
        }

        protected FormatJsSpecialFormat* AsSpecialFormatPointer()
        {
            return (FormatJsSpecialFormat*) mPointer;
        }

        protected FormatJsCustomFormat* AsCustomFormatPointer()
        {
            return (FormatJsCustomFormat*) mPointer;
        }

        protected FormatJsValidate* AsValidatePointer()
        {
            return (FormatJsValidate*) mPointer;
        }

        protected FormatJsValidateRange* AsValidateRangePointer()
        {
            return (FormatJsValidateRange*) mPointer;
        }

        protected FormatJsCustomizedValidate* AsCustomizedValidatePointer()
        {
            return (FormatJsCustomizedValidate*) mPointer;
        }

        protected FormatJsCalculate* AsCalculatePointer()
        {
            return (FormatJsCalculate*) mPointer;
        }

        protected FormatJsEvaluate* AsEvaluatePointer()
        {
            return (FormatJsEvaluate*) mPointer;
        }

        protected FormatJsSimplifiedField* AsSimplifiedFieldPointer()
        {
            return (FormatJsSimplifiedField*) mPointer;
        }

        protected FormatJsCustomizedCalculate* AsCustomizedCalculatePointer()
        {
            return (FormatJsCustomizedCalculate*) mPointer;
        }

        /// <summary>
        /// Returns the same value as GetPointer.
        /// </summary>
        protected FormatJs* GetReference()
        {
            return mPointer;
        }

        /// <summary>
        /// Runs the disposing branch of Dispose(bool), then tells the garbage collector not to run
        /// a finalizer for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Comes after Dispose(true). If that call throws, this line is not reached, so the
            // object stays registered for finalization.
            GC.SuppressFinalize(this);
        }
    }

    internal abstract unsafe partial class OwnedNativeHandleBase : NativeHandleBase
    {
        /// <summary>
        /// Records whether this wrapper was created as the owner of its pointer. The one-argument
        /// InteropFormatJavaScript constructor sets it to true.
        /// </summary>
        private bool mNeedRelease;

        /// <summary>
        /// Passes the pointer up unchanged and keeps the ownership flag next to it.
        /// </summary>
        public OwnedNativeHandleBase(FormatJs* ptr, bool needRelease) : base(ptr)
        {
            mNeedRelease = needRelease;
        }

        /// <summary>
        /// With disposing true, managed cleanup runs first and the base disposal runs in finally,
        /// so the base still runs if DisposeManagedResources throws. With false, the same holds for
        /// DisposeUnmanagedResources. The flag reaches the base unchanged in both branches.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // True on the path from Dispose(). Only one of the two cleanup hooks runs in a single
            // call.
            if (disposing)
                try
                {
                    DisposeManagedResources();
                }
                finally
                {
                    // Sits in finally, so the base class always sees the dispose even if the
                    // managed step fails. Any exception from that step still propagates after this
                    // call.
                    base.Dispose(true);
                }
            else
                try
                {
                    // Only the unmanaged hook runs on this branch; DisposeManagedResources is not
                    // called here.
                    DisposeUnmanagedResources();
                }
                finally
                {
                    // Runs even when DisposeUnmanagedResources throws, so the base receives false
                    // on this path either way.
                    base.Dispose(false);
                }
        }
    }
}

namespace nsFormatJavaScript.Interop.Implement
{
    internal unsafe partial class InteropFormatJavaScript : OwnedNativeHandleBase, IFormatJavaScript
    {
        /// <summary>
        /// The owned flag becomes the needRelease value stored by OwnedNativeHandleBase.
        /// </summary>
        public InteropFormatJavaScript(FormatJs* formatJs, bool owned) : base(formatJs, owned)
        {
        }

        /// <summary>
        /// Creates an owning wrapper, the same as passing true to the two-argument constructor.
        /// </summary>
        public InteropFormatJavaScript(FormatJs* formatJs) : base(formatJs, true)
        {
        }

        /// <summary>
        /// Reads the stored pointer again on every access instead of caching it, so it always
        /// reflects the current field.
        /// </summary>
        private FormatJs* mFormatJs => GetPointer();

        /// <summary>
        /// Identity is the native address, not the managed object: two separate wrappers around one
        /// pointer are equal. Null, or any object that is not an InteropFormatJavaScript, gives
        /// false.
        /// </summary>
        public override bool Equals(object other)
        {
            var that = other as InteropFormatJavaScript;
            return that != null && that.GetPointer() == GetPointer();
        }

        /// <summary>
        /// Takes the interface type but still requires the concrete InteropFormatJavaScript class.
        /// Any other implementation of IFormatJavaScript never compares equal.
        /// </summary>
        public virtual bool Equals(IFormatJavaScript other)
        {
            var that = other as InteropFormatJavaScript;
            return that != null && that.GetPointer() == GetPointer();
        }

        /// <summary>
        /// A typed overload that needs no cast. A null argument returns false before any pointer is
        /// read.
        /// </summary>
        public bool Equals(InteropFormatJavaScript other)
        {
            if (other == null)
                return false;
            return other.GetPointer() == GetPointer();
        }

        /// <summary>
        /// Hashes the address through IntPtr, so equal wrappers, which share an address, always get
        /// the same hash and work as dictionary keys. A null address hashes the same as
        /// IntPtr.Zero.
        /// </summary>
        public override int GetHashCode()
        {
            return new IntPtr(GetPointer()).GetHashCode();
        }
    }

    internal unsafe partial class InteropJsFormat : InteropFormatJavaScript, IJsFormat
    {
        /// <summary>
        /// Each subclass repeats this pattern with its own class in the as test. The test accepts
        /// subclasses, so an InteropJsFormat equals an InteropJsNumberFormat at the same address.
        /// The number format tests for its own class, so it does not equal the plain
        /// InteropJsFormat, and equality is one-sided across levels.
        /// </summary>
        public override bool Equals(object other)
        {
            var that = other as InteropJsFormat;
            return that != null && that.GetPointer() == GetPointer();
        }

        public virtual bool Equals(IJsFormat other)
        {
            var that = other as InteropJsFormat;
            return that != null && that.GetPointer() == GetPointer();
        }

        public bool Equals(InteropJsFormat other)
        {
            if (other == null)
                return false;
            return other.GetPointer() == GetPointer();
        }

        /// <summary>
        /// Same address-based hash as the base, so it stays consistent with this class's Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return new IntPtr(GetPointer()).GetHashCode();
        }

        /// <summary>
        /// A private typed view of the stored address, recomputed on every read.
        /// </summary>
        private unsafe FormatJsFormat* mJsFormat => (FormatJsFormat*) GetPointer();

        /// <summary>
        /// This is an ordinary instance method named op_Explicit, not a conversion operator, so it
        /// must be called by name. It returns the stored address cast to FormatJsFormat*. Each
        /// subclass declares its own op_Explicit with a different return type, which hides this one
        /// when called through the derived type.
        /// </summary>
        public unsafe FormatJsFormat* op_Explicit()
        {
            return (FormatJsFormat*) GetPointer();
        }
    }

    internal unsafe partial class InteropJsMathFormat : InteropJsFormat, IJsMathFormat
    {
        /// <summary>
        /// The same pointer-equality rule, narrowed to InteropJsMathFormat and its subclasses. A
        /// number wrapper and a percent wrapper at one address both pass this test.
        /// </summary>
        public override bool Equals(object other)
        {
            var that = other as InteropJsMathFormat;
            return that != null && that.GetPointer() == GetPointer();
        }

        public virtual bool Equals(IJsMathFormat other)
        {
            var that = other as InteropJsMathFormat;
            return that != null && that.GetPointer() == GetPointer();
        }

        public bool Equals(InteropJsMathFormat other)
        {
            if (other == null)
                return false;
            return other.GetPointer() == GetPointer();
        }

        public override int GetHashCode()
        {
            return new IntPtr(GetPointer()).GetHashCode();
        }

        /// <summary>
        /// Typed view used by math-format members. It holds the same address as every other view.
        /// </summary>
        private unsafe FormatJsMathFormat* mJsMathFormat => (FormatJsMathFormat*) GetPointer();

        /// <summary>
        /// Hides InteropJsFormat.op_Explicit. The result depends on the static type the call is
        /// made through.
        /// </summary>
        public unsafe FormatJsMathFormat* op_Explicit()
        {
            return (FormatJsMathFormat*) GetPointer();
        }
    }

    internal unsafe partial class InteropJsNumberFormat : InteropJsMathFormat, IJsNumberFormat
    {
        /// <summary>
        /// Accepts only InteropJsNumberFormat. A math or percent wrapper at the same address
        /// returns false here.
        /// </summary>
        public override bool Equals(object other)
        {
            var that = other as InteropJsNumberFormat;
            return that != null && that.GetPointer() == GetPointer();
        }

        public virtual bool Equals(IJsNumberFormat other)
        {
            var that = other as InteropJsNumberFormat;
            return that != null && that.GetPointer() == GetPointer();
        }

        public bool Equals(InteropJsNumberFormat other)
        {
            if (other == null)
                return false;
            return other.GetPointer() == GetPointer();
        }

        public override int GetHashCode()
        {
            return new IntPtr(GetPointer()).GetHashCode();
        }

        /// <summary>
        /// Typed view used by number-format members, recomputed from the shared field on each read.
        /// </summary>
        private unsafe FormatJsNumberFormat* mJsNumberFormat => (FormatJsNumberFormat*) GetPointer();

        public unsafe FormatJsNumberFormat* op_Explicit()
        {
            return (FormatJsNumberFormat*) GetPointer();
        }
    }

    internal unsafe partial class InteropJsPercentFormat : InteropJsMathFormat, IJsPercentFormat
    {
        /// <summary>
        /// Number and percent formats both derive from InteropJsMathFormat, but each one rejects
        /// the other here, even at the same address. InteropJsMathFormat.Equals would accept both.
        /// </summary>
        public override bool Equals(object other)
        {
            var that = other as InteropJsPercentFormat;
            return that != null && that.GetPointer() == GetPointer();
        }

        public virtual bool Equals(IJsPercentFormat other)
        {
            var that = other as InteropJsPercentFormat;
            return that != null && that.GetPointer() == GetPointer();
        }

        public bool Equals(InteropJsPercentFormat other)
        {
            if (other == null)
                return false;
            return other.GetPointer() == GetPointer();
        }

        public override int GetHashCode()
        {
            return new IntPtr(GetPointer()).GetHashCode();
        }

        /// <summary>
        /// Cast of the shared address to FormatJsPercentFormat*, with no check of the real struct
        /// type.
        /// </summary>
        private unsafe FormatJsPercentFormat* mJsPercentFormat => (FormatJsPercentFormat*) GetPointer();

        public unsafe FormatJsPercentFormat* op_Explicit()
        {
            return (FormatJsPercentFormat*) GetPointer();
        }
    }

    internal unsafe partial class InteropJsDateFormat : InteropJsFormat, IJsDateFormat
    {
        /// <summary>
        /// The date format derives straight from InteropJsFormat, so a math-format wrapper at the
        /// same address fails this test.
        /// </summary>
        public override bool Equals(object other)
        {
            var that = other as InteropJsDateFormat;
            return that != null && that.GetPointer() == GetPointer();
        }

        public virtual bool Equals(IJsDateFormat other)
        {
            var that = other as InteropJsDateFormat;
            return that != null && that.GetPointer() == GetPointer();
        }

        public bool Equals(InteropJsDateFormat other)
        {
            if (other == null)
                return false;
            return other.GetPointer() == GetPointer();
        }

        public override int GetHashCode()
        {
            return new IntPtr(GetPointer()).GetHashCode();
        }

        /// <summary>
        /// Typed view used by date-format members.
        /// </summary>
        private unsafe FormatJsDateFormat* mJsDateFormat => (FormatJsDateFormat*) GetPointer();

        public unsafe FormatJsDateFormat* op_Explicit()
        {
            return (FormatJsDateFormat*) GetPointer();
        }
    }

    internal unsafe partial class InteropJsTimeFormat : InteropJsFormat, IJsTimeFormat
    {
        /// <summary>
        /// Accepts only InteropJsTimeFormat and its subclasses. A date wrapper around the same
        /// pointer is unequal.
        /// </summary>
        public override bool Equals(object other)
        {
            var that = other as InteropJsTimeFormat;
            return that != null && that.GetPointer() == GetPointer();
        }

        public virtual bool Equals(IJsTimeFormat other)
        {
            var that = other as InteropJsTimeFormat;
            return that != null && that.GetPointer() == GetPointer();
        }

        public bool Equals(InteropJsTimeFormat other)
        {
            if (other == null)
                return false;
            return other.GetPointer() == GetPointer();
        }

        public override int GetHashCode()
        {
            return new IntPtr(GetPointer()).GetHashCode();
        }

        /// <summary>
        /// Typed view used by time-format members.
        /// </summary>
        private unsafe FormatJsTimeFormat* mJsTimeFormat => (FormatJsTimeFormat*) GetPointer();

        public unsafe FormatJsTimeFormat* op_Explicit()
        {
            return (FormatJsTimeFormat*) GetPointer();
        }
    }

    internal unsafe partial class InteropJsSpecialFormat : InteropJsFormat, IJsSpecialFormat
    {
        /// <summary>
        /// Same rule for the special format: the address is compared only after the class test
        /// passes.
        /// </summary>
        public override bool Equals(object other)
        {
            var that = other as InteropJsSpecialFormat;
            return that != null && that.GetPointer() == GetPointer();
        }

        public virtual bool Equals(IJsSpecialFormat other)
        {
            var that = other as InteropJsSpecialFormat;
            return that != null && that.GetPointer() == GetPointer();
        }

        public bool Equals(InteropJsSpecialFormat other)
        {
            if (other == null)
                return false;
            return other.GetPointer() == GetPointer();
        }

        public override int GetHashCode()
        {
            return new IntPtr(GetPointer()).GetHashCode();
        }

        /// <summary>
        /// Typed view used by special-format members.
        /// </summary>
        private unsafe FormatJsSpecialFormat* mJsSpecialFormat => (FormatJsSpecialFormat*) GetPointer();

        public unsafe FormatJsSpecialFormat* op_Explicit()
        {
            return (FormatJsSpecialFormat*) GetPointer();
        }
    }

    internal unsafe partial class InteropJsCustomFormat : InteropJsFormat, IJsCustomFormat
    {
        /// <summary>
        /// Same rule for the custom format. A null argument or one of another class returns false.
        /// </summary>
        public override bool Equals(object other)
        {
            var that = other as InteropJsCustomFormat;
            return that != null && that.GetPointer() == GetPointer();
        }

        public virtual bool Equals(IJsCustomFormat other)
        {
            var that = other as InteropJsCustomFormat;
            return that != null && that.GetPointer() == GetPointer();
        }

        public bool Equals(InteropJsCustomFormat other)
        {
            if (other == null)
                return false;
            return other.GetPointer() == GetPointer();
        }

        public override int GetHashCode()
        {
            return new IntPtr(GetPointer()).GetHashCode();
        }

        /// <summary>
        /// Typed view used by custom-format members.
        /// </summary>
        private unsafe FormatJsCustomFormat* mJsCustomFormat => (FormatJsCustomFormat*) GetPointer();

        public unsafe FormatJsCustomFormat* op_Explicit()
        {
            return (FormatJsCustomFormat*) GetPointer();
        }
    }

    internal unsafe partial class InteropJsValidate : InteropFormatJavaScript, IJsValidate
    {
        /// <summary>
        /// The validate branch starts here from InteropFormatJavaScript. Through Equals(object), a
        /// format wrapper and a validate wrapper at the same address are unequal, because neither
        /// passes the other's as test.
        /// </summary>
        public override bool Equals(object other)
        {
            var that = other as InteropJsValidate;
            return that != null && that.GetPointer() == GetPointer();
        }

        public virtual bool Equals(IJsValidate other)
        {
            var that = other as InteropJsValidate;
            return that != null && that.GetPointer() == GetPointer();
        }

        public bool Equals(InteropJsValidate other)
        {
            if (other == null)
                return false;
            return other.GetPointer() == GetPointer();
        }

        public override int GetHashCode()
        {
            return new IntPtr(GetPointer()).GetHashCode();
        }

        /// <summary>
        /// Typed view used by validate members.
        /// </summary>
        private unsafe FormatJsValidate* mJsValidate => (FormatJsValidate*) GetPointer();

        public unsafe FormatJsValidate* op_Explicit()
        {
            return (FormatJsValidate*) GetPointer();
        }
    }

    internal unsafe partial class InteropJsRangeValidate : InteropJsValidate, IJsRangeValidate
    {
        /// <summary>
        /// Accepts only InteropJsRangeValidate. A plain InteropJsValidate at the same address is
        /// unequal from this side but equal from its own.
        /// </summary>
        public override bool Equals(object other)
        {
            var that = other as InteropJsRangeValidate;
            return that != null && that.GetPointer() == GetPointer();
        }

        public virtual bool Equals(IJsRangeValidate other)
        {
            var that = other as InteropJsRangeValidate;
            return that != null && that.GetPointer() == GetPointer();
        }

        public bool Equals(InteropJsRangeValidate other)
        {
            if (other == null)
                return false;
            return other.GetPointer() == GetPointer();
        }

        public override int GetHashCode()
        {
            return new IntPtr(GetPointer()).GetHashCode();
        }

        /// <summary>
        /// The struct type here is FormatJsValidateRange, matching GetValidateRangePointer in the
        /// base.
        /// </summary>
        private unsafe FormatJsValidateRange* mJsRangeValidate => (FormatJsValidateRange*) GetPointer();

        public unsafe FormatJsValidateRange* op_Explicit()
        {
            return (FormatJsValidateRange*) GetPointer();
        }
    }

    internal unsafe partial class InteropJsCustomValidate : InteropJsValidate, IJsCustomValidate
    {
        /// <summary>
        /// Range and custom validators share InteropJsValidate, yet each rejects the other here.
        /// </summary>
        public override bool Equals(object other)
        {
            var that = other as InteropJsCustomValidate;
            return that != null && that.GetPointer() == GetPointer();
        }

        public virtual bool Equals(IJsCustomValidate other)
        {
            var that = other as InteropJsCustomValidate;
            return that != null && that.GetPointer() == GetPointer();
        }

        public bool Equals(InteropJsCustomValidate other)
        {
            if (other == null)
                return false;
            return other.GetPointer() == GetPointer();
        }

        public override int GetHashCode()
        {
            return new IntPtr(GetPointer()).GetHashCode();
        }

        /// <summary>
        /// Cast to FormatJsCustomizedValidate, the type GetCustomizedValidatePointer also returns.
        /// </summary>
        private unsafe FormatJsCustomizedValidate* mJsCustomValidate => (FormatJsCustomizedValidate*) GetPointer();

        /// <summary>
        /// Hides InteropJsValidate.op_Explicit and returns the same address under the
        /// customized-validate type.
        /// </summary>
        public unsafe FormatJsCustomizedValidate* op_Explicit()
        {
            return (FormatJsCustomizedValidate*) GetPointer();
        }
    }
}
