/*
 * Declares small support types: a struct holding one string, a text comparison delegate, enums for
 * date part order and float formatting, and a bounded length range.
 */
namespace Borland.Vcl
{
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
internal struct StringHolder
{
	public string S;
}

public delegate bool TCompareTextProc(string AText, string AOther);

internal enum DateOrder : byte
{
	doMDY = 0,
	doDMY = 1,
	doYMD = 2,
}

public enum TFloatFormat : byte
{
	ffGeneral = 0,
	ffExponent = 1,
	ffFixed = 2,
	ffNumber = 3,
	ffCurrency = 4,
}

/// <summary>
/// The two members mark only the bounds, 1 to 2147483647, which equals int.MaxValue, so any value
/// in range also fits a signed int.
/// </summary>
[Borland.Delphi.TUInt32Subrange(1u, 2147483647u, typeof(uint))]
[Borland.Delphi.TSubrange]
public enum TSoundexLength : uint
{
	MinValue = 1u,
	MaxValue = 2147483647u,
}
}
