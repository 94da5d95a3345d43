/*
 * Checks the exact JavaScript text of every script kind, along with the family and kind tags each
 * wrapper reports. Each test makes its own objects through Factory, sets properties, then reads
 * JavaScript, which is rebuilt on each read. The last test covers equality and hash codes before
 * and after Dispose.
 */
using System.Globalization;
using System.Threading;
using nsFormatJavaScript.Interop;
using Xunit;

public class FormatJavaScriptTests
{
    /// <summary>
    /// Checks a format's kind and both of its scripts: the format script, then the keystroke one.
    /// </summary>
    private static void AssertFormat(IJsFormat format, JsFormatType type, string script, string keystroke)
    {
        Assert.Equal(FormatJavaScriptType.Format, format.Type);
        Assert.Equal(type, format.FormatType);
        Assert.Equal(script, format.JavaScript);
        // Left true on return, so any later check in the same test starts in keystroke mode.
        format.IsCheckOnKeyStroke = true;
        Assert.Equal(keystroke, format.JavaScript);
    }

    [Fact]
    public void NumberFormat()
    {
        var number = Factory.CreateNumberFormat();
        number.DecimalPlaces = 2;
        // Enums are written as ints: this style appears as 3 and ShowParentheses as 2.
        number.SeparatorStyle = FormatSeparatorStyle.Style_1234_comma_56;
        number.NegativeNumberStyle = FormatNegativeNumberStyle.ShowParentheses;
        number.CurrencySymbol = "$";
        AssertFormat(number, JsFormatType.Number, "AFNumber_Format(2, 3, 2, 0, \"$\", true);", "AFNumber_Keystroke(2, 3, 2, 0, \"$\", true);");
    }

    [Fact]
    public void PercentFormat()
    {
        var percent = Factory.CreatePercentFormat();
        percent.DecimalPlaces = 1;
        percent.SeparatorStyle = FormatSeparatorStyle.Style_1_dot_234_comma_56;
        AssertFormat(percent, JsFormatType.Percent, "AFPercent_Format(1, 2);", "AFPercent_Keystroke(1, 2);");
    }

    [Fact]
    public void DateFormat()
    {
        var date = Factory.CreateDateFormat();
        date.DateFormat = "mm/dd/yyyy";
        AssertFormat(date, JsFormatType.Date, "AFDate_FormatEx(\"mm/dd/yyyy\");", "AFDate_KeystrokeEx(\"mm/dd/yyyy\");");
    }

    [Fact]
    public void StringArgumentsAreEscaped()
    {
        var date = Factory.CreateDateFormat();
        // The raw value is dd, a quote, a backslash, then mm; Literal escapes each one, as the
        // expected text shows.
        date.DateFormat = "dd\"\\mm";
        Assert.Equal("AFDate_FormatEx(\"dd\\\"\\\\mm\");", date.JavaScript);
    }

    [Fact]
    public void TimeFormatFixedAndCustom()
    {
        var time = Factory.CreateTimeFormat();
        time.TimeStyle = FormatTimeStyle.h_colon_MM_tt;
        time.TimeFormat = "HH:MM";
        AssertFormat(time, JsFormatType.Time, "AFTime_Format(1);", "AFTime_Keystroke(1);");
        // The keystroke flag is still true from AssertFormat, so the custom style first gives the
        // KeystrokeEx call.
        time.TimeStyle = FormatTimeStyle.Custom;
        Assert.Equal("AFTime_KeystrokeEx(\"HH:MM\");", time.JavaScript);
        time.IsCheckOnKeyStroke = false;
        Assert.Equal("AFTime_FormatEx(\"HH:MM\");", time.JavaScript);
    }

    [Fact]
    public void SpecialFormatFixedAndMask()
    {
        var special = Factory.CreateSpecialFormat();
        special.SpecialType = FormatSpecialType.PhoneNumber;
        special.ArbitraryMask = "999-AAA";
        AssertFormat(special, JsFormatType.Special, "AFSpecial_Format(2);", "AFSpecial_Keystroke(2);");
        special.SpecialType = FormatSpecialType.ArbitraryMask;
        // The mask form stays KeystrokeEx after the flag is cleared, while other special types
        // follow it.
        Assert.Equal("AFSpecial_KeystrokeEx(\"999-AAA\");", special.JavaScript);
        special.IsCheckOnKeyStroke = false;
        Assert.Equal("AFSpecial_KeystrokeEx(\"999-AAA\");", special.JavaScript);
    }

    [Fact]
    public void CustomFormat()
    {
        var custom = Factory.CreateCustomFormat();
        custom.CustomScript = "event.value = 1;";
        AssertFormat(custom, JsFormatType.Custom, "event.value = 1;", "event.value = 1;");
    }

    [Fact]
    public void RangeValidateWritesInvariantNumbers()
    {
        var range = Factory.CreateRangeValidate();
        range.HasMinimum = true;
        range.Minimum = 0.5f;
        range.Maximum = 100;
        var culture = Thread.CurrentThread.CurrentCulture;
        // German formatting would write 0.5 as 0,5, so the pass shows Call ignores the thread
        // culture. The finally block puts the culture back for other tests.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            // HasMaximum was never set and reads false, yet Maximum is still written as 100.
            Assert.Equal("AFRange_Validate(true, 0.5, false, 100);", range.JavaScript);
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
        Assert.Equal(FormatJavaScriptType.Validate, range.Type);
        Assert.Equal(JsValidateType.Range, range.ValidateType);
    }

    [Fact]
    public void CustomValidate()
    {
        var custom = Factory.CreateCustomValidate();
        custom.CustomScript = "event.rc = event.value > 0;";
        Assert.Equal("event.rc = event.value > 0;", custom.JavaScript);
        Assert.Equal(FormatJavaScriptType.Validate, custom.Type);
        Assert.Equal(JsValidateType.Custom, custom.ValidateType);
    }

    [Fact]
    public void Evaluate()
    {
        var evaluate = Factory.CreateEvaluate();
        evaluate.EvaluateType = JsEvaluateType.Avg;
        evaluate.Fields = new[] { "Text1", "Text2" };
        // The names come back from native memory in the order they were set.
        Assert.Equal(new[] { "Text1", "Text2" }, evaluate.Fields);
        Assert.Equal("AFSimple_Calculate(\"AVG\", new Array (\"Text1\", \"Text2\"));", evaluate.JavaScript);
        Assert.Equal(FormatJavaScriptType.Calculate, evaluate.Type);
        Assert.Equal(JsCalculateType.Evaluation, evaluate.CalculateType);
    }

    [Fact]
    public void SimplifiedFieldReplacesWholeNamesOnly()
    {
        var simplified = Factory.CreateSimplifiedField();
        simplified.Fields = new[] { "Text1", "Text2" };
        // Text10 starts with Text1 but is followed by a word character, so it stays as written.
        simplified.Expression = "Text1 + Text10 * Text2";
        Assert.Equal("/** BVCALC Text1 + Text10 * Text2 EVCALC **/ event.value = AFMakeNumber(getField(\"Text1\").value)"
            + " + Text10 * AFMakeNumber(getField(\"Text2\").value);", simplified.JavaScript);
        Assert.Equal(JsCalculateType.SimplifiedFieldNotation, simplified.CalculateType);
    }

    [Fact]
    public void CustomCalculate()
    {
        var custom = Factory.CreateCustomCalculate();
        custom.CustomScript = "event.value = 2;";
        Assert.Equal("event.value = 2;", custom.JavaScript);
        Assert.Equal(JsCalculateType.Custom, custom.CalculateType);
    }

    [Fact]
    public void WrapperIdentityAndRelease()
    {
        var first = Factory.CreateNumberFormat();
        var second = Factory.CreateNumberFormat();
        var hash = first.GetHashCode();
        Assert.True(first.Equals(first));
        Assert.False(first.Equals(second));
        // A live wrapper has a nonzero hash that stays the same across calls.
        Assert.NotEqual(0, hash);
        Assert.Equal(hash, first.GetHashCode());

        first.Dispose();
        // A second Dispose must not free the native object again.
        first.Dispose();
        // After release the hash is 0 and the disposed wrapper equals nothing, in either direction
        // of comparison.
        Assert.Equal(0, first.GetHashCode());
        Assert.False(first.Equals(second));
        Assert.False(second.Equals(first));
        second.Dispose();
    }
}
