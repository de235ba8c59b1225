/*
 * Checks the helper routines of UFerramentas and UDados directly, with no screens opened.
 * SetVariaveis runs before every test because the expected results use a comma as decimal
 * separator and dates written as dd/mm/yyyy.
 */
using Borland.Vcl.Units;
using Xunit;

/// <summary>
/// The rules that the jobs rest on, in UFerramentas and UDados, read with the number and date formats
/// that the program sets when it starts.
/// </summary>
public class RulesTests
{
    public RulesTests()
    {
        UDados.Units.UDados.SetVariaveis();
    }

    [Fact]
    public void DecimalToBaseAndBaseToDecimalConvertThirteenDigitsBothWays()
    {
        const string Decimal = "0123456789";
        const string Base36 = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        Assert.Equal("9999999999999", UFerramentas.Units.UFerramentas.DecimalToBase(9999999999999, Decimal));
        // 1295 is 35 × 36 + 35, and Z is digit 35 of the base-36 alphabet, so it is written ZZ.
        Assert.Equal("ZZ", UFerramentas.Units.UFerramentas.DecimalToBase(1295, Base36));
        Assert.Equal(1295, UFerramentas.Units.UFerramentas.BaseToDecimal("ZZ", Base36));
        // A thirteen-digit number comes back unchanged after converting to base 36 and back.
        Assert.Equal(2160010012345, UFerramentas.Units.UFerramentas.BaseToDecimal(
            UFerramentas.Units.UFerramentas.DecimalToBase(2160010012345, Base36), Base36));
    }

    [Fact]
    public void CalculaDAC11WeighsTheDigitsTwoToNineFromTheRight()
    {
        // For 261533, the digits from the right (3,3,5,1,6,2) times weights 2 to 7 sum to 90; 90
        // mod 11 is 2, and 11 − 2 gives 9. For 111111111 the weights run 2 to 9 and then 2 again,
        // summing to 46, which also leaves remainder 2.
        Assert.Equal("9", UFerramentas.Units.UFerramentas.CalculaDAC11("261533"));
        Assert.Equal("9", UFerramentas.Units.UFerramentas.CalculaDAC11("111111111"));
        // A remainder of 0 or 1 gives 0.
        Assert.Equal("0", UFerramentas.Units.UFerramentas.CalculaDAC11("6"));
    }

    [Fact]
    public void PadLeftAndStringOfFillAndCutToTheLength()
    {
        // The fill repeats and is cut to the length, so ab repeated and cut at five characters
        // gives ababa.
        Assert.Equal("ababa", UFerramentas.Units.UFerramentas.StringOf("ab", 5));
        // Spaces around the text are removed before the fill is put in front; a longer text keeps
        // its first characters, and an empty fill leaves the text as it is.
        Assert.Equal("00012", UFerramentas.Units.UFerramentas.PadLeft(" 12 ", 5, "0"));
        Assert.Equal("1234", UFerramentas.Units.UFerramentas.PadLeft("123456", 4, "0"));
        Assert.Equal("12", UFerramentas.Units.UFerramentas.PadLeft("12", 5, ""));
    }

    [Fact]
    public void IncludeBackslashEndsAPathWithOneBackslash()
    {
        // Blank text gives a single backslash, and a path that already ends with one gets no
        // second.
        Assert.Equal("\\", UFerramentas.Units.UFerramentas.IncludeBackslash("  "));
        Assert.Equal("C:\\Dados\\", UFerramentas.Units.UFerramentas.IncludeBackslash("C:\\Dados\\"));
    }

    [Fact]
    public void StrToNumberTakesAPointOrACommaAndGivesZeroForText()
    {
        Assert.Equal(1234.5, UFerramentas.Units.UFerramentas.StrToNumber("1234,5"));
        Assert.Equal(1234.5, UFerramentas.Units.UFerramentas.StrToNumber("1234.5"));
        // Text that is not a number gives 0 rather than an error.
        Assert.Equal(0, UFerramentas.Units.UFerramentas.StrToNumber("abc"));
    }

    [Fact]
    public void UDateToDateReadsYearMonthDayAndGivesTheZeroDateOtherwise()
    {
        Assert.Equal(SysUtils.EncodeDate(2024, 3, 5), UFerramentas.Units.UFerramentas.UDateToDate("2024-03-05"));
        // An impossible date and one without two-digit month and day both give 30/12/1899, which
        // is day 0 of the OLE date scale that EncodeDate builds on.
        Assert.Equal(SysUtils.EncodeDate(1899, 12, 30), UFerramentas.Units.UFerramentas.UDateToDate("2024-02-31"));
        Assert.Equal(SysUtils.EncodeDate(1899, 12, 30), UFerramentas.Units.UFerramentas.UDateToDate("2024-3-5"));
    }

    [Fact]
    public void IsDateAndIsNumberAcceptEmptyAndBrazilianFormsOnly()
    {
        // An empty field counts as a valid date and number; otherwise a date must be a real
        // dd/mm/yyyy date, so 29/02 passes in the leap year 2024 and fails in 2023.
        Assert.True(UFerramentas.Units.UFerramentas.IsDate(""));
        Assert.True(UFerramentas.Units.UFerramentas.IsDate("29/02/2024"));
        Assert.False(UFerramentas.Units.UFerramentas.IsDate("2024-02-29"));
        Assert.False(UFerramentas.Units.UFerramentas.IsDate("29/02/2023"));
        Assert.True(UFerramentas.Units.UFerramentas.IsNumber(""));
        Assert.True(UFerramentas.Units.UFerramentas.IsNumber("1234,5"));
        Assert.False(UFerramentas.Units.UFerramentas.IsNumber("12x"));
    }

    [Fact]
    public void IndiceSituacaoFindsEachConditionAndGivesMinusOneForOthers()
    {
        Assert.Equal(0, UDados.Units.UDados.IndiceSituacao("EX"));
        Assert.Equal(5, UDados.Units.UDados.IndiceSituacao("PE"));
        // A code that is not a condition gives -1.
        Assert.Equal(-1, UDados.Units.UDados.IndiceSituacao("XX"));
    }

    [Fact]
    public void VerRegistroRefusesABlankCodeAndOneOfAnotherModule()
    {
        Assert.False(UDados.Units.UDados.VerRegistro("   "));
        Assert.False(UDados.Units.UDados.VerRegistro("7QX2K9PLM3"));
    }
}
