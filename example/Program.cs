/*
 * Runs through three sections in a fixed order. It reads embedded images and byte arrays, starts
 * ALManager, calls each of its modules once and shuts it down with Exit. It then creates one
 * script of every kind, sets a few properties and prints the generated JavaScript. Show disposes
 * each script right after printing it, before the next one is created.
 */
using System;
using ALTools;
using ALTools.ALModules;
using nsFormatJavaScript.Interop;
using Resources;

/// <summary>
/// Shows each library at work: reads embedded resources, runs the AL modules for a made-up
/// product, and prints the JavaScript of one form-field script of each kind.
/// </summary>
internal static class Program
{
    private static void Main()
    {
        Console.WriteLine("== Resources");
        var loading = ResourcesGetter.Loading;
        Console.WriteLine("loading: {0}x{1} bitmap", loading.Width, loading.Height);
        Console.WriteLine("HandCursor1: {0} bytes", Resource.HandCursor1.Length);
        Console.WriteLine("watermark_ENG: {0} bytes", Resource.watermark_ENG.Length);

        Console.WriteLine("== ALTools");
        // Called before any other ALManager member in this section, with Exit after the last one.
        ALManager.Init("SampleProduct", "1.2.0.0", false, false);
        Console.WriteLine("product: {0} {1}", ALManager.ProductName, ALManager.Version);
        Console.WriteLine("App_Start reported: {0}", ALManager.STS.ExecuteAction(BehaviorStatisticsCodes.App_Start));
        Console.WriteLine("banner shown: {0}", ALManager.Banner.Execute(IntPtr.Zero));
        ALManager.Banner.BannerResize(468, 60);
        Console.WriteLine("banner removed: {0}", ALManager.Banner.DeleteArea());
        Console.WriteLine("registration: {0}", ALManager.AuthSerial.Registration());
        Console.WriteLine("update applied: {0}", ALManager.Update.UpdateProduct());
        ALManager.Exit();

        Console.WriteLine("== Format scripts");
        var number = Factory.CreateNumberFormat();
        number.DecimalPlaces = 2;
        number.CurrencySymbol = "$";
        Show("number", number);
        var percent = Factory.CreatePercentFormat();
        percent.DecimalPlaces = 1;
        Show("percent", percent);
        var date = Factory.CreateDateFormat();
        date.DateFormat = "mm/dd/yyyy";
        Show("date", date);
        var time = Factory.CreateTimeFormat();
        // A fixed style, so TimeFormat is never set or used and the output is AFTime_Format(1);.
        time.TimeStyle = FormatTimeStyle.h_colon_MM_tt;
        Show("time", time);
        var special = Factory.CreateSpecialFormat();
        special.SpecialType = FormatSpecialType.PhoneNumber;
        // The flag gives AFSpecial_Keystroke(2); instead of the Format call.
        special.IsCheckOnKeyStroke = true;
        Show("special (keystroke)", special);
        var customFormat = Factory.CreateCustomFormat();
        customFormat.CustomScript = "event.value = event.value.toUpperCase();";
        Show("custom format", customFormat);
        var range = Factory.CreateRangeValidate();
        range.HasMinimum = true;
        // Minimum is never set, but it is still printed next to its flag.
        range.HasMaximum = true;
        range.Maximum = 100;
        Show("range", range);
        var customValidate = Factory.CreateCustomValidate();
        customValidate.CustomScript = "event.rc = event.value != \"\";";
        Show("custom validate", customValidate);
        var evaluate = Factory.CreateEvaluate();
        evaluate.EvaluateType = JsEvaluateType.Sum;
        // Evaluate with Sum prints AFSimple_Calculate("SUM", new Array ("Text1", "Text2"));.
        evaluate.Fields = new[] { "Text1", "Text2" };
        Show("evaluate", evaluate);
        var simplified = Factory.CreateSimplifiedField();
        // Fields and Expression may be set in either order, because the script is only built when
        // JavaScript is read.
        simplified.Fields = new[] { "Text1", "Text2" };
        simplified.Expression = "Text1 + Text2";
        Show("simplified field", simplified);
        var customCalculate = Factory.CreateCustomCalculate();
        customCalculate.CustomScript = "event.value = 42;";
        Show("custom calculate", customCalculate);
    }

    private static void Show(string name, IFormatJavaScript script)
    {
        Console.WriteLine("{0}: {1}", name, script.JavaScript);
        // The wrapper must not be used after this call.
        script.Dispose();
    }
}
