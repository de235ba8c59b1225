// Stand-in for the Delphi for .NET SysUtils unit (Borland.Vcl.Units.SysUtils): the formatting and
// conversion routines that this program calls, with Delphi's separators and date format. The
// runtime is outside code that no package registry serves; this is a small working replacement
// written from its callers here.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Borland.Delphi;

namespace Borland.Vcl.Units
{
	public class SysUtils
	{
		public static string DecimalSeparator;
		public static string ThousandSeparator;
		public static string DateSeparator;
		public static string ShortDateFormat;

		/// <summary>Removes spaces and control characters from both ends.</summary>
		public static string Trim(string S)
		{
			if (S == null)
				return "";
			int lFirst = 0;
			int lEnd = S.Length;
			while (lFirst < lEnd && S[lFirst] <= ' ')
				lFirst++;
			while (lEnd > lFirst && S[lEnd - 1] <= ' ')
				lEnd--;
			return S.Substring(lFirst, lEnd - lFirst);
		}

		/// <summary>
		/// Delphi's Format for %s, %g and %f, with an optional width and precision (%12.2f), using
		/// DecimalSeparator; %% is a percent sign.
		/// </summary>
		public static string Format(string AFormat, object[] Args)
		{
			int lArg = 0;
			return Regex.Replace(AFormat, @"%(-?)(\d*)(?:\.(\d+))?([sgf%])", delegate (Match M)
			{
				string lType = M.Groups[4].Value;
				if (lType == "%")
					return "%";
				object lValue = Args[lArg++];
				string lText;
				if (lType == "s")
					lText = Convert.ToString(lValue);
				else
				{
					string lPrecision = M.Groups[3].Value;
					lText = FloatToStrF(Convert.ToDouble(lValue), lType == "f" ? TFloatFormat.ffFixed : TFloatFormat.ffGeneral, 15,
						lPrecision == "" ? 2 : int.Parse(lPrecision));
				}
				int lWidth = M.Groups[2].Value == "" ? 0 : int.Parse(M.Groups[2].Value);
				return M.Groups[1].Value == "-" ? lText.PadRight(lWidth) : lText.PadLeft(lWidth);
			});
		}

		private static NumberFormatInfo FloatFormat()
		{
			NumberFormatInfo lFormat = (NumberFormatInfo)NumberFormatInfo.InvariantInfo.Clone();
			lFormat.NumberDecimalSeparator = DecimalSeparator;
			lFormat.NumberGroupSeparator = ThousandSeparator;
			return lFormat;
		}

		/// <summary>Reads a number written with DecimalSeparator; EConvertError when it is not one.</summary>
		public static double StrToFloat(string S)
		{
			double lValue;
			if (!TDoubleHelper.TryParse(S, NumberStyles.Float, FloatFormat(), out lValue))
				throw new EConvertError(string.Format("'{0}' is not a valid floating point value", S));
			return lValue;
		}

		public static double StrToFloatDef(string S, double Default)
		{
			double lValue;
			return TDoubleHelper.TryParse(S, NumberStyles.Float, FloatFormat(), out lValue) ? lValue : Default;
		}

		/// <summary>Reads a whole number; EConvertError when it is not one.</summary>
		public static int StrToInt(string S)
		{
			int lValue;
			if (!int.TryParse(S, NumberStyles.Integer, CultureInfo.InvariantCulture, out lValue))
				throw new EConvertError(string.Format("'{0}' is not a valid integer value", S));
			return lValue;
		}

		public static int StrToIntDef(string S, int Default)
		{
			int lValue;
			return int.TryParse(S, NumberStyles.Integer, CultureInfo.InvariantCulture, out lValue) ? lValue : Default;
		}

		/// <summary>The date of a year, month and day; EConvertError when there is no such date.</summary>
		public static TDateTime EncodeDate(ushort Year, ushort Month, ushort Day)
		{
			if (Year < 1 || Month < 1 || Month > 12 || Day < 1 || Day > DateTime.DaysInMonth(Year, Month))
				throw new EConvertError("Invalid argument to date encode");
			return new TDateTime(new DateTime(Year, Month, Day).ToOADate());
		}

		/// <summary>
		/// Reads a date written in the order of ShortDateFormat, its parts split by DateSeparator; a
		/// two-digit year is in this century. EConvertError when the text is not a date.
		/// </summary>
		public static TDateTime StrToDate(string S)
		{
			string lFormat = ShortDateFormat.ToLower();
			DateOrder lOrder = lFormat.IndexOf('y') < lFormat.IndexOf('m') ? DateOrder.doYMD
				: lFormat.IndexOf('d') < lFormat.IndexOf('m') ? DateOrder.doDMY : DateOrder.doMDY;
			int lYearAt = lOrder == DateOrder.doYMD ? 0 : 2;
			int lMonthAt = lOrder == DateOrder.doMDY ? 0 : 1;
			int lDayAt = lOrder == DateOrder.doDMY ? 0 : lOrder == DateOrder.doMDY ? 1 : 2;
			string[] lParts = Trim(S).Split(new string[] { DateSeparator }, StringSplitOptions.None);
			ushort lYear, lMonth, lDay;
			if (lParts.Length != 3
				|| !ushort.TryParse(lParts[lYearAt], NumberStyles.None, CultureInfo.InvariantCulture, out lYear)
				|| !ushort.TryParse(lParts[lMonthAt], NumberStyles.None, CultureInfo.InvariantCulture, out lMonth)
				|| !ushort.TryParse(lParts[lDayAt], NumberStyles.None, CultureInfo.InvariantCulture, out lDay))
				throw new EConvertError(string.Format("'{0}' is not a valid date", S));
			if (lParts[lYearAt].Length <= 2)
				lYear += (ushort)(DateTime.Today.Year / 100 * 100);
			return EncodeDate(lYear, lMonth, lDay);
		}

		/// <summary>Writes a date by a format of dd, mm and yyyy, with / standing for DateSeparator.</summary>
		public static void DateTimeToString(ref string Result, string Format, TDateTime DateTime)
		{
			DateTime lDate = DateTime.ToDateTime();
			Result = Regex.Replace(Format, "yyyy|mm|dd|/", delegate (Match M)
			{
				switch (M.Value.ToLower())
				{
					case "yyyy": return lDate.Year.ToString("0000");
					case "mm": return lDate.Month.ToString("00");
					case "dd": return lDate.Day.ToString("00");
					default: return DateSeparator;
				}
			}, RegexOptions.IgnoreCase);
		}

		/// <summary>A number as text, with DecimalSeparator: ffFixed with Digits decimals, else general with Precision digits.</summary>
		public static string FloatToStrF(double Value, TFloatFormat Format, int Precision, int Digits)
		{
			string lText = Value.ToString(Format == TFloatFormat.ffFixed ? "F" + Digits : "G" + Precision, CultureInfo.InvariantCulture);
			return lText.Replace(".", DecimalSeparator);
		}

		public static string QuotedStr(string S, char Quote)
		{
			string lQuote = Quote.ToString();
			return lQuote + (S ?? "").Replace(lQuote, lQuote + lQuote) + lQuote;
		}

		/// <summary>
		/// Reads a boolean: a number is true unless it is 0, and True and False are read in any case;
		/// other text gives Default. True and False are always read, so UseBoolStrs changes nothing.
		/// </summary>
		public static bool StrToBoolDef(string S, bool Default, bool UseBoolStrs)
		{
			double lNumber;
			bool lValue;
			if (TDoubleHelper.TryParse(S, NumberStyles.Float, FloatFormat(), out lNumber))
				return lNumber != 0;
			return bool.TryParse(S, out lValue) ? lValue : Default;
		}
	}
}
