// Stand-in for the parts of the Borland Delphi for .NET runtime (Borland.Delphi) that this
// program calls. The runtime is outside code that no package registry serves; this is a small
// working replacement written from its callers here.
using System;
using System.Runtime.CompilerServices;

namespace Borland.Delphi
{
	/// <summary>Names the Delphi unit a class was declared in.</summary>
	public class TUnitNameAttribute : Attribute
	{
		public readonly string UnitName;
		public TUnitNameAttribute(string AUnitName) { UnitName = AUnitName; }
	}

	/// <summary>Marks a class as a class helper for the given type.</summary>
	public class TClassHelperAttribute : Attribute
	{
		public readonly Type HelpedType;
		public TClassHelperAttribute(Type AHelpedType) { HelpedType = AHelpedType; }
	}

	/// <summary>Marks a constant as the key of a resource string.</summary>
	public class TResourceKeyStringAttribute : Attribute
	{
	}

	/// <summary>Carries the Delphi method flags of a helper method.</summary>
	public class TMethodAttribute : Attribute
	{
		public readonly uint Flags;
		public TMethodAttribute(uint AFlags) { Flags = AFlags; }
	}

	/// <summary>Marks a double that Delphi declared as Extended.</summary>
	public class ExtendedAttribute : Attribute
	{
	}

	/// <summary>Names the Delphi alias a parameter was declared with.</summary>
	public class TAliasTypeAttribute : Attribute
	{
		public readonly Type AliasType;
		public TAliasTypeAttribute(Type AAliasType) { AliasType = AAliasType; }
	}

	/// <summary>Gives the bounds of a Delphi subrange type over an unsigned base type.</summary>
	public class TUInt32SubrangeAttribute : Attribute
	{
		public readonly uint MinValue;
		public readonly uint MaxValue;
		public readonly Type BaseType;
		public TUInt32SubrangeAttribute(uint AMinValue, uint AMaxValue, Type ABaseType)
		{
			MinValue = AMinValue;
			MaxValue = AMaxValue;
			BaseType = ABaseType;
		}
	}

	/// <summary>Marks an enum that stands for a Delphi subrange type.</summary>
	public class TSubrangeAttribute : Attribute
	{
	}

	/// <summary>A Delphi class reference (a "class of" value).</summary>
	public class ClassReference
	{
	}

	/// <summary>Base of the class helpers; FInstance is the object the helper serves.</summary>
	public class TClassHelperBase
	{
		public object FInstance;
	}

	/// <summary>Base of the metaclasses; FInstanceTypeHandle is the class they describe.</summary>
	public class TObjectType
	{
		protected RuntimeTypeHandle FInstanceTypeHandle;
	}

	public class TObjectHelper
	{
		/// <summary>Delphi's Free: disposes the object when it is disposable.</summary>
		public static void Free(object AObject)
		{
			IDisposable lDisposable = AObject as IDisposable;
			if (lDisposable != null)
				lDisposable.Dispose();
		}
	}

	public class TRuntimeHelpersHelper
	{
		/// <summary>Runs a unit's class constructor, once, as Delphi's unit initialization.</summary>
		public static void RunClassConstructor(RuntimeTypeHandle AType)
		{
			RuntimeHelpers.RunClassConstructor(AType);
		}
	}

	/// <summary>Delphi's TDateTime: the days since 1899-12-30, as in an OLE date.</summary>
	public struct TDateTime
	{
		internal readonly double FValue;

		internal TDateTime(double AValue) { FValue = AValue; }

		internal DateTime ToDateTime() { return DateTime.FromOADate(FValue); }

		/// <summary>Today, with no time of day.</summary>
		public static TDateTime TheDate() { return new TDateTime(DateTime.Today.ToOADate()); }

		public static bool operator ==(TDateTime ALeft, TDateTime ARight) { return ALeft.FValue == ARight.FValue; }

		public static bool operator !=(TDateTime ALeft, TDateTime ARight) { return ALeft.FValue != ARight.FValue; }
	}
}
