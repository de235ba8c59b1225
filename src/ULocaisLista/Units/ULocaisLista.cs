/*
 * Contains only a static constructor, which initializes the Delphi System unit, ClassHelpers,
 * UDados and ULocaisEdicao, in that order, so their static fields are set up before this class is
 * used.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Runtime.CompilerServices;
using Garvezo.WindowsCE.Units;
using UDados.Units;
using ULocaisEdicao.Units;

namespace ULocaisLista.Units
{
    public sealed class ULocaisLista
    {
        static ULocaisLista()
        {
            TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            TRuntimeHelpersHelper.RunClassConstructor(typeof(ClassHelpers).TypeHandle);
            TRuntimeHelpersHelper.RunClassConstructor(typeof(UDados.Units.UDados).TypeHandle);
            TRuntimeHelpersHelper.RunClassConstructor(typeof(ULocaisEdicao.Units.ULocaisEdicao).TypeHandle);
        }
    }
}
