/*
 * Stateless helpers for the data layer. They cover positional number encoding over an arbitrary
 * alphabet, where the alphabet's length is the base and a character's position is its digit value,
 * a modulo-11 check digit, string padding and repetition, and lenient parsing of numbers and
 * dates. Parsing goes through Delphi SysUtils, so results depend on the DecimalSeparator and
 * ShortDateFormat globals. The only call between helpers is PadLeft using StringOf.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.CompilerServices;

namespace UFerramentas.Units
{
    public sealed class UFerramentas
    {
        //-----------------------------------------------------------------------------
        // Rotina DecimalToBase
        public static string DecimalToBase([Extended] double pDecimal, string pBase)
        {
            // Writes a whole number in the base given by pBase's length, using pBase's characters
            // as digits from value 0 upward. Zero or a negative input gives an empty string. For
            // example, 255 with 0123456789ABCDEF gives FF.
            double Decimal = default;
            int Base = default;
            int Coluna = default;
            double Divisao = default;
            string Numero = default;

            Decimal = pDecimal;
            Base = ((pBase != null) ? pBase.Length : 0);
            Numero = "";

            while (System.Convert.ToBoolean(Decimal > 0))
            {
                // Frac(D/B)*B is the remainder, +0.005 absorbs floating-point error before
                // truncation, and +1 turns it into a 1-based position. For 255 in base 16,
                // Frac(15.9375)*16 = 15, giving position 16, which is F.
                Coluna = (int)(Borland.Delphi.Units.System.Trunc(Borland.Delphi.Units.System.Frac(Decimal / Base) * Base + (double)0.005M) + 1L);
                Numero = Borland.Delphi.Units.System.WStrFromWChar(pBase[Coluna - 1]) + Numero;
                // Integer quotient for the next digit, nudged by 0.005 so a value like 14.9999
                // truncates to 15.
                Divisao = Decimal / Base + (double)0.005M;
                Decimal = Borland.Delphi.Units.System.Int(Divisao);
            }
            return Numero;
        }

        //-----------------------------------------------------------------------------
        // Rotina BaseToDecimal
        [return: Extended]
        public static double BaseToDecimal(string pNumero, string pBase)
        {
            // Reads pNumero right to left, adding each character's zero-based position in pBase
            // times the current power of the base. Empty input gives 0, and a character missing
            // from pBase has Pos 0, so it subtracts its weight. For example, FF in hex gives 15 +
            // 15*16 = 255.
            int Base = default;
            int I = default;
            double Peso = default;
            double Resposta = default;
            string Num = pNumero;

            Base = ((pBase != null) ? pBase.Length : 0);
            Resposta = 0;
            Peso = 1;
            I = ((Num != null) ? Num.Length : 0);

            while (I > 0)
            {
                Resposta = Resposta + (Borland.Delphi.Units.System.Pos(Borland.Delphi.Units.System.WStrFromWChar(Num[I - 1]), pBase) - 1) * Peso;
                I = I - 1;
                // Shrinks Num to the unread prefix, so Num[I - 1] is always its last character.
                Num = Borland.Delphi.Units.System.Copy(Num, 1, I);
                // Next power of the base, rounded to a whole number so error does not build up
                // over long inputs.
                Peso = Borland.Delphi.Units.System.Int(Peso * Base + (double)0.005M);
            }
            return Resposta;
        }

        //-----------------------------------------------------------------------------
        // Rotina CalculaDAC11
        public static string CalculaDAC11(string Source)
        {
            // Modulo-11 check digit. Digits are weighted 2 to 9 from the right, cycling back to 2.
            // A remainder of 0 or 1 gives 0; otherwise the result is 11 minus the remainder,
            // always a single digit, and an empty string gives 0. For example, 261533 gives
            // 3*2+3*3+5*4+1*5+6*6+2*7 = 90, 90 mod 11 = 2, so the result is 9. A non-digit
            // character makes StrToInt raise.
            int Peso = default;
            int Tam = default;
            int Valor = default;

            Valor = 0;
            Peso = 2;

            Tam = (Source != null) ? Source.Length : 0;
            if (Tam >= 1)
            {
                do
                {
                    Valor = Valor + Peso * SysUtils.StrToInt(Borland.Delphi.Units.System.Copy(Source, Tam, 1));
                    Peso++;
                    if (Peso == 10)
                        Peso = 2;
                    Tam = Tam - 1;
                }
                while (Tam != 0);
            }

            if (Valor % 11 < 2)
                return System.Convert.ToString(0);
            else
                return System.Convert.ToString(11 - Valor % 11);
        }

        //-----------------------------------------------------------------------------
        // Rotina IncludeBackslash
        public static string IncludeBackslash(string Path)
        {
            // Trims the path and appends a backslash unless its last character already is one.
            string Resposta = SysUtils.Trim(Path);

            if (Borland.Delphi.Units.System.Copy(Resposta, ((Resposta != null) ? Resposta.Length : 0), 1) != "\\")
                Resposta = Resposta + "\\";
            return Resposta;
        }

        //-----------------------------------------------------------------------------
        // Rotina PadLeft
        public static string PadLeft(string Source, int Len, string Filler)
        {
            // Trims Source, left-fills it with Filler up to Len characters, then keeps the
            // leftmost Len. For example, 123 with Len 6 and 0 gives 000123, and 1234567 with Len 4
            // gives 1234. A Len of zero or less returns the trimmed text, and an empty Filler
            // skips padding but still truncates.
            string Resposta = SysUtils.Trim(Source);
            if (Len > 0)
            {
                if (Borland.Delphi.Units.System.WStrCmp(Filler, "") != 0)
                    Resposta = StringOf(Filler, Len - ((Resposta != null) ? Resposta.Length : 0)) + Resposta;
                if ((Resposta != null ? Resposta.Length : 0) > Len)
                    Resposta = Borland.Delphi.Units.System.Copy(Resposta, 1, Len);
            }
            return Resposta;
        }

        //-----------------------------------------------------------------------------
        // Rotina StringOf
        public static string StringOf(string Source, int Len)
        {
            // Repeats Source until the result reaches Len, then cuts it to exactly Len. For
            // example, ab with Len 5 gives ababa. A Len of zero or less gives an empty string.
            string Resposta = "";
            while ((Resposta != null ? Resposta.Length : 0) < Len)
                Resposta = Resposta + Source;
            if ((Resposta != null ? Resposta.Length : 0) > Len)
                Resposta = Borland.Delphi.Units.System.Copy(Resposta, 1, Len);
            return Resposta;
        }

        //-----------------------------------------------------------------------------
        // Rotina StrToNumber
        [return: Extended]
        public static double StrToNumber(string Source)
        {
            // Accepts a comma or a point as the decimal mark by replacing the first ',' and then
            // the first '.' with the current DecimalSeparator before parsing. For example, 12.5
            // and 12,5 both parse to 12.5. Text that still fails to parse gives 0.
            int Posicao = default;
            double Resposta = default;
            string Texto = default;

            Texto = Source;
            Posicao = Borland.Delphi.Units.System.Pos(",", Texto);
            if (Posicao > 0)
            {
                Borland.Delphi.Units.System.Delete(ref Texto, Posicao, 1);
                Borland.Delphi.Units.System.Insert(SysUtils.DecimalSeparator, ref Texto, Posicao);
            }

            Posicao = Borland.Delphi.Units.System.Pos(".", Texto);
            if (Posicao > 0)
            {
                Borland.Delphi.Units.System.Delete(ref Texto, Posicao, 1);
                Borland.Delphi.Units.System.Insert(SysUtils.DecimalSeparator, ref Texto, Posicao);
            }

            Resposta = SysUtils.StrToFloatDef(Texto, 0.0);

            return Resposta;
        }

        //-----------------------------------------------------------------------------
        // Rotina UDateToDate
        public static TDateTime UDateToDate(string Source)
        {
            // Reads a 10-character year-month-day string by position: year from characters 1-4,
            // month from 6-7 and day from 9-10, ignoring whatever sits at 5 and 8. Any other
            // length, a non-numeric part (read as 0) or an impossible date falls back to the date
            // TDateTime holds as zero.
            int Ano = default;
            int Dia = default;
            int Mes = default;
            TDateTime Resposta = default;

            if ((Source != null ? Source.Length : 0) == 10)
            {
                Ano = SysUtils.StrToIntDef(Borland.Delphi.Units.System.Copy(Source, 1, 4), 0);
                Mes = SysUtils.StrToIntDef(Borland.Delphi.Units.System.Copy(Source, 6, 2), 0);
                Dia = SysUtils.StrToIntDef(Borland.Delphi.Units.System.Copy(Source, 9, 2), 0);

                try
                {
                    // EncodeDate raises on an invalid year, month or day, such as month 13 or day
                    // 31 in month 04, and the catch turns that into the fallback.
                    Resposta = SysUtils.EncodeDate((ushort)Ano, (ushort)Mes, (ushort)Dia);
                }
                catch (System.Exception)
                {
                    Resposta = SysUtils.EncodeDate(1899, 12, 30);
                }
            }
            else
                Resposta = SysUtils.EncodeDate(1899, 12, 30);
            return Resposta;
        }

        //-----------------------------------------------------------------------------
        // Rotina IsDate
        public static bool IsDate(string Source)
        {
            // Reports whether Source parses as a date under the current ShortDateFormat and
            // DateSeparator. An empty string counts as valid. Only EConvertError is caught, so any
            // other exception from StrToDate reaches the caller.
            bool Resposta = default;
            TDateTime Date = default;
            string Texto = default;

            Resposta = true;
            if (Borland.Delphi.Units.System.WStrCmp(Source, "") != 0)
            {
                try
                {
                    Date = SysUtils.StrToDate(Source);
                    SysUtils.DateTimeToString(ref Texto, SysUtils.ShortDateFormat, Date);
                    Source = Texto;
                }
                catch (EConvertError)
                {
                    Resposta = false;
                }
            }
            return Resposta;
        }

        //-----------------------------------------------------------------------------
        // Rotina IsNumber
        public static bool IsNumber(string Source)
        {
            // Same pattern as IsDate, applied to numbers. Empty text is valid, and anything
            // StrToFloat rejects with EConvertError is not. The decimal mark comes from
            // DecimalSeparator, so after SetVariaveis, 12,5 passes.
            bool Resposta = true;
            double Valor = default;
            if (Borland.Delphi.Units.System.WStrCmp(Source, "") != 0)
            {
                try
                {
                    Valor = SysUtils.StrToFloat(Source);
                    Source = SysUtils.FloatToStrF(Valor, TFloatFormat.ffGeneral, 15, 0);
                }
                catch (EConvertError)
                {
                    Resposta = false;
                }
            }
            return Resposta;
        }

        static UFerramentas()
        {
            // Initializes the Delphi System and SysUtils units first, because every helper here
            // calls into them.
            TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            TRuntimeHelpersHelper.RunClassConstructor(typeof(SysUtils).TypeHandle);
        }
    }
}
