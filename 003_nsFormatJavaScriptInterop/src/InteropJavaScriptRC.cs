/*
 * Declares the public surface of the interop layer. It has enums for the options a form-field
 * script can carry, and an interface tree rooted at IFormatJavaScript that splits into format,
 * validate and calculate branches. Each interface adds IEquatable of itself, so callers can
 * compare at whatever level they hold. In the implementation classes shown, the overloads decide
 * equality by native address. Most enums give each member an explicit number, so the order of the
 * source listing does not change the values.
 */
using System;
using System.Collections.Generic;
using nsFormatJavaScript.Interop.Implement;

namespace nsFormatJavaScript.Interop
{
	public enum FormatJavaScriptType
	{
		Calculate = 2,
		Validate = 1,
		Format = 0
	}

	/// <summary>
	/// Marked as flags: ShowParenthesesAndUseRedText is 3, the bitwise OR of ShowParentheses (2)
	/// and UseRedText (1), so testing for either bit on it succeeds.
	/// </summary>
	[Flags]
	public enum FormatNegativeNumberStyle
	{
		ShowParenthesesAndUseRedText = 3,
		ShowParentheses = 2,
		UseRedText = 1,
		None = 0
	}

	public enum FormatSeparatorStyle
	{
		Style_1_apostrophe_234_dot_56 = 4,
		Style_1234_comma_56 = 3,
		Style_1_dot_234_comma_56 = 2,
		Style_1234_dot_56 = 1,
		Style_1_comma_234_dot_56 = 0
	}

	public enum FormatSpecialType
	{
		ArbitraryMask = 4,
		SocialSecurityNumber = 3,
		PhoneNumber = 2,
		ZipCode_plus_4 = 1,
		ZipCode = 0
	}

	public enum FormatTimeStyle
	{
		h_colon_MM_colon_ss_tt = 3,
		HH_colon_MM_colon_ss = 2,
		h_colon_MM_tt = 1,
		HH_colon_MM = 0,
		/// <summary>
		/// Custom takes 4 even though it is listed last, after the four fixed styles numbered 3
		/// down to 0.
		/// </summary>
		Custom = 4
	}

	public enum JsCalculateType
	{
		SimplifiedFieldNotation = 1,
		Evaluation = 0,
		Custom = 2
	}

	public enum JsEvaluateType
	{
		Max = 4,
		Avg = 3,
		Prd = 2,
		Sum = 1,
		Min = 0
	}

	public enum JsFormatType
	{
		Custom = 5,
		Special = 4,
		Time = 3,
		Date = 2,
		Percent = 1,
		Number = 0
	}

	/// <summary>
	/// No explicit values are given, so Range is 0 and Custom is 1.
	/// </summary>
	public enum JsValidateType
	{
		Range,
		Custom
	}

	/// <summary>
	/// Extends IDisposable, so every script object can be used in a using block.
	/// </summary>
	public interface IFormatJavaScript : IDisposable, IEquatable<IFormatJavaScript>
	{
		FormatJavaScriptType Type { get; }

		string JavaScript { get; }

	}

	public interface IJsCalculate : IFormatJavaScript, IEquatable<IJsCalculate>
	{
		JsCalculateType CalculateType { get; }

	}

	public interface IJsCustomCalculate : IJsCalculate, IEquatable<IJsCustomCalculate>
	{
		string CustomScript { get; set; }

	}

	public interface IJsCustomFormat : IJsFormat, IEquatable<IJsCustomFormat>
	{
		string CustomScript { get; set; }

	}

	public interface IJsCustomValidate : IJsValidate, IEquatable<IJsCustomValidate>
	{
		string CustomScript { get; set; }

	}

	public interface IJsDateFormat : IJsFormat, IEquatable<IJsDateFormat>
	{
		string DateFormat { get; set; }

	}

	public interface IJsEvaluate : IJsCalculate, IEquatable<IJsEvaluate>
	{
		ICollection<string> Fields { get; set; }

		JsEvaluateType EvaluateType { get; set; }

	}

	public interface IJsFormat : IFormatJavaScript, IEquatable<IJsFormat>
	{
		bool IsCheckOnKeyStroke { 
            get;
            set; 
        }

		JsFormatType FormatType { get; }

	}

	public interface IJsMathFormat : IJsFormat, IEquatable<IJsMathFormat>
	{
		int DecimalPlaces { get; set; }

		FormatSeparatorStyle SeparatorStyle
		{
			get;
            set;
		}

	}

	public interface IJsNumberFormat : IJsMathFormat, IEquatable<IJsNumberFormat>
	{
		string CurrencySymbol { get; set; }

		FormatNegativeNumberStyle NegativeNumberStyle { get; set; }

	}

	public interface IJsPercentFormat : IJsMathFormat, IEquatable<IJsPercentFormat>
	{
	}

	/// <summary>
	/// Each bound is a flag paired with a float value.
	/// </summary>
	public interface IJsRangeValidate : IJsValidate, IEquatable<IJsRangeValidate>
	{
		bool HasMaximum { get; set; }

		float Maximum { get; set; }

		bool HasMinimum { get; set; }

		float Minimum { get; set; }

	}

	/// <summary>
	/// Has the same Fields shape as IJsEvaluate but declares it separately, so neither interface
	/// derives from the other.
	/// </summary>
	public interface IJsSimplifiedField : IJsCalculate, IEquatable<IJsSimplifiedField>
	{
		string Expression { get; set; }

		ICollection<string> Fields { 
            get; 
            set; 
        }
	}

	public interface IJsSpecialFormat : IJsFormat, IEquatable<IJsSpecialFormat>
	{
		string ArbitraryMask { get; set; }

		FormatSpecialType SpecialType { get; set; }

	}

	public interface IJsTimeFormat : IJsFormat, IEquatable<IJsTimeFormat>
	{
		string TimeFormat { get; set; }

		FormatTimeStyle TimeStyle { get; set; }

	}

	public interface IJsValidate : IFormatJavaScript, IEquatable<IJsValidate>
	{
		JsValidateType ValidateType { get; }

	}
}
