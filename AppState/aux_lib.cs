/*
 * Holds one shared BigIntConverter each for bases 2, 8, 10 and 16, all built together by the
 * static constructor the first time the class is touched; the base2bigintconv, base8bigintconv,
 * base10bigintconv and base16bigintconv properties of ConvertMisc hand out these same instances.
 * Being readonly, the fields are never replaced after that constructor runs.
 */
using System.Diagnostics;
using static CyteNia.Aux.ConvertMisc;

namespace AppState
{
    // This type is used to store the top-level 'let' bindings of the
    // 'ConvertMisc' module.
    internal
    static
    class
    RadixConverterRegistry



    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal
        static
        readonly
        BigIntConverter Base2Converter;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal
        static
        readonly
        BigIntConverter Base8Converter;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal
        static
        readonly
        BigIntConverter Base10Converter;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal
        static
        readonly
        BigIntConverter Base16Converter;

        static
        RadixConverterRegistry()


        {
            Base2Converter = new BigIntConverter(2);
            Base8Converter = new BigIntConverter(8);
            Base10Converter = new BigIntConverter(10);
            Base16Converter = new BigIntConverter(16);
        }
    }
}
