/*
 * Wraps the native script objects in managed classes. Each Interop class reads and writes its
 * struct's fields directly through a typed pointer. Each constructor casts its struct pointer to
 * its base's pointer and passes it up, which is valid because every struct starts with its base's
 * layout. String properties go through FormatJsNative.GetString and SetString, so a set frees the
 * previous native copy and a get never returns null. DisposeUnmanagedResources hands the pointer
 * to FormatJsNative.Delete only when this wrapper owns it and still holds it.
 */
namespace nsFormatJavaScript.Interop.detail
{
    internal abstract unsafe partial class NativeHandleBase
    {
        ~NativeHandleBase()
        {
            // The finalizer passes false, so only the DisposeOnlyMyself branch runs. Other managed
            // objects may already have been finalized by the time this runs.
            Dispose(false);
        }

        /// <summary>
        /// true comes from Dispose(), false from the finalizer; either way the wrapper lets go of
        /// its pointer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                DisposeDependency();
            else
                DisposeOnlyMyself();
        }
    }

    internal abstract unsafe partial class OwnedNativeHandleBase
    {
        /// <summary>
        /// Forwards to the unmanaged step, so a subclass that calls this base also frees the native
        /// object.
        /// </summary>
        protected virtual void DisposeManagedResources()
        {
            DisposeUnmanagedResources();
        }

        /// <summary>
        /// Frees the native object and its strings when this wrapper owns it. The base class then
        /// clears the pointer, so the object is freed once.
        /// </summary>
        protected virtual void DisposeUnmanagedResources()
        {
            // When mNeedRelease is false the native object belongs to someone else and is left
            // alone. The null check turns a second call into a no-op once the pointer has been
            // cleared, which WrapperIdentityAndRelease exercises by disposing twice.
            if (mNeedRelease && GetPointer() != null)
                FormatJsNative.Delete(GetPointer());
        }
    }
}

namespace nsFormatJavaScript.Interop.Implement
{
    internal unsafe partial class InteropFormatJavaScript
    {
        /// <summary>
        /// Type sits at offset zero of every struct, so this read is correct for any kind of
        /// object.
        /// </summary>
        public FormatJavaScriptType Type => mFormatJs->Type;

        /// <summary>
        /// Built afresh on each read from the current native fields and never cached, so a setter's
        /// change shows at once.
        /// </summary>
        public string JavaScript => FormatJsNative.GetJavaScript(mFormatJs);
    }

    internal unsafe partial class InteropJsFormat
    {
        /// <summary>
        /// The pointer must really point at a format object; otherwise mJsFormat reads FormatType
        /// and IsCheckOnKeyStroke from unrelated memory.
        /// </summary>
        public InteropJsFormat(FormatJsFormat* ptr) : base((FormatJs*) ptr)
        {
        }

        public bool IsCheckOnKeyStroke
        {
            get => mJsFormat->IsCheckOnKeyStroke;
            // This one flag switches every format kind between its Format and Keystroke function,
            // for example AFPercent_Format to AFPercent_Keystroke.
            set => mJsFormat->IsCheckOnKeyStroke = value;
        }

        public JsFormatType FormatType => mJsFormat->FormatType;
    }

    internal unsafe partial class InteropJsMathFormat
    {
        public InteropJsMathFormat(FormatJsMathFormat* ptr) : base((FormatJsFormat*) ptr)
        {
        }

        /// <summary>
        /// Shared by number and percent formats through the math-format prefix. The value is
        /// written into the script as is, with no range check.
        /// </summary>
        public int DecimalPlaces
        {
            get => mJsMathFormat->DecimalPlaces;
            set => mJsMathFormat->DecimalPlaces = value;
        }

        public FormatSeparatorStyle SeparatorStyle
        {
            get => mJsMathFormat->SeparatorStyle;
            set => mJsMathFormat->SeparatorStyle = value;
        }
    }

    internal unsafe partial class InteropJsNumberFormat
    {
        public InteropJsNumberFormat(FormatJsNumberFormat* ptr) : base((FormatJsMathFormat*) ptr)
        {
        }

        public string CurrencySymbol
        {
            get => FormatJsNative.GetString(mJsNumberFormat->CurrencySymbol);
            // SetString frees the old native string before storing a copy. Setting null stores a
            // null pointer, which the getter reads back as an empty string.
            set => FormatJsNative.SetString(ref mJsNumberFormat->CurrencySymbol, value);
        }

        public FormatNegativeNumberStyle NegativeNumberStyle
        {
            get => mJsNumberFormat->NegativeNumberStyle;
            set => mJsNumberFormat->NegativeNumberStyle = value;
        }
    }

    internal unsafe partial class InteropJsPercentFormat
    {
        public InteropJsPercentFormat(FormatJsPercentFormat* ptr) : base((FormatJsMathFormat*) ptr)
        {
        }
    }

    internal unsafe partial class InteropJsDateFormat
    {
        public InteropJsDateFormat(FormatJsDateFormat* ptr) : base((FormatJsFormat*) ptr)
        {
        }

        /// <summary>
        /// Written as a quoted, escaped literal into AFDate_FormatEx or AFDate_KeystrokeEx.
        /// </summary>
        public string DateFormat
        {
            get => FormatJsNative.GetString(mJsDateFormat->DateFormat);
            set => FormatJsNative.SetString(ref mJsDateFormat->DateFormat, value);
        }
    }

    internal unsafe partial class InteropJsTimeFormat
    {
        public InteropJsTimeFormat(FormatJsTimeFormat* ptr) : base((FormatJsFormat*) ptr)
        {
        }

        /// <summary>
        /// Only used when TimeStyle is Custom. For any other style the string is kept but does not
        /// appear in the script.
        /// </summary>
        public string TimeFormat
        {
            get => FormatJsNative.GetString(mJsTimeFormat->TimeFormat);
            set => FormatJsNative.SetString(ref mJsTimeFormat->TimeFormat, value);
        }

        public FormatTimeStyle TimeStyle
        {
            get => mJsTimeFormat->TimeStyle;
            set => mJsTimeFormat->TimeStyle = value;
        }
    }

    internal unsafe partial class InteropJsSpecialFormat
    {
        public InteropJsSpecialFormat(FormatJsSpecialFormat* ptr) : base((FormatJsFormat*) ptr)
        {
        }

        /// <summary>
        /// Only used when SpecialType is ArbitraryMask, and then always through
        /// AFSpecial_KeystrokeEx.
        /// </summary>
        public string ArbitraryMask
        {
            get => FormatJsNative.GetString(mJsSpecialFormat->ArbitraryMask);
            set => FormatJsNative.SetString(ref mJsSpecialFormat->ArbitraryMask, value);
        }

        public FormatSpecialType SpecialType
        {
            get => mJsSpecialFormat->SpecialType;
            set => mJsSpecialFormat->SpecialType = value;
        }
    }

    internal unsafe partial class InteropJsCustomFormat
    {
        public InteropJsCustomFormat(FormatJsCustomFormat* ptr) : base((FormatJsFormat*) ptr)
        {
        }

        /// <summary>
        /// Returned as the whole script, verbatim and unescaped.
        /// </summary>
        public string CustomScript
        {
            get => FormatJsNative.GetString(mJsCustomFormat->CustomScript);
            set => FormatJsNative.SetString(ref mJsCustomFormat->CustomScript, value);
        }
    }

    internal unsafe partial class InteropJsValidate
    {
        public InteropJsValidate(FormatJsValidate* ptr) : base((FormatJs*) ptr)
        {
        }

        public JsValidateType ValidateType => mJsValidate->ValidateType;
    }

    internal unsafe partial class InteropJsRangeValidate
    {
        public InteropJsRangeValidate(FormatJsValidateRange* ptr) : base((FormatJsValidate*) ptr)
        {
        }

        /// <summary>
        /// HasMinimum and Minimum both go into AFRange_Validate side by side. Minimum is written
        /// even when the flag is false.
        /// </summary>
        public bool HasMinimum
        {
            get => mJsRangeValidate->HasMinimum;
            set => mJsRangeValidate->HasMinimum = value;
        }

        public float Minimum
        {
            get => mJsRangeValidate->Minimum;
            set => mJsRangeValidate->Minimum = value;
        }

        public bool HasMaximum
        {
            get => mJsRangeValidate->HasMaximum;
            set => mJsRangeValidate->HasMaximum = value;
        }

        public float Maximum
        {
            get => mJsRangeValidate->Maximum;
            set => mJsRangeValidate->Maximum = value;
        }
    }

    internal unsafe partial class InteropJsCustomValidate
    {
        public InteropJsCustomValidate(FormatJsCustomizedValidate* ptr) : base((FormatJsValidate*) ptr)
        {
        }

        /// <summary>
        /// Returned verbatim as the whole validation script.
        /// </summary>
        public string CustomScript
        {
            get => FormatJsNative.GetString(mJsCustomValidate->CustomScript);
            set => FormatJsNative.SetString(ref mJsCustomValidate->CustomScript, value);
        }
    }
}
