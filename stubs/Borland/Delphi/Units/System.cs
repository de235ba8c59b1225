// Stand-in for the Delphi for .NET System unit (Borland.Delphi.Units.System): the string, number,
// resource and class-helper routines that this program calls. The runtime is outside code that no
// package registry serves; this is a small working replacement written from its callers here.
using System.Collections.Generic;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Borland.Delphi.Units
{
	public class System
	{
		/// <summary>The exception being handled, as Delphi's ExceptObject.</summary>
		public static object ExceptionObject;

		private static readonly ConditionalWeakTable<object, Dictionary<global::System.Type, TClassHelperBase>> FHelpers =
			new ConditionalWeakTable<object, Dictionary<global::System.Type, TClassHelperBase>>();

		/// <summary>String comparison: ordinal, with null the same as ''.</summary>
		public static int WStrCmp(string ALeft, string ARight)
		{
			return string.CompareOrdinal(ALeft ?? "", ARight ?? "");
		}

		/// <summary>Count characters from the 1-based Index, clamped to the string.</summary>
		public static string Copy(string S, int Index, int Count)
		{
			int lLength = S == null ? 0 : S.Length;
			if (Index < 1)
				Index = 1;
			if (Count > lLength - Index + 1)
				Count = lLength - Index + 1;
			return Count <= 0 ? "" : S.Substring(Index - 1, Count);
		}

		/// <summary>Removes Count characters from the 1-based Index.</summary>
		public static void Delete(ref string S, int Index, int Count)
		{
			int lLength = S == null ? 0 : S.Length;
			if (Index < 1 || Index > lLength || Count <= 0)
				return;
			S = S.Remove(Index - 1, global::System.Math.Min(Count, lLength - Index + 1));
		}

		/// <summary>Puts Source into S before the 1-based Index.</summary>
		public static void Insert(string Source, ref string S, int Index)
		{
			string lText = S ?? "";
			Index = global::System.Math.Max(1, global::System.Math.Min(Index, lText.Length + 1));
			S = lText.Insert(Index - 1, Source ?? "");
		}

		/// <summary>A character as a string.</summary>
		public static string WStrFromWChar(char C)
		{
			return C.ToString();
		}

		/// <summary>The whole part of X, towards zero.</summary>
		public static long Trunc(double X)
		{
			return (long)global::System.Math.Truncate(X);
		}

		public static double Frac(double X)
		{
			return X - global::System.Math.Truncate(X);
		}

		public static double Int(double X)
		{
			return global::System.Math.Truncate(X);
		}

		/// <summary>The 1-based position of SubStr in S, 0 when absent.</summary>
		public static int Pos(string SubStr, string S)
		{
			if (string.IsNullOrEmpty(SubStr) || S == null)
				return 0;
			return S.IndexOf(SubStr, global::System.StringComparison.Ordinal) + 1;
		}

		/// <summary>
		/// Looks a resource string up by its key in the resources of the unit's assembly; null when
		/// no resource holds the key.
		/// </summary>
		public static string LoadResString(global::System.Type AUnit, string AKey)
		{
			foreach (string lName in AUnit.Assembly.GetManifestResourceNames())
			{
				if (!lName.EndsWith(".resources"))
					continue;
				string lText = new ResourceManager(lName.Substring(0, lName.Length - ".resources".Length), AUnit.Assembly).GetString(AKey);
				if (lText != null)
					return lText;
			}
			return null;
		}

		/// <summary>
		/// The helper object of the given helper type for an instance: one per instance and helper
		/// type, with FInstance set to the instance.
		/// </summary>
		public static object GetHelperInstance(object AInstance, global::System.Type AHelperType)
		{
			Dictionary<global::System.Type, TClassHelperBase> lHelpers = FHelpers.GetOrCreateValue(AInstance);
			TClassHelperBase lHelper;
			if (!lHelpers.TryGetValue(AHelperType, out lHelper))
			{
				lHelper = (TClassHelperBase)TActivatorHelper.CreateInstance(AHelperType, null);
				lHelper.FInstance = AInstance;
				lHelpers.Add(AHelperType, lHelper);
			}
			return lHelper;
		}
	}
}
