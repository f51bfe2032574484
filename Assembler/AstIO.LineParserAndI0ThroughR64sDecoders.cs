/*
 * Turns JSON values into assembler AST lines and x64 instruction records. LineParser reads a tag
 * from a value and looks up the field count and parser registered for that tag. When the count
 * matches, it hands the whole value to that parser. Otherwise it formats an arity error and feeds
 * the tag, both counts and the value one at a time through the FirstArgBinder, SecondArgBinder and
 * LastArgBinder chain. The remaining decoder classes each hold one or two element decoders and
 * build one X64instr.Instr case from indexes 1 and 2 of a JSON array, without reading index 0.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Value = DataFormats.JSON.Value;
using ILine = Ast.ILine;

public static partial class AstIO
{
    internal partial class LastArgBinder : FSharpFunc<int, FSharpFunc<Value, ILine>>
    {
        /// <summary>
        /// Supplies the third curried argument, which on LineParser's error path is the expected
        /// element count, to Captured3. It then wraps the resulting Value-to-ILine function in
        /// LineBind1, so only the final Value argument remains to be applied.
        /// </summary>
        public override FSharpFunc<Value, ILine> Invoke(int arg)
        {
            return new LineBind1(Captured3.Invoke(arg));
        }
    }

    /// <summary>
    /// Second link of the curried chain. It holds a function still waiting for two ints and a
    /// Value, and each call fixes the first of those ints, which on LineParser's error path is the
    /// actual element count x.Length.
    /// </summary>
    [Serializable]
    internal class SecondArgBinder : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ILine>>>
    {
        /// <summary>
        /// Hidden from debugger variable views. Invoke only reads this field, so one binder can be
        /// invoked many times with different ints.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ILine>>> Captured2;

        internal SecondArgBinder(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ILine>>> captured2)
        {
            this.Captured2 = captured2;
        }

        /// <summary>
        /// Returns a new LastArgBinder on each call rather than changing this instance, so partial
        /// applications made with different counts share no state.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<Value, ILine>> Invoke(int arg)
        {
            return new LastArgBinder(Captured2.Invoke(arg));
        }
    }

    /// <summary>
    /// Head of the chain that LineParser passes to InvokeFast. It accepts the tag string and passes
    /// the rest of the curried report function down to a SecondArgBinder.
    /// </summary>
    [Serializable]
    internal class FirstArgBinder : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ILine>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ILine>>>> Captured1;

        internal FirstArgBinder(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ILine>>>> captured1)
        {
            this.Captured1 = captured1;
        }

        /// <summary>
        /// Applying the tag leaves a function that still needs both counts and the value.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ILine>>> Invoke(string arg)
        {
            return new SecondArgBinder(Captured1.Invoke(arg));
        }
    }

    /// <summary>
    /// Dispatches one JSON-encoded line to the parser registered for its tag, after checking that
    /// the number of fields matches what the tag expects.
    /// </summary>
    [Serializable]
    internal class LineParser : FSharpFunc<Value, ILine>
    {
        /// <summary>
        /// Maps a tag to a pair: Item1 is how many fields must follow the tag in an array, and
        /// Item2 is the parser that receives the whole value, tag included.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<Value, ILine>>> UCdict;

        internal LineParser(Dictionary<string, Tuple<int, FSharpFunc<Value, ILine>>> ucDict)
        {
            this.UCdict = ucDict;
        }

        public override ILine Invoke(Value x)
        {
            // A bare string is its own tag and carries no fields; any other value must hold the
            // tag at index 0.
            Value tagValue = x.IsString ? x : x[0];
            string tag = DataFormats.JSON.String_of_Value(tagValue);
            // The Dictionary indexer throws KeyNotFoundException for a tag with no entry, so an
            // unknown tag never reaches the arity check.
            Tuple<int, FSharpFunc<Value, ILine>> entry = UCdict[tag];
            int arity = entry.Item1;
            FSharpFunc<Value, ILine> parse = entry.Item2;

            // A bare string is accepted only when its tag expects zero fields. An array is
            // accepted only when its length is the field count plus one for the tag. For example,
            // a tag registered with arity 2 accepts a three-element array of tag, field, field,
            // while a two-element array fails with got 2 expected 3.
            if ((x.IsString && arity == 0) || x.Length == arity + 1)
            {
                return parse.Invoke(x);
            }

            // The four specifiers consume, in order, the tag, the actual length, the expected
            // length and the value itself. This matches the tuple type argument of string, int,
            // int, Value.
            var format = new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ILine>>>>, Unit, string, ILine, Tuple<string, int, int, Value>>(
                "parse error Ast.ILine.%s: wrong arity: got %d expected %d (%A)");
            // PrintFormatToStringThen builds the message and passes the finished string to the
            // ThrowLineError continuation, whose ILine result becomes this method's result. The
            // report it returns is curried over the four format arguments.
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ILine>>>> report =
                PrintfModule.PrintFormatToStringThen<ILine, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ILine>>>>>(
                    new ThrowLineError(), format);
            // InvokeFast applies the four arguments in order. Because FirstArgBinder is a plain
            // FSharpFunc, they pass through the chain one at a time: the tag to FirstArgBinder,
            // the actual length to SecondArgBinder, the expected length to LastArgBinder, and the
            // value to whatever LastArgBinder returns.
            return FSharpFunc<string, int>.InvokeFast<int, Value, ILine>(new FirstArgBinder(report), tag, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Decodes an instruction whose only payload is the I0 operand at index 1. Index 0 and anything
    /// after index 1 are not read, so the array needs at least two elements.
    /// </summary>
    [Serializable]
    internal class NullaryInstrDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_I0> OperandI0;

        internal NullaryInstrDecoder(FSharpFunc<Value, X64instr.I_I0> operandI0)
        {
            this.OperandI0 = operandI0;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewI0(OperandI0.Invoke(x[1]));
        }
    }

    /// <summary>
    /// Same shape as NullaryInstrDecoder, but wraps the decoded element at index 1 in the V0 case.
    /// </summary>
    [Serializable]
    internal class VectorNullaryInstrDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_V0> OperandV0;

        internal VectorNullaryInstrDecoder(FSharpFunc<Value, X64instr.I_V0> operandV0)
        {
            this.OperandV0 = operandV0;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewV0(OperandV0.Invoke(x[1]));
        }
    }

    /// <summary>
    /// Decodes a three-element layout: index 1 goes to OperandC and index 2 to ArgsExpr. The
    /// S-shaped arguments here are built over X64instr.Iexpr rather than over a register or memory
    /// type.
    /// </summary>
    [Serializable]
    internal class ControlFlowInstrDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_C> OperandC;
        public FSharpFunc<Value, X64instr.Iargs_S<X64instr.Iexpr>> ArgsExpr;

        internal ControlFlowInstrDecoder(FSharpFunc<Value, X64instr.I_C> operandC, FSharpFunc<Value, X64instr.Iargs_S<X64instr.Iexpr>> argsExpr)
        {
            this.OperandC = operandC;
            this.ArgsExpr = argsExpr;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            // C# evaluates the arguments left to right, so the operand decoder runs before the
            // argument decoder. If it throws, index 2 is never decoded. The same order holds for
            // every two-field decoder below.
            return X64instr.Instr.NewC(OperandC.Invoke(x[1]), ArgsExpr.Invoke(x[2]));
        }
    }

    /// <summary>
    /// First of the D-form memory decoders for 8, 16, 32 and 64 bits. Each pairs an operand decoder
    /// with an Iargs_D decoder typed by the matching memory width, and reads only indexes 1 and 2.
    /// </summary>
    [Serializable]
    internal class Mem8dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_M8d> OperandM8d;
        public FSharpFunc<Value, X64instr.Iargs_D<X64instr.M8>> ArgsM8d;

        internal Mem8dDecoder(FSharpFunc<Value, X64instr.I_M8d> operandM8d, FSharpFunc<Value, X64instr.Iargs_D<X64instr.M8>> argsM8d)
        {
            this.OperandM8d = operandM8d;
            this.ArgsM8d = argsM8d;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewM8d(OperandM8d.Invoke(x[1]), ArgsM8d.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 16-bit member of the D-form memory family; only the operand and width types differ from
    /// Mem8dDecoder.
    /// </summary>
    [Serializable]
    internal class Mem16dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_M16d> OperandM16d;
        public FSharpFunc<Value, X64instr.Iargs_D<X64instr.M16>> ArgsM16d;

        internal Mem16dDecoder(FSharpFunc<Value, X64instr.I_M16d> operandM16d, FSharpFunc<Value, X64instr.Iargs_D<X64instr.M16>> argsM16d)
        {
            this.OperandM16d = operandM16d;
            this.ArgsM16d = argsM16d;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewM16d(OperandM16d.Invoke(x[1]), ArgsM16d.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 32-bit member of the D-form memory family, built over M32.
    /// </summary>
    [Serializable]
    internal class Mem32dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_M32d> OperandM32d;
        public FSharpFunc<Value, X64instr.Iargs_D<X64instr.M32>> ArgsM32d;

        internal Mem32dDecoder(FSharpFunc<Value, X64instr.I_M32d> operandM32d, FSharpFunc<Value, X64instr.Iargs_D<X64instr.M32>> argsM32d)
        {
            this.OperandM32d = operandM32d;
            this.ArgsM32d = argsM32d;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewM32d(OperandM32d.Invoke(x[1]), ArgsM32d.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 64-bit member of the D-form memory family, built over M64.
    /// </summary>
    [Serializable]
    internal class Mem64dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_M64d> OperandM64d;
        public FSharpFunc<Value, X64instr.Iargs_D<X64instr.M64>> ArgsM64d;

        internal Mem64dDecoder(FSharpFunc<Value, X64instr.I_M64d> operandM64d, FSharpFunc<Value, X64instr.Iargs_D<X64instr.M64>> argsM64d)
        {
            this.OperandM64d = operandM64d;
            this.ArgsM64d = argsM64d;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewM64d(OperandM64d.Invoke(x[1]), ArgsM64d.Invoke(x[2]));
        }
    }

    /// <summary>
    /// Start of the DS-form memory decoders. The argument decoder produces Iargs_DS instead of
    /// Iargs_D; otherwise the handling of indexes 1 and 2 matches the D form.
    /// </summary>
    [Serializable]
    internal class Mem8dsDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_M8ds> OperandM8ds;
        public FSharpFunc<Value, X64instr.Iargs_DS<X64instr.M8>> ArgsM8ds;

        internal Mem8dsDecoder(FSharpFunc<Value, X64instr.I_M8ds> operandM8ds, FSharpFunc<Value, X64instr.Iargs_DS<X64instr.M8>> argsM8ds)
        {
            this.OperandM8ds = operandM8ds;
            this.ArgsM8ds = argsM8ds;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewM8ds(OperandM8ds.Invoke(x[1]), ArgsM8ds.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 16-bit DS-form memory decoder, built over M16.
    /// </summary>
    [Serializable]
    internal class Mem16dsDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_M16ds> OperandM16ds;
        public FSharpFunc<Value, X64instr.Iargs_DS<X64instr.M16>> ArgsM16ds;

        internal Mem16dsDecoder(FSharpFunc<Value, X64instr.I_M16ds> operandM16ds, FSharpFunc<Value, X64instr.Iargs_DS<X64instr.M16>> argsM16ds)
        {
            this.OperandM16ds = operandM16ds;
            this.ArgsM16ds = argsM16ds;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewM16ds(OperandM16ds.Invoke(x[1]), ArgsM16ds.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 32-bit DS-form memory decoder, built over M32.
    /// </summary>
    [Serializable]
    internal class Mem32dsDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_M32ds> OperandM32ds;
        public FSharpFunc<Value, X64instr.Iargs_DS<X64instr.M32>> ArgsM32ds;

        internal Mem32dsDecoder(FSharpFunc<Value, X64instr.I_M32ds> operandM32ds, FSharpFunc<Value, X64instr.Iargs_DS<X64instr.M32>> argsM32ds)
        {
            this.OperandM32ds = operandM32ds;
            this.ArgsM32ds = argsM32ds;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewM32ds(OperandM32ds.Invoke(x[1]), ArgsM32ds.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 64-bit DS-form memory decoder, built over M64.
    /// </summary>
    [Serializable]
    internal class Mem64dsDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_M64ds> OperandM64ds;
        public FSharpFunc<Value, X64instr.Iargs_DS<X64instr.M64>> ArgsM64ds;

        internal Mem64dsDecoder(FSharpFunc<Value, X64instr.I_M64ds> operandM64ds, FSharpFunc<Value, X64instr.Iargs_DS<X64instr.M64>> argsM64ds)
        {
            this.OperandM64ds = operandM64ds;
            this.ArgsM64ds = argsM64ds;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewM64ds(OperandM64ds.Invoke(x[1]), ArgsM64ds.Invoke(x[2]));
        }
    }

    /// <summary>
    /// Widest DS-form memory decoder, built over M128. Its field layout and index use match the
    /// narrower DS decoders.
    /// </summary>
    [Serializable]
    internal class Mem128dsDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_M128ds> OperandM128ds;
        public FSharpFunc<Value, X64instr.Iargs_DS<X64instr.M128>> ArgsM128ds;

        internal Mem128dsDecoder(FSharpFunc<Value, X64instr.I_M128ds> operandM128ds, FSharpFunc<Value, X64instr.Iargs_DS<X64instr.M128>> argsM128ds)
        {
            this.OperandM128ds = operandM128ds;
            this.ArgsM128ds = argsM128ds;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewM128ds(OperandM128ds.Invoke(x[1]), ArgsM128ds.Invoke(x[2]));
        }
    }

    /// <summary>
    /// Register counterpart of the D-form memory decoders: index 1 holds the R8d operand and index
    /// 2 the Iargs_D arguments over R8.
    /// </summary>
    [Serializable]
    internal class Reg8dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R8d> OperandR8d;
        public FSharpFunc<Value, X64instr.Iargs_D<X64instr.R8>> ArgsR8d;

        internal Reg8dDecoder(FSharpFunc<Value, X64instr.I_R8d> operandR8d, FSharpFunc<Value, X64instr.Iargs_D<X64instr.R8>> argsR8d)
        {
            this.OperandR8d = operandR8d;
            this.ArgsR8d = argsR8d;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR8d(OperandR8d.Invoke(x[1]), ArgsR8d.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 16-bit D-form register decoder, built over R16.
    /// </summary>
    [Serializable]
    internal class Reg16dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R16d> OperandR16d;
        public FSharpFunc<Value, X64instr.Iargs_D<X64instr.R16>> ArgsR16d;

        internal Reg16dDecoder(FSharpFunc<Value, X64instr.I_R16d> operandR16d, FSharpFunc<Value, X64instr.Iargs_D<X64instr.R16>> argsR16d)
        {
            this.OperandR16d = operandR16d;
            this.ArgsR16d = argsR16d;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR16d(OperandR16d.Invoke(x[1]), ArgsR16d.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 32-bit D-form register decoder, built over R32.
    /// </summary>
    [Serializable]
    internal class Reg32dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R32d> OperandR32d;
        public FSharpFunc<Value, X64instr.Iargs_D<X64instr.R32>> ArgsR32d;

        internal Reg32dDecoder(FSharpFunc<Value, X64instr.I_R32d> operandR32d, FSharpFunc<Value, X64instr.Iargs_D<X64instr.R32>> argsR32d)
        {
            this.OperandR32d = operandR32d;
            this.ArgsR32d = argsR32d;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR32d(OperandR32d.Invoke(x[1]), ArgsR32d.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 64-bit end of the D-form register family, built over R64.
    /// </summary>
    [Serializable]
    internal class Reg64dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R64d> OperandR64d;
        public FSharpFunc<Value, X64instr.Iargs_D<X64instr.R64>> ArgsR64d;

        internal Reg64dDecoder(FSharpFunc<Value, X64instr.I_R64d> operandR64d, FSharpFunc<Value, X64instr.Iargs_D<X64instr.R64>> argsR64d)
        {
            this.OperandR64d = operandR64d;
            this.ArgsR64d = argsR64d;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR64d(OperandR64d.Invoke(x[1]), ArgsR64d.Invoke(x[2]));
        }
    }

    /// <summary>
    /// The DS-form register decoders for 8 to 64 bits start here. Like the memory ones, they differ
    /// from the D form only in building Iargs_DS.
    /// </summary>
    [Serializable]
    internal class Reg8dsDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R8ds> OperandR8ds;
        public FSharpFunc<Value, X64instr.Iargs_DS<X64instr.R8>> ArgsR8ds;

        internal Reg8dsDecoder(FSharpFunc<Value, X64instr.I_R8ds> operandR8ds, FSharpFunc<Value, X64instr.Iargs_DS<X64instr.R8>> argsR8ds)
        {
            this.OperandR8ds = operandR8ds;
            this.ArgsR8ds = argsR8ds;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR8ds(OperandR8ds.Invoke(x[1]), ArgsR8ds.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 16-bit DS-form register decoder, built over R16.
    /// </summary>
    [Serializable]
    internal class Reg16dsDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R16ds> OperandR16ds;
        public FSharpFunc<Value, X64instr.Iargs_DS<X64instr.R16>> ArgsR16ds;

        internal Reg16dsDecoder(FSharpFunc<Value, X64instr.I_R16ds> operandR16ds, FSharpFunc<Value, X64instr.Iargs_DS<X64instr.R16>> argsR16ds)
        {
            this.OperandR16ds = operandR16ds;
            this.ArgsR16ds = argsR16ds;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR16ds(OperandR16ds.Invoke(x[1]), ArgsR16ds.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 32-bit DS-form register decoder, built over R32.
    /// </summary>
    [Serializable]
    internal class Reg32dsDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R32ds> OperandR32ds;
        public FSharpFunc<Value, X64instr.Iargs_DS<X64instr.R32>> ArgsR32ds;

        internal Reg32dsDecoder(FSharpFunc<Value, X64instr.I_R32ds> operandR32ds, FSharpFunc<Value, X64instr.Iargs_DS<X64instr.R32>> argsR32ds)
        {
            this.OperandR32ds = operandR32ds;
            this.ArgsR32ds = argsR32ds;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR32ds(OperandR32ds.Invoke(x[1]), ArgsR32ds.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 64-bit end of the DS-form register family, built over R64.
    /// </summary>
    [Serializable]
    internal class Reg64dsDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R64ds> OperandR64ds;
        public FSharpFunc<Value, X64instr.Iargs_DS<X64instr.R64>> ArgsR64ds;

        internal Reg64dsDecoder(FSharpFunc<Value, X64instr.I_R64ds> operandR64ds, FSharpFunc<Value, X64instr.Iargs_DS<X64instr.R64>> argsR64ds)
        {
            this.OperandR64ds = operandR64ds;
            this.ArgsR64ds = argsR64ds;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR64ds(OperandR64ds.Invoke(x[1]), ArgsR64ds.Invoke(x[2]));
        }
    }

    /// <summary>
    /// Builds the NR64s case and is the only decoder here whose argument type is NR64. Index 1
    /// feeds the operand decoder and index 2 the argument decoder.
    /// </summary>
    [Serializable]
    internal class NearReg64Decoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_NR64s> OperandNR64s;
        public FSharpFunc<Value, X64instr.Iargs_S<X64instr.NR64>> ArgsNR64s;

        internal NearReg64Decoder(FSharpFunc<Value, X64instr.I_NR64s> operandNR64s, FSharpFunc<Value, X64instr.Iargs_S<X64instr.NR64>> argsNR64s)
        {
            this.OperandNR64s = operandNR64s;
            this.ArgsNR64s = argsNR64s;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            // Both the near-register and the near-memory forms use S-shaped arguments, like the C
            // and the source register (R8s to R64s) cases.
            return X64instr.Instr.NewNR64s(OperandNR64s.Invoke(x[1]), ArgsNR64s.Invoke(x[2]));
        }
    }

    /// <summary>
    /// Near-memory counterpart of NearReg64Decoder, built over NM64 with the same use of indexes 1
    /// and 2.
    /// </summary>
    [Serializable]
    internal class NearMem64Decoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_NM64s> OperandNM64s;
        public FSharpFunc<Value, X64instr.Iargs_S<X64instr.NM64>> ArgsNM64s;

        internal NearMem64Decoder(FSharpFunc<Value, X64instr.I_NM64s> operandNM64s, FSharpFunc<Value, X64instr.Iargs_S<X64instr.NM64>> argsNM64s)
        {
            this.OperandNM64s = operandNM64s;
            this.ArgsNM64s = argsNM64s;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewNM64s(OperandNM64s.Invoke(x[1]), ArgsNM64s.Invoke(x[2]));
        }
    }

    /// <summary>
    /// Builds the R8s case and, like the other decoders here, never reads index 0.
    /// </summary>
    [Serializable]
    internal class Reg8sDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R8s> OperandR8s;
        public FSharpFunc<Value, X64instr.Iargs_S<X64instr.R8>> ArgsR8s;

        internal Reg8sDecoder(FSharpFunc<Value, X64instr.I_R8s> operandR8s, FSharpFunc<Value, X64instr.Iargs_S<X64instr.R8>> argsR8s)
        {
            this.OperandR8s = operandR8s;
            this.ArgsR8s = argsR8s;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            // Source register form with S-shaped arguments. The 16-, 32- and 64-bit variants below
            // follow the same two-field layout.
            return X64instr.Instr.NewR8s(OperandR8s.Invoke(x[1]), ArgsR8s.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 16-bit source-register decoder, built over R16.
    /// </summary>
    [Serializable]
    internal class Reg16sDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R16s> OperandR16s;
        public FSharpFunc<Value, X64instr.Iargs_S<X64instr.R16>> ArgsR16s;

        internal Reg16sDecoder(FSharpFunc<Value, X64instr.I_R16s> operandR16s, FSharpFunc<Value, X64instr.Iargs_S<X64instr.R16>> argsR16s)
        {
            this.OperandR16s = operandR16s;
            this.ArgsR16s = argsR16s;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR16s(OperandR16s.Invoke(x[1]), ArgsR16s.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 32-bit source-register decoder, built over R32.
    /// </summary>
    [Serializable]
    internal class Reg32sDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R32s> OperandR32s;
        public FSharpFunc<Value, X64instr.Iargs_S<X64instr.R32>> ArgsR32s;

        internal Reg32sDecoder(FSharpFunc<Value, X64instr.I_R32s> operandR32s, FSharpFunc<Value, X64instr.Iargs_S<X64instr.R32>> argsR32s)
        {
            this.OperandR32s = operandR32s;
            this.ArgsR32s = argsR32s;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR32s(OperandR32s.Invoke(x[1]), ArgsR32s.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 64-bit source-register decoder, built over R64. Its operand is read from index 1 and its
    /// S-shaped arguments from index 2.
    /// </summary>
    [Serializable]
    internal class Reg64sDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R64s> OperandR64s;
        public FSharpFunc<Value, X64instr.Iargs_S<X64instr.R64>> ArgsR64s;

        internal Reg64sDecoder(FSharpFunc<Value, X64instr.I_R64s> operandR64s, FSharpFunc<Value, X64instr.Iargs_S<X64instr.R64>> argsR64s)
        {
            this.OperandR64s = operandR64s;
            this.ArgsR64s = argsR64s;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR64s(OperandR64s.Invoke(x[1]), ArgsR64s.Invoke(x[2]));
        }
    }
}
