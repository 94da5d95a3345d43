/*
 * Defines the unmanaged layout of form-field scripts and the routines that manage it. New
 * allocates a zeroed block, and NewFormat, NewValidate or NewCalculate stamp the family and kind
 * tags on it. Delete reads those tags to free the strings or field list of that kind before
 * freeing the block. SetString and SetFields replace owned memory, always freeing what was held
 * first. GetJavaScript reads the tags and fields on every call and builds the text with Call and
 * Literal, or returns a stored custom script.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace nsFormatJavaScript.Interop
{
    /// <summary>
    /// The native script objects. Each struct begins with its base's layout, so a pointer to it
    /// reads the same fields through a pointer to any of its bases. Strings are UTF-16 in
    /// unmanaged memory; a null string reads as empty.
    /// </summary>
    internal struct FormatJs
    {
        /// <summary>
        /// Offset zero of every object. Delete and GetJavaScript branch on it before casting to a
        /// wider view.
        /// </summary>
        public FormatJavaScriptType Type;
    }

    internal struct FormatJsFormat
    {
        /// <summary>
        /// Keeping Base first keeps the shared prefix at offset zero. Moving it would break every
        /// cast to a base pointer.
        /// </summary>
        public FormatJs Base;
        public JsFormatType FormatType;
        public bool IsCheckOnKeyStroke;
    }

    internal struct FormatJsMathFormat
    {
        public FormatJsFormat Base;
        public int DecimalPlaces;
        public FormatSeparatorStyle SeparatorStyle;
    }

    internal unsafe struct FormatJsNumberFormat
    {
        public FormatJsMathFormat Base;
        /// <summary>
        /// Owned by the object: SetString replaces it and Delete frees it.
        /// </summary>
        public char* CurrencySymbol;
        public FormatNegativeNumberStyle NegativeNumberStyle;
    }

    internal struct FormatJsPercentFormat
    {
        /// <summary>
        /// Adds no fields, so a percent format is a math format with a different kind tag.
        /// </summary>
        public FormatJsMathFormat Base;
    }

    internal unsafe struct FormatJsDateFormat
    {
        public FormatJsFormat Base;
        public char* DateFormat;
    }

    internal unsafe struct FormatJsTimeFormat
    {
        public FormatJsFormat Base;
        public char* TimeFormat;
        public FormatTimeStyle TimeStyle;
    }

    internal unsafe struct FormatJsSpecialFormat
    {
        public FormatJsFormat Base;
        public char* ArbitraryMask;
        public FormatSpecialType SpecialType;
    }

    internal unsafe struct FormatJsCustomFormat
    {
        public FormatJsFormat Base;
        public char* CustomScript;
    }

    internal struct FormatJsValidate
    {
        public FormatJs Base;
        public JsValidateType ValidateType;
    }

    internal struct FormatJsValidateRange
    {
        public FormatJsValidate Base;
        public bool HasMinimum;
        /// <summary>
        /// Minimum and Maximum are floats, so Call writes them in float text; for example 0.5f
        /// becomes 0.5 and 100 becomes 100.
        /// </summary>
        public float Minimum;
        public bool HasMaximum;
        public float Maximum;
    }

    internal unsafe struct FormatJsCustomizedValidate
    {
        public FormatJsValidate Base;
        public char* CustomScript;
    }

    internal struct FormatJsCalculate
    {
        public FormatJs Base;
        public JsCalculateType CalculateType;
    }

    /// <summary>
    /// Field names in order: Count strings at Items.
    /// </summary>
    internal unsafe struct FormatJsFieldList
    {
        /// <summary>
        /// An unmanaged array of Count string pointers allocated by SetFields. After zeroing or
        /// SetFields, Items is null exactly when Count is 0.
        /// </summary>
        public char** Items;
        public int Count;
    }

    internal struct FormatJsEvaluate
    {
        public FormatJsCalculate Base;
        /// <summary>
        /// Its enum name in upper case becomes the first argument of AFSimple_Calculate; for
        /// example Avg gives "AVG".
        /// </summary>
        public JsEvaluateType EvaluateType;
        public FormatJsFieldList Fields;
    }

    internal unsafe struct FormatJsSimplifiedField
    {
        public FormatJsCalculate Base;
        /// <summary>
        /// Echoed as written inside the BVCALC comment and emitted again with field names
        /// rewritten.
        /// </summary>
        public char* Expression;
        public FormatJsFieldList Fields;
    }

    internal unsafe struct FormatJsCustomizedCalculate
    {
        public FormatJsCalculate Base;
        public char* CustomScript;
    }

    /// <summary>
    /// Creates the native objects, zeroed and with their kind set; null when memory runs out.
    /// </summary>
    internal static unsafe class Module1
    {
        internal static FormatJsNumberFormat* hj()
        {
            // sizeof gives the full derived struct, so the block covers every field the matching
            // wrapper touches. The tag written here is what Delete and GetJavaScript use to choose
            // the cast.
            return (FormatJsNumberFormat*) FormatJsNative.NewFormat(sizeof(FormatJsNumberFormat), JsFormatType.Number);
        }

        internal static FormatJsPercentFormat* hd()
        {
            return (FormatJsPercentFormat*) FormatJsNative.NewFormat(sizeof(FormatJsPercentFormat), JsFormatType.Percent);
        }

        internal static FormatJsDateFormat* gx()
        {
            return (FormatJsDateFormat*) FormatJsNative.NewFormat(sizeof(FormatJsDateFormat), JsFormatType.Date);
        }

        internal static FormatJsTimeFormat* gy()
        {
            return (FormatJsTimeFormat*) FormatJsNative.NewFormat(sizeof(FormatJsTimeFormat), JsFormatType.Time);
        }

        internal static FormatJsSpecialFormat* hm()
        {
            return (FormatJsSpecialFormat*) FormatJsNative.NewFormat(sizeof(FormatJsSpecialFormat), JsFormatType.Special);
        }

        internal static FormatJsCustomFormat* hi()
        {
            return (FormatJsCustomFormat*) FormatJsNative.NewFormat(sizeof(FormatJsCustomFormat), JsFormatType.Custom);
        }

        internal static FormatJsValidateRange* hb()
        {
            return (FormatJsValidateRange*) FormatJsNative.NewValidate(sizeof(FormatJsValidateRange), JsValidateType.Range);
        }

        internal static FormatJsCustomizedValidate* he()
        {
            return (FormatJsCustomizedValidate*) FormatJsNative.NewValidate(sizeof(FormatJsCustomizedValidate), JsValidateType.Custom);
        }

        internal static FormatJsEvaluate* hk()
        {
            return (FormatJsEvaluate*) FormatJsNative.NewCalculate(sizeof(FormatJsEvaluate), JsCalculateType.Evaluation);
        }

        internal static FormatJsSimplifiedField* gz()
        {
            return (FormatJsSimplifiedField*) FormatJsNative.NewCalculate(sizeof(FormatJsSimplifiedField), JsCalculateType.SimplifiedFieldNotation);
        }

        internal static FormatJsCustomizedCalculate* hf()
        {
            return (FormatJsCustomizedCalculate*) FormatJsNative.NewCalculate(sizeof(FormatJsCustomizedCalculate), JsCalculateType.Custom);
        }
    }

    /// <summary>
    /// What the native objects do: allocation and release, their strings and field lists, and the
    /// JavaScript each kind gives.
    /// </summary>
    internal static unsafe class FormatJsNative
    {
        private static FormatJs* New(int size, FormatJavaScriptType type)
        {
            byte* p;
            try
            {
                // AllocHGlobal signals failure by throwing OutOfMemoryException; that becomes a
                // null return, which each New* caller checks.
                p = (byte*) Marshal.AllocHGlobal(size);
            }
            catch (OutOfMemoryException)
            {
                return null;
            }
            // AllocHGlobal leaves memory uninitialised. Zeroing makes every string pointer null,
            // every count 0 and every flag false, so a fresh object reads as empty and Delete
            // frees nothing extra.
            for (var i = 0; i < size; i++)
                p[i] = 0;
            ((FormatJs*) p)->Type = type;
            return (FormatJs*) p;
        }

        internal static FormatJsFormat* NewFormat(int size, JsFormatType kind)
        {
            // The family tag is fixed here and the kind goes in the second-level tag. Delete needs
            // both to free the right strings.
            var p = (FormatJsFormat*) New(size, FormatJavaScriptType.Format);
            if (p != null)
                p->FormatType = kind;
            return p;
        }

        internal static FormatJsValidate* NewValidate(int size, JsValidateType kind)
        {
            var p = (FormatJsValidate*) New(size, FormatJavaScriptType.Validate);
            if (p != null)
                p->ValidateType = kind;
            return p;
        }

        internal static FormatJsCalculate* NewCalculate(int size, JsCalculateType kind)
        {
            var p = (FormatJsCalculate*) New(size, FormatJavaScriptType.Calculate);
            if (p != null)
                p->CalculateType = kind;
            return p;
        }

        /// <summary>
        /// Frees the object with every string and field list it holds.
        /// </summary>
        internal static void Delete(FormatJs* self)
        {
            // Only kinds that hold strings have a case. Percent has none and goes straight to the
            // final free.
            if (self->Type == FormatJavaScriptType.Format)
            {
                switch (((FormatJsFormat*) self)->FormatType)
                {
                    case JsFormatType.Number:
                        SetString(ref ((FormatJsNumberFormat*) self)->CurrencySymbol, null);
                        break;
                    case JsFormatType.Date:
                        SetString(ref ((FormatJsDateFormat*) self)->DateFormat, null);
                        break;
                    case JsFormatType.Time:
                        SetString(ref ((FormatJsTimeFormat*) self)->TimeFormat, null);
                        break;
                    case JsFormatType.Special:
                        SetString(ref ((FormatJsSpecialFormat*) self)->ArbitraryMask, null);
                        break;
                    case JsFormatType.Custom:
                        SetString(ref ((FormatJsCustomFormat*) self)->CustomScript, null);
                        break;
                }
            }
            else if (self->Type == FormatJavaScriptType.Validate)
            {
                if (((FormatJsValidate*) self)->ValidateType == JsValidateType.Custom)
                    SetString(ref ((FormatJsCustomizedValidate*) self)->CustomScript, null);
            }
            else
            {
                // Any family other than Format and Validate is treated as Calculate.
                switch (((FormatJsCalculate*) self)->CalculateType)
                {
                    case JsCalculateType.Evaluation:
                        // SetFields with null frees every name and the array, leaving the list
                        // empty.
                        SetFields(ref ((FormatJsEvaluate*) self)->Fields, null);
                        break;
                    case JsCalculateType.SimplifiedFieldNotation:
                        SetString(ref ((FormatJsSimplifiedField*) self)->Expression, null);
                        SetFields(ref ((FormatJsSimplifiedField*) self)->Fields, null);
                        break;
                    case JsCalculateType.Custom:
                        SetString(ref ((FormatJsCustomizedCalculate*) self)->CustomScript, null);
                        break;
                }
            }
            // Freed last, because the strings above are reached through this block.
            Marshal.FreeHGlobal((IntPtr) self);
        }

        internal static string GetString(char* value)
        {
            // new string(char*) reads up to the first zero char, which StringToHGlobalUni always
            // appends.
            return value == null ? string.Empty : new string(value);
        }

        /// <summary>
        /// Frees the string held and stores a native copy of value, or null for null.
        /// </summary>
        internal static void SetString(ref char* field, string value)
        {
            if (field != null)
                Marshal.FreeHGlobal((IntPtr) field);
            // NewString returns null for null, so SetString(ref f, null) only frees.
            field = NewString(value);
        }

        private static char* NewString(string value)
        {
            return value == null ? null : (char*) Marshal.StringToHGlobalUni(value);
        }

        internal static ICollection<string> GetFields(FormatJsFieldList* list)
        {
            // Each null entry reads back as an empty string.
            var fields = new List<string>(list->Count);
            for (var i = 0; i < list->Count; i++)
                fields.Add(GetString(list->Items[i]));
            return fields;
        }

        internal static void SetFields(ref FormatJsFieldList list, ICollection<string> fields)
        {
            // The old names and array are freed before anything else, so no stale pointer
            // survives, even when fields is null or empty.
            for (var i = 0; i < list.Count; i++)
                SetString(ref list.Items[i], null);
            if (list.Items != null)
                Marshal.FreeHGlobal((IntPtr) list.Items);
            list.Items = null;
            list.Count = 0;
            // Null and empty input both leave Items null and Count 0.
            if (fields == null || fields.Count == 0)
                return;
            list.Items = (char**) Marshal.AllocHGlobal(fields.Count * sizeof(char*));
            foreach (var field in fields)
                list.Items[list.Count++] = NewString(field);
        }

        /// <summary>
        /// The JavaScript of the object's kind, from its current values.
        /// </summary>
        internal static string GetJavaScript(FormatJs* self)
        {
            if (self->Type == FormatJavaScriptType.Format)
            {
                var format = (FormatJsFormat*) self;
                // For example IsCheckOnKeyStroke set to true turns AFPercent_Format into
                // AFPercent_Keystroke.
                var action = format->IsCheckOnKeyStroke ? "Keystroke" : "Format";
                switch (format->FormatType)
                {
                    case JsFormatType.Number:
                        var number = (FormatJsNumberFormat*) self;
                        // DecimalPlaces and SeparatorStyle come through the math-format prefix,
                        // and enums go in as ints. With 2 places, style 3, negative style 2 and
                        // "$" the result is AFNumber_Format(2, 3, 2, 0, "$", true);. The fourth
                        // and sixth arguments are fixed, and "true" is passed as text so it stays
                        // lower case.
                        return Call("AFNumber_" + action, number->Base.DecimalPlaces, (int) number->Base.SeparatorStyle,
                            (int) number->NegativeNumberStyle, 0, Literal(number->CurrencySymbol), "true");
                    case JsFormatType.Percent:
                        // Read through the math-format view because percent adds no fields. 1
                        // place and style 2 give AFPercent_Format(1, 2);.
                        var percent = (FormatJsMathFormat*) self;
                        return Call("AFPercent_" + action, percent->DecimalPlaces, (int) percent->SeparatorStyle);
                    case JsFormatType.Date:
                        return Call("AFDate_" + action + "Ex", Literal(((FormatJsDateFormat*) self)->DateFormat));
                    case JsFormatType.Time:
                        var time = (FormatJsTimeFormat*) self;
                        // The Custom style writes the TimeFormat string through the Ex function.
                        // Any other style writes its number and ignores TimeFormat.
                        return time->TimeStyle == FormatTimeStyle.Custom
                            ? Call("AFTime_" + action + "Ex", Literal(time->TimeFormat))
                            : Call("AFTime_" + action, (int) time->TimeStyle);
                    case JsFormatType.Special:
                        var special = (FormatJsSpecialFormat*) self;
                        // The mask case uses AFSpecial_KeystrokeEx whatever the keystroke flag
                        // says. Other special types follow the flag and are written as numbers.
                        return special->SpecialType == FormatSpecialType.ArbitraryMask
                            ? Call("AFSpecial_KeystrokeEx", Literal(special->ArbitraryMask))
                            : Call("AFSpecial_" + action, (int) special->SpecialType);
                    default:
                        // Custom, and any format kind without a case above, returns its stored
                        // script verbatim.
                        return GetString(((FormatJsCustomFormat*) self)->CustomScript);
                }
            }
            if (self->Type == FormatJavaScriptType.Validate)
            {
                if (((FormatJsValidate*) self)->ValidateType == JsValidateType.Custom)
                    return GetString(((FormatJsCustomizedValidate*) self)->CustomScript);
                // Any validate kind other than Custom is read as a range.
                var range = (FormatJsValidateRange*) self;
                // Boolean gives the lower-case JavaScript words, which Convert.ToString(bool)
                // would not ("True"). For example, min 0.5, no max flag and max 100 give
                // AFRange_Validate(true, 0.5, false, 100);.
                return Call("AFRange_Validate", Boolean(range->HasMinimum), range->Minimum, Boolean(range->HasMaximum), range->Maximum);
            }
            switch (((FormatJsCalculate*) self)->CalculateType)
            {
                case JsCalculateType.Evaluation:
                    var evaluate = (FormatJsEvaluate*) self;
                    // Each name becomes a quoted literal, so Text1 and Text2 give new Array
                    // ("Text1", "Text2").
                    var fields = GetFields(&evaluate->Fields).Select(Literal);
                    return Call("AFSimple_Calculate", Literal(evaluate->EvaluateType.ToString().ToUpperInvariant()),
                        "new Array (" + string.Join(", ", fields) + ")");
                case JsCalculateType.SimplifiedFieldNotation:
                    var simplified = (FormatJsSimplifiedField*) self;
                    var expression = GetString(simplified->Expression);
                    // The expression goes in unchanged inside the BVCALC comment, then rewritten
                    // after event.value =.
                    return "/** BVCALC " + expression + " EVCALC **/ event.value = "
                        + ReplaceFieldNames(expression, GetFields(&simplified->Fields)) + ";";
                default:
                    return GetString(((FormatJsCustomizedCalculate*) self)->CustomScript);
            }
        }

        /// <summary>
        /// Each whole-name occurrence of a field name becomes the field's value as a number; a
        /// name inside a longer name is left alone. All names are replaced in one pass.
        /// </summary>
        private static string ReplaceFieldNames(string expression, IEnumerable<string> fields)
        {
            // Longest names come first, so the alternation tries Text10 before Text1. Empty names
            // are dropped because an empty alternative would match at every position. Regex.Escape
            // keeps dots and other metacharacters literal.
            var names = fields.Where(name => name.Length > 0).OrderByDescending(name => name.Length).Select(Regex.Escape).ToArray();
            if (names.Length == 0)
                return expression;
            // The lookarounds reject a match touching a word character or a dot. In Text1 + Text10
            // only the first name matches, and a.Text1 would not match at all.
            var pattern = @"(?<![\w.])(?:" + string.Join("|", names) + @")(?![\w.])";
            // Regex.Replace does not rescan its replacement text, so a name inside an inserted
            // getField call is never replaced again.
            return Regex.Replace(expression, pattern, match => "AFMakeNumber(getField(" + Literal(match.Value) + ").value)");
        }

        private static string Call(string function, params object[] arguments)
        {
            // Invariant culture keeps a period as the decimal separator whatever the thread
            // culture, so 0.5f stays 0.5 under de-DE. String arguments are inserted as is, so
            // callers must pass literals already quoted.
            return function + "(" + string.Join(", ", arguments.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture))) + ");";
        }

        private static string Boolean(bool value)
        {
            return value ? "true" : "false";
        }

        private static string Literal(char* value)
        {
            return Literal(GetString(value));
        }

        /// <summary>
        /// A JavaScript string literal, with backslash and double quote escaped.
        /// </summary>
        private static string Literal(string value)
        {
            // Backslashes are escaped before quotes; in the other order, the backslash added
            // before each quote would be doubled again. A value dd"\mm becomes "dd\"\\mm".
            return "\"" + value.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }
}
