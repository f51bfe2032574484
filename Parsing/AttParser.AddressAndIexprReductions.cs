/*
 * Builds the semantic values for address and integer-expression productions of a parser that runs
 * on the FSharp.Text parsing runtime. Each nested class is a function object whose Invoke reads
 * the right-hand-side symbol values of one production from the parse state by 1-based position,
 * then returns a new tree node boxed as object. The EA32 and EA64 groups assemble memory operands
 * from a displacement expression, an optional base register and an optional scaled index. They
 * fill in a literal zero displacement when the production has none, and a scale of 1 when no scale
 * is read. The Iexpr group builds identifier and integer leaves plus unary and binary nodes of the
 * same Iexpr type the address builders take as displacement. No class here has fields or shared
 * state, so any instance of a reduction behaves the same as another.
 */
using System.Numerics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Text;
using Microsoft.FSharp.Text.Parsing;

public static partial class AttParser
{
    internal sealed partial class Ea32BaseIndex : FSharpFunc<IParseState, object>
    {
        /// <summary>
        /// Reads two R32 values at positions 2 and 4 and returns an EA32 with a literal zero
        /// displacement, the first register as base and the second as index with scale 1; for
        /// registers r and s this gives EA32(Int 0, Some base r, Some (s, 1)).
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            // GetInput counts the production's symbols from 1; UnboxGeneric raises an
            // InvalidCastException if the value stored at that position is not an R32, so the
            // positions read here must match the grammar rule exactly.
            X64instr.R32 _2 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R32>(parseState.GetInput(2));
            X64instr.R32 _4 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R32>(parseState.GetInput(4));
            // The first argument of NewEA32 is a plain Iexpr rather than an option, so a
            // production with no displacement still needs an explicit Int zero node.
            X64instr.Iexpr r1 = X64instr.Iexpr.NewInt(NumericLiterals.NumericLiteralI.FromZero<BigInteger>());
            FSharpOption<X64instr.EAbase<X64instr.R32>> r3 = FSharpOption<X64instr.EAbase<X64instr.R32>>.Some(new X64instr.EAbase<X64instr.R32>(_2));
            // Scale 1L stands for an index read without a multiplier; the scaled variants below
            // take the scale from the input instead.
            FSharpOption<X64instr.EAscaledIndex<X64instr.R32>> r4 = FSharpOption<X64instr.EAscaledIndex<X64instr.R32>>.Some(new X64instr.EAscaledIndex<X64instr.R32>(_4, 1L));
            return X64instr.M.NewEA32(r1, r3, r4);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea32BaseIndexScaled : FSharpFunc<IParseState, object>
    {
        /// <summary>
        /// Parameterless and internal: the reduction holds no state, so only code in this assembly
        /// creates it and every instance acts alike.
        /// </summary>
        internal Ea32BaseIndexScaled() { }

        /// <summary>
        /// Same shape as Ea32BaseIndex but the scale is read from position 6; for registers r, s
        /// and scale 4 the result is EA32(Int 0, Some base r, Some (s, 4)).
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.R32 _2 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R32>(parseState.GetInput(2));
            X64instr.R32 _4 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R32>(parseState.GetInput(4));
            // The direct cast unboxes the BigInteger token value; a value of any other type at
            // position 6 raises an InvalidCastException.
            BigInteger _6 = (BigInteger)parseState.GetInput(6);
            X64instr.Iexpr r1 = X64instr.Iexpr.NewInt(NumericLiterals.NumericLiteralI.FromZero<BigInteger>());
            FSharpOption<X64instr.EAbase<X64instr.R32>> r3 = FSharpOption<X64instr.EAbase<X64instr.R32>>.Some(new X64instr.EAbase<X64instr.R32>(_2));
            // The explicit BigInteger-to-long conversion raises an OverflowException when the
            // scale lies outside the long range, for example 2^63, so no node is built in that
            // case; values such as 2 or 8 pass through unchanged.
            FSharpOption<X64instr.EAscaledIndex<X64instr.R32>> r4 = FSharpOption<X64instr.EAscaledIndex<X64instr.R32>>.Some(new X64instr.EAscaledIndex<X64instr.R32>(_4, (long)_6));
            return X64instr.M.NewEA32(r1, r3, r4);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea32Absolute : FSharpFunc<IParseState, object>
    {
        internal Ea32Absolute() { }

        /// <summary>
        /// Returns an EA32 made only of the displacement expression at position 1 after Simplify,
        /// with no base and no index; both options are passed as null, which is how FSharpOption
        /// represents None.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _1 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1));
            BigInteger _6 = (BigInteger)parseState.GetInput(6);
            // Simplify is called here at construction, so the stored displacement is whatever
            // Simplify returns for the parsed tree, not the tree itself.
            return X64instr.M.NewEA32(_1.Simplify, null, null);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea32DisplacementIndexScaled : FSharpFunc<IParseState, object>
    {
        internal Ea32DisplacementIndexScaled() { }

        /// <summary>
        /// Combines a displacement with an index and no base: the expression at position 1 is
        /// simplified, the R32 at position 4 becomes the index and the BigInteger at position 6 its
        /// scale.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _1 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1));
            X64instr.R32 _4 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R32>(parseState.GetInput(4));
            BigInteger _6 = (BigInteger)parseState.GetInput(6);
            // Example: displacement 8, register s and scale 2 give EA32(Simplify 8, None, Some (s,
            // 2)).
            X64instr.Iexpr r1 = _1.Simplify;
            FSharpOption<X64instr.EAscaledIndex<X64instr.R32>> r3 = FSharpOption<X64instr.EAscaledIndex<X64instr.R32>>.Some(new X64instr.EAscaledIndex<X64instr.R32>(_4, (long)_6));
            // The middle argument is the base option; null leaves it as None while the third
            // argument carries the index.
            return X64instr.M.NewEA32(r1, null, r3);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea32Reduction10 : FSharpFunc<IParseState, object>
    {
        internal Ea32Reduction10() { }

        /// <summary>
        /// Wraps the expression at position 1 in the K32eip case of M; unlike the EA32 builders it
        /// passes the expression as parsed, without calling Simplify.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _1 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1));
            return X64instr.M.NewK32eip(_1);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea32DisplacementBase : FSharpFunc<IParseState, object>
    {
        internal Ea32DisplacementBase() { }

        /// <summary>
        /// Builds an EA32 from the simplified displacement at position 1 and the R32 at position 3
        /// as base, with no index; displacement 16 and register r give EA32(Simplify 16, Some base
        /// r, None).
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _1 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1));
            X64instr.R32 _3 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R32>(parseState.GetInput(3));
            return X64instr.M.NewEA32(_1.Simplify, FSharpOption<X64instr.EAbase<X64instr.R32>>.Some(new X64instr.EAbase<X64instr.R32>(_3)), null);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea32DisplacementBaseAlt : FSharpFunc<IParseState, object>
    {
        internal Ea32DisplacementBaseAlt() { }

        /// <summary>
        /// Produces the same node as Ea32DisplacementBase from symbols at the same positions 1 and
        /// 3, so both productions yield equal operands for equal input.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _1 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1));
            X64instr.R32 _3 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R32>(parseState.GetInput(3));
            return X64instr.M.NewEA32(_1.Simplify, FSharpOption<X64instr.EAbase<X64instr.R32>>.Some(new X64instr.EAbase<X64instr.R32>(_3)), null);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea32DisplacementBaseSkipped : FSharpFunc<IParseState, object>
    {
        internal Ea32DisplacementBaseSkipped() { }

        /// <summary>
        /// Reads the displacement at position 1 and the base at position 3, giving EA32(Simplify d,
        /// Some base r, None) with no index, the same shape as Ea32DisplacementBase.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _1 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1));
            X64instr.R32 _3 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R32>(parseState.GetInput(3));
            BigInteger _7 = (BigInteger)parseState.GetInput(7);
            return X64instr.M.NewEA32(_1.Simplify, FSharpOption<X64instr.EAbase<X64instr.R32>>.Some(new X64instr.EAbase<X64instr.R32>(_3)), null);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea32DisplacementBaseIndex : FSharpFunc<IParseState, object>
    {
        internal Ea32DisplacementBaseIndex() { }

        /// <summary>
        /// Full displacement, base and index form with the scale fixed at 1: expression at position
        /// 1, base R32 at 3, index R32 at 5.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _1 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1));
            X64instr.R32 _3 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R32>(parseState.GetInput(3));
            X64instr.R32 _5 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R32>(parseState.GetInput(5));
            X64instr.Iexpr r1 = _1.Simplify;
            FSharpOption<X64instr.EAbase<X64instr.R32>> r3 = FSharpOption<X64instr.EAbase<X64instr.R32>>.Some(new X64instr.EAbase<X64instr.R32>(_3));
            // Scale 1L again marks an index read without a multiplier.
            FSharpOption<X64instr.EAscaledIndex<X64instr.R32>> r4 = FSharpOption<X64instr.EAscaledIndex<X64instr.R32>>.Some(new X64instr.EAscaledIndex<X64instr.R32>(_5, 1L));
            return X64instr.M.NewEA32(r1, r3, r4);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea32DisplacementBaseIndexScaled : FSharpFunc<IParseState, object>
    {
        internal Ea32DisplacementBaseIndexScaled() { }

        /// <summary>
        /// Like Ea32DisplacementBaseIndex but the scale comes from position 7; displacement 4,
        /// registers r and s, and scale 8 give EA32(Simplify 4, Some base r, Some (s, 8)).
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _1 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1));
            X64instr.R32 _3 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R32>(parseState.GetInput(3));
            X64instr.R32 _5 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R32>(parseState.GetInput(5));
            BigInteger _7 = (BigInteger)parseState.GetInput(7);
            X64instr.Iexpr r1 = _1.Simplify;
            FSharpOption<X64instr.EAbase<X64instr.R32>> r3 = FSharpOption<X64instr.EAbase<X64instr.R32>>.Some(new X64instr.EAbase<X64instr.R32>(_3));
            // The long conversion throws an OverflowException for a scale outside the long range
            // before any node is built.
            FSharpOption<X64instr.EAscaledIndex<X64instr.R32>> r4 = FSharpOption<X64instr.EAscaledIndex<X64instr.R32>>.Some(new X64instr.EAscaledIndex<X64instr.R32>(_5, (long)_7));
            return X64instr.M.NewEA32(r1, r3, r4);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea64Reduction1 : FSharpFunc<IParseState, object>
    {
        internal Ea64Reduction1() { }

        /// <summary>
        /// Returns an EA64 with a literal zero displacement and neither base nor index, the
        /// emptiest operand built in this file.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            BigInteger _5 = (BigInteger)parseState.GetInput(5);
            // Zero comes from the F# numeric-literal helper FromZero, which yields BigInteger zero
            // for the Int case.
            X64instr.Iexpr r1 = X64instr.Iexpr.NewInt(NumericLiterals.NumericLiteralI.FromZero<BigInteger>());
            return X64instr.M.NewEA64(r1, null, null);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea64IndexScaled : FSharpFunc<IParseState, object>
    {
        internal Ea64IndexScaled() { }

        /// <summary>
        /// R64 counterpart of an index-only operand with no displacement: the R64 at position 3 is
        /// the index, the BigInteger at 5 its scale, and the displacement is Int zero; register s
        /// with scale 2 gives EA64(Int 0, None, Some (s, 2)).
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.R64 _3 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R64>(parseState.GetInput(3));
            BigInteger _5 = (BigInteger)parseState.GetInput(5);
            X64instr.Iexpr r1 = X64instr.Iexpr.NewInt(NumericLiterals.NumericLiteralI.FromZero<BigInteger>());
            // As in the R32 builders, the scale conversion to long fails with an OverflowException
            // for values outside the long range.
            FSharpOption<X64instr.EAscaledIndex<X64instr.R64>> r3 = FSharpOption<X64instr.EAscaledIndex<X64instr.R64>>.Some(new X64instr.EAscaledIndex<X64instr.R64>(_3, (long)_5));
            return X64instr.M.NewEA64(r1, null, r3);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea64Base : FSharpFunc<IParseState, object>
    {
        internal Ea64Base() { }

        /// <summary>
        /// Base-only operand: the R64 at position 2 becomes the base, with a zero displacement and
        /// no index.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.R64 _2 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R64>(parseState.GetInput(2));
            X64instr.Iexpr r1 = X64instr.Iexpr.NewInt(NumericLiterals.NumericLiteralI.FromZero<BigInteger>());
            FSharpOption<X64instr.EAbase<X64instr.R64>> r3 = FSharpOption<X64instr.EAbase<X64instr.R64>>.Some(new X64instr.EAbase<X64instr.R64>(_2));
            // Ea64BaseAlt and Ea64BaseSkipped build the node the same way, so the three
            // productions yield equal operands for the same register.
            return X64instr.M.NewEA64(r1, r3, null);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea64BaseAlt : FSharpFunc<IParseState, object>
    {
        internal Ea64BaseAlt() { }

        /// <summary>
        /// Same result as Ea64Base, from the register at position 2.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.R64 _2 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R64>(parseState.GetInput(2));
            X64instr.Iexpr r1 = X64instr.Iexpr.NewInt(NumericLiterals.NumericLiteralI.FromZero<BigInteger>());
            FSharpOption<X64instr.EAbase<X64instr.R64>> r3 = FSharpOption<X64instr.EAbase<X64instr.R64>>.Some(new X64instr.EAbase<X64instr.R64>(_2));
            return X64instr.M.NewEA64(r1, r3, null);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea64BaseSkipped : FSharpFunc<IParseState, object>
    {
        internal Ea64BaseSkipped() { }

        /// <summary>
        /// Base register read from position 2; the node has a zero displacement and no index, equal
        /// to the result of Ea64Base.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.R64 _2 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R64>(parseState.GetInput(2));
            BigInteger _6 = (BigInteger)parseState.GetInput(6);
            X64instr.Iexpr r1 = X64instr.Iexpr.NewInt(NumericLiterals.NumericLiteralI.FromZero<BigInteger>());
            FSharpOption<X64instr.EAbase<X64instr.R64>> r3 = FSharpOption<X64instr.EAbase<X64instr.R64>>.Some(new X64instr.EAbase<X64instr.R64>(_2));
            return X64instr.M.NewEA64(r1, r3, null);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea64BaseIndex : FSharpFunc<IParseState, object>
    {
        internal Ea64BaseIndex() { }

        /// <summary>
        /// R64 base at position 2 and index at position 4, with the scale fixed at 1 and a zero
        /// displacement.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.R64 _2 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R64>(parseState.GetInput(2));
            X64instr.R64 _4 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R64>(parseState.GetInput(4));
            X64instr.Iexpr r1 = X64instr.Iexpr.NewInt(NumericLiterals.NumericLiteralI.FromZero<BigInteger>());
            FSharpOption<X64instr.EAbase<X64instr.R64>> r3 = FSharpOption<X64instr.EAbase<X64instr.R64>>.Some(new X64instr.EAbase<X64instr.R64>(_2));
            FSharpOption<X64instr.EAscaledIndex<X64instr.R64>> r4 = FSharpOption<X64instr.EAscaledIndex<X64instr.R64>>.Some(new X64instr.EAscaledIndex<X64instr.R64>(_4, 1L));
            return X64instr.M.NewEA64(r1, r3, r4);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea64BaseIndexScaled : FSharpFunc<IParseState, object>
    {
        internal Ea64BaseIndexScaled() { }

        /// <summary>
        /// Scale read from position 6; registers r, s and scale 4 give EA64(Int 0, Some base r,
        /// Some (s, 4)).
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.R64 _2 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R64>(parseState.GetInput(2));
            X64instr.R64 _4 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R64>(parseState.GetInput(4));
            BigInteger _6 = (BigInteger)parseState.GetInput(6);
            X64instr.Iexpr r1 = X64instr.Iexpr.NewInt(NumericLiterals.NumericLiteralI.FromZero<BigInteger>());
            FSharpOption<X64instr.EAbase<X64instr.R64>> r3 = FSharpOption<X64instr.EAbase<X64instr.R64>>.Some(new X64instr.EAbase<X64instr.R64>(_2));
            // An OverflowException is raised here for a scale beyond the long range.
            FSharpOption<X64instr.EAscaledIndex<X64instr.R64>> r4 = FSharpOption<X64instr.EAscaledIndex<X64instr.R64>>.Some(new X64instr.EAscaledIndex<X64instr.R64>(_4, (long)_6));
            return X64instr.M.NewEA64(r1, r3, r4);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea64Absolute : FSharpFunc<IParseState, object>
    {
        internal Ea64Absolute() { }

        /// <summary>
        /// Displacement-only EA64: the expression at position 1 is simplified and both register
        /// options are None.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _1 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1));
            BigInteger _6 = (BigInteger)parseState.GetInput(6);
            return X64instr.M.NewEA64(_1.Simplify, null, null);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea64DisplacementIndexScaled : FSharpFunc<IParseState, object>
    {
        internal Ea64DisplacementIndexScaled() { }

        /// <summary>
        /// Displacement plus scaled index and no base, reading the expression at position 1, the
        /// R64 at 4 and the scale at 6.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _1 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1));
            X64instr.R64 _4 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R64>(parseState.GetInput(4));
            BigInteger _6 = (BigInteger)parseState.GetInput(6);
            X64instr.Iexpr r1 = _1.Simplify;
            // Displacement 32, register s and scale 8 give EA64(Simplify 32, None, Some (s, 8)).
            FSharpOption<X64instr.EAscaledIndex<X64instr.R64>> r3 = FSharpOption<X64instr.EAscaledIndex<X64instr.R64>>.Some(new X64instr.EAscaledIndex<X64instr.R64>(_4, (long)_6));
            return X64instr.M.NewEA64(r1, null, r3);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea64Reduction10 : FSharpFunc<IParseState, object>
    {
        internal Ea64Reduction10() { }

        /// <summary>
        /// Wraps the expression at position 1 as parsed in the K64rip case of M, with no Simplify
        /// call, in the same way Ea32Reduction10 builds K32eip.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _1 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1));
            return X64instr.M.NewK64rip(_1);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea64DisplacementBase : FSharpFunc<IParseState, object>
    {
        internal Ea64DisplacementBase() { }

        /// <summary>
        /// Simplified displacement at position 1 with the R64 at position 3 as base and no index.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _1 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1));
            X64instr.R64 _3 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R64>(parseState.GetInput(3));
            return X64instr.M.NewEA64(_1.Simplify, FSharpOption<X64instr.EAbase<X64instr.R64>>.Some(new X64instr.EAbase<X64instr.R64>(_3)), null);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea64DisplacementBaseAlt : FSharpFunc<IParseState, object>
    {
        internal Ea64DisplacementBaseAlt() { }

        /// <summary>
        /// Same node as Ea64DisplacementBase for the same positions 1 and 3.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _1 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1));
            X64instr.R64 _3 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R64>(parseState.GetInput(3));
            return X64instr.M.NewEA64(_1.Simplify, FSharpOption<X64instr.EAbase<X64instr.R64>>.Some(new X64instr.EAbase<X64instr.R64>(_3)), null);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea64DisplacementBaseSkipped : FSharpFunc<IParseState, object>
    {
        internal Ea64DisplacementBaseSkipped() { }

        /// <summary>
        /// Reads the displacement at position 1 and the base at position 3; the resulting node has
        /// no index.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _1 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1));
            X64instr.R64 _3 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R64>(parseState.GetInput(3));
            BigInteger _7 = (BigInteger)parseState.GetInput(7);
            return X64instr.M.NewEA64(_1.Simplify, FSharpOption<X64instr.EAbase<X64instr.R64>>.Some(new X64instr.EAbase<X64instr.R64>(_3)), null);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea64DisplacementBaseIndex : FSharpFunc<IParseState, object>
    {
        internal Ea64DisplacementBaseIndex() { }

        /// <summary>
        /// All three parts: displacement at position 1, base at 3 and index at 5, with the scale
        /// fixed at 1.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _1 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1));
            X64instr.R64 _3 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R64>(parseState.GetInput(3));
            X64instr.R64 _5 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R64>(parseState.GetInput(5));
            X64instr.Iexpr r1 = _1.Simplify;
            FSharpOption<X64instr.EAbase<X64instr.R64>> r3 = FSharpOption<X64instr.EAbase<X64instr.R64>>.Some(new X64instr.EAbase<X64instr.R64>(_3));
            // The index gets scale 1L because this production supplies no scale value.
            FSharpOption<X64instr.EAscaledIndex<X64instr.R64>> r4 = FSharpOption<X64instr.EAscaledIndex<X64instr.R64>>.Some(new X64instr.EAscaledIndex<X64instr.R64>(_5, 1L));
            return X64instr.M.NewEA64(r1, r3, r4);
        }
    }

    [global::System.Serializable]
    internal sealed class Ea64DisplacementBaseIndexScaled : FSharpFunc<IParseState, object>
    {
        internal Ea64DisplacementBaseIndexScaled() { }

        /// <summary>
        /// Scale read from position 7: displacement 8, registers r and s, and scale 2 give
        /// EA64(Simplify 8, Some base r, Some (s, 2)).
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _1 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1));
            X64instr.R64 _3 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R64>(parseState.GetInput(3));
            X64instr.R64 _5 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R64>(parseState.GetInput(5));
            BigInteger _7 = (BigInteger)parseState.GetInput(7);
            X64instr.Iexpr r1 = _1.Simplify;
            FSharpOption<X64instr.EAbase<X64instr.R64>> r3 = FSharpOption<X64instr.EAbase<X64instr.R64>>.Some(new X64instr.EAbase<X64instr.R64>(_3));
            // The long conversion raises an OverflowException for scales outside the long range,
            // as in the other scaled builders.
            FSharpOption<X64instr.EAscaledIndex<X64instr.R64>> r4 = FSharpOption<X64instr.EAscaledIndex<X64instr.R64>>.Some(new X64instr.EAscaledIndex<X64instr.R64>(_5, (long)_7));
            return X64instr.M.NewEA64(r1, r3, r4);
        }
    }

    [global::System.Serializable]
    internal sealed class IdentifierLeaf : FSharpFunc<IParseState, object>
    {
        internal IdentifierLeaf() { }

        /// <summary>
        /// Turns the string token at position 1 into an identifier leaf by wrapping it in Id and
        /// then in the Id case of Iexpr.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            string _1 = (string)parseState.GetInput(1);
            return X64instr.Iexpr.NewId(new X64instr.Id(_1));
        }
    }

    [global::System.Serializable]
    internal sealed class IexprReduction2 : FSharpFunc<IParseState, object>
    {
        internal IexprReduction2() { }

        /// <summary>
        /// Integer literal leaf: the BigInteger token at position 1 becomes Iexpr.Int with no range
        /// limit, since BigInteger is unbounded; in this file the range is checked only where a
        /// scale is converted to long.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            BigInteger _1 = (BigInteger)parseState.GetInput(1);
            return X64instr.Iexpr.NewInt(_1);
        }
    }

    [global::System.Serializable]
    internal sealed class IexprReduction3 : FSharpFunc<IParseState, object>
    {
        internal IexprReduction3() { }

        /// <summary>
        /// Returns the Iexpr at position 2 unchanged, so the symbols around it in the production
        /// add no node to the tree.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _2 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(2));
            return _2;
        }
    }

    [global::System.Serializable]
    internal sealed class IexprReduction4 : FSharpFunc<IParseState, object>
    {
        internal IexprReduction4() { }

        /// <summary>
        /// Same pass-through of the expression at position 2, for a second production.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _2 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(2));
            return _2;
        }
    }

    [global::System.Serializable]
    internal sealed class ArithmeticNegation : FSharpFunc<IParseState, object>
    {
        internal ArithmeticNegation() { }

        /// <summary>
        /// Wraps the expression at position 2 in a unary node tagged A_NEG without evaluating it,
        /// so an operand Int 5 gives Unary(A_NEG, Int 5) rather than Int -5.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _2 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(2));
            return X64instr.Iexpr.NewUnary(X64instr.IunaryOp.A_NEG, _2);
        }
    }

    [global::System.Serializable]
    internal sealed class BitwiseNegation : FSharpFunc<IParseState, object>
    {
        internal BitwiseNegation() { }

        /// <summary>
        /// Wraps the expression at position 2 in a unary node tagged B_NEG; the operand is kept as
        /// a tree and nothing is computed here.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _2 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(2));
            return X64instr.Iexpr.NewUnary(X64instr.IunaryOp.B_NEG, _2);
        }
    }

    [global::System.Serializable]
    internal sealed class AdditionExpr : FSharpFunc<IParseState, object>
    {
        internal AdditionExpr() { }

        /// <summary>
        /// Builds Binary(A_ADD, left, right) from the expressions at positions 1 and 3 in that
        /// order; operands a and b give Binary(A_ADD, a, b).
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _1 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1));
            X64instr.Iexpr _3 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(3));
            return X64instr.Iexpr.NewBinary(X64instr.IbinaryOp.A_ADD, _1, _3);
        }
    }

    [global::System.Serializable]
    internal sealed class IexprReduction8 : FSharpFunc<IParseState, object>
    {
        internal IexprReduction8() { }

        /// <summary>
        /// Subtraction node with operands kept in source order, which matters because A_SUB is not
        /// commutative: Int 10 at position 1 and Int 3 at position 3 give Binary(A_SUB, Int 10, Int
        /// 3), not the reverse.
        /// </summary>
        public override object Invoke(IParseState parseState)
        {
            X64instr.Iexpr _1 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1));
            X64instr.Iexpr _3 = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(3));
            return X64instr.Iexpr.NewBinary(X64instr.IbinaryOp.A_SUB, _1, _3);
        }
    }

    [global::System.Serializable]
    internal sealed partial class IexprReduction9 : FSharpFunc<IParseState, object>
    {
        /// <summary>
        /// Internal like the other constructors here, so only code in this assembly creates the
        /// reduction object.
        /// </summary>
        internal IexprReduction9() { }
    }
}
