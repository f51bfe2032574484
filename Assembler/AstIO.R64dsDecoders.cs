using Microsoft.FSharp.Core;

public static partial class AstIO
{
    internal partial class R32dsArityErrorThrower : Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_R32ds>
    {
        /// <summary>
        /// This is the continuation for the arity error formatter. It always throws with the
        /// formatted message, so the declared return type is never produced.
        /// </summary>
        public override X64instr.I_R32ds Invoke(string message)
        {
            throw new System.Exception(message);
        }
    }
    /// <summary>
    /// This wrapper and the next three rebuild the curried formatter one argument at a time (name,
    /// then actual length, then expected length, then the value). Each Invoke forwards to the inner
    /// function and wraps the partial result in the next wrapper, so the order of the arguments
    /// must match the order of the placeholders in the format string.
    /// </summary>
    [System.Serializable]
    internal class ValueInvoker : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds> Inner;

        internal ValueInvoker(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds> inner)
        {
            this.Inner = inner;
        }
        public override X64instr.I_R32ds Invoke(DataFormats.JSON.Value value)
        {
            return this.Inner.Invoke(value);
        }
    }
    [System.Serializable]
    internal class IntValueInvoker : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds>> Inner;

        internal IntValueInvoker(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds>> inner)
        {
            this.Inner = inner;
        }
        /// <summary>
        /// Despite the parameter name, this receives whatever int comes second in the curried
        /// chain. Only argument position matters here, not the name.
        /// </summary>
        public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds> Invoke(int expected)
        {
            Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds> tupledArg = this.Inner.Invoke(expected);
            return new AstIO.ValueInvoker(tupledArg);
        }
    }
    [System.Serializable]
    internal class IntIntValueInvoker : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds>>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds>>> Inner;

        internal IntIntValueInvoker(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds>>> inner)
        {
            this.Inner = inner;
        }
        /// <summary>
        /// Despite the parameter name, this receives the first int in the curried chain. Only
        /// argument position matters here, not the name.
        /// </summary>
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds>> Invoke(int actual)
        {
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds>> tupledArg = this.Inner.Invoke(actual);
            return new AstIO.IntValueInvoker(tupledArg);
        }
    }
    [System.Serializable]
    internal class StringIntIntValueInvoker : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds>>>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds>>>> Inner;

        internal StringIntIntValueInvoker(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds>>>> inner)
        {
            this.Inner = inner;
        }
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds>>> Invoke(string name)
        {
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds>>> tupledArg = this.Inner.Invoke(name);
            return new AstIO.IntIntValueInvoker(tupledArg);
        }
    }
    /// <summary>
    /// This parser dispatches X64instr.I_R32ds cases by tag name. Each dictionary entry pairs a
    /// case's operand count with the parser for that case.
    /// </summary>
    [System.Serializable]
    internal class JsonInstructionParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds>
    {
        /// <summary>
        /// Keys are case names compared with the dictionary's own comparer; the int in each entry
        /// is the operand count, not counting the tag.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds>>> M68_UCdict;

        internal JsonInstructionParser(System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds>>> M68_UCdict)
        {
            this.M68_UCdict = M68_UCdict;
        }
        public override X64instr.I_R32ds Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value tag;
            // A bare JSON string is the tag itself and stands for a case with no operands;
            // otherwise the value is an array whose first element is the tag and whose remaining
            // elements are the operands.
            if (x.IsString)
            {
                tag = x;
            }
            else
            {
                tag = x[0];
            }
            DataFormats.JSON.Value tagValue = tag;
            string caseName = DataFormats.JSON.String_of_Value(tagValue);
            // The dictionary indexer throws KeyNotFoundException for an unknown tag, so an
            // unrecognised instruction name never reaches the arity check or the formatted error
            // below.
            System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds>> tupledArg = this.M68_UCdict[caseName];
            int arity = tupledArg.Item1;
            Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds> caseParser = tupledArg.Item2;
            bool success;
            // A bare string passes only when the case takes zero operands. A string tag naming a
            // case that needs operands falls through to the length check, where x.Length is
            // compared against arity + 1.
            if (x.IsString)
            {
                success = arity == 0;
            }
            else
            {
                success = false;
            }
            bool success_1;
            if (success)
            {
                success_1 = true;
            }
            else
            {
                // An array must hold the tag plus exactly one element per operand. For example, a
                // case of arity 1 needs an array of length 2, such as a tag followed by one
                // operand object; an array of length 1 or 3 is rejected.
                success_1 = ((x.Length) == (arity + 1));
            }
            if (success_1)
            {
                // The whole value, tag included, is handed to the case parser, so case parsers
                // read their operands starting at index 1, not 0.
                return caseParser.Invoke(x);
            }
            else
            {
                // The format string takes the case name, the actual length, the expected length
                // and the offending value, in that order. PrintFormatToStringThen builds the
                // message and passes it to R32dsArityErrorThrower, which throws, so this branch never
                // returns normally.
                Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds>>>> formatter = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_R32ds, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds>>>>>(new AstIO.R32dsArityErrorThrower(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32ds>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_R32ds, System.Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_R32ds.%s: wrong arity: got %d expected %d (%A)"));
                // The expected count is arity + 1, because the tag occupies the first slot. For
                // example, a one-operand case given three elements reports "got 3 expected 2".
                return Microsoft.FSharp.Core.FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_R32ds>(new AstIO.StringIntIntValueInvoker(formatter), caseName, x.Length, arity + 1, x);
            }
        }
    }
    [System.Serializable]
    internal class DsArgsParser2 : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS<X64instr.R32>>
    {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R32> DsParser;

        internal DsArgsParser2(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R32> dsParser)
        {
            this.DsParser = dsParser;
        }
        /// <summary>
        /// This reads the "DS" field of an object operand. A missing field fails inside the JSON
        /// indexer, before DsParser runs.
        /// </summary>
        public override X64instr.Iargs_DS<X64instr.R32> Invoke(DataFormats.JSON.Value x)
        {
            return new X64instr.Iargs_DS<X64instr.R32>(this.DsParser.Invoke(x["DS"]));
        }
    }
    /// <summary>
    /// This parser and the other literal-operand parsers below rely on the dispatcher having
    /// already checked that the array length is 2. Index 1 then always exists, and it must be an
    /// object carrying a "K" field.
    /// </summary>
    [System.Serializable]
    internal class AdcqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KParser;

        internal AdcqParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> kParser)
        {
            this.KParser = kParser;
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value operand = x[1];
            // The "K" field is parsed as an Iexpr and then wrapped in Literal2, so the operand is
            // always stored as a literal and never as a register.
            return X64instr.I_R64ds.NewAdcq(new X64instr.Lit(this.KParser.Invoke(operand["K"])));
        }
    }
    [System.Serializable]
    internal class AddqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KParser;

        internal AddqParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> kParser)
        {
            this.KParser = kParser;
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value operand = x[1];
            return X64instr.I_R64ds.NewAddq(new X64instr.Lit(this.KParser.Invoke(operand["K"])));
        }
    }
    [System.Serializable]
    internal class AndqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KParser;

        internal AndqParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> kParser)
        {
            this.KParser = kParser;
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value operand = x[1];
            return X64instr.I_R64ds.NewAndq(new X64instr.Lit(this.KParser.Invoke(operand["K"])));
        }
    }
    /// <summary>
    /// This is a zero-operand case. The input is ignored and the shared case value is returned, so
    /// the tag alone, or an array of length 1, produces it.
    /// </summary>
    [System.Serializable]
    internal class BswapqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        internal BswapqParser()
        {
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R64ds.Bswapq;
        }
    }
    [System.Serializable]
    internal class BtcqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KParser;

        internal BtcqParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> kParser)
        {
            this.KParser = kParser;
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value operand = x[1];
            return X64instr.I_R64ds.NewBtcq(new X64instr.Lit(this.KParser.Invoke(operand["K"])));
        }
    }
    [System.Serializable]
    internal class BtrqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KParser;

        internal BtrqParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> kParser)
        {
            this.KParser = kParser;
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value operand = x[1];
            return X64instr.I_R64ds.NewBtrq(new X64instr.Lit(this.KParser.Invoke(operand["K"])));
        }
    }
    [System.Serializable]
    internal class BtsqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KParser;

        internal BtsqParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> kParser)
        {
            this.KParser = kParser;
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value operand = x[1];
            return X64instr.I_R64ds.NewBtsq(new X64instr.Lit(this.KParser.Invoke(operand["K"])));
        }
    }
    /// <summary>
    /// This is a zero-operand case. The input value is not read.
    /// </summary>
    [System.Serializable]
    internal class DecqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        internal DecqParser()
        {
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R64ds.Decq;
        }
    }
    [System.Serializable]
    internal class ImulqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KParser;

        internal ImulqParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> kParser)
        {
            this.KParser = kParser;
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value operand = x[1];
            return X64instr.I_R64ds.NewImulq(new X64instr.Lit(this.KParser.Invoke(operand["K"])));
        }
    }
    /// <summary>
    /// This is a zero-operand case. The input value is not read.
    /// </summary>
    [System.Serializable]
    internal class IncqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        internal IncqParser()
        {
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R64ds.Incq;
        }
    }
    /// <summary>
    /// This is a zero-operand case. The input value is not read.
    /// </summary>
    [System.Serializable]
    internal class NegqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        internal NegqParser()
        {
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R64ds.Negq;
        }
    }
    /// <summary>
    /// This is a zero-operand case. The input value is not read.
    /// </summary>
    [System.Serializable]
    internal class NotqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        internal NotqParser()
        {
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R64ds.Notq;
        }
    }
    [System.Serializable]
    internal class OrqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KParser;

        internal OrqParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> kParser)
        {
            this.KParser = kParser;
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value operand = x[1];
            return X64instr.I_R64ds.NewOrq(new X64instr.Lit(this.KParser.Invoke(operand["K"])));
        }
    }
    [System.Serializable]
    internal class RclqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KParser;

        internal RclqParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> kParser)
        {
            this.KParser = kParser;
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value operand = x[1];
            return X64instr.I_R64ds.NewRclq(new X64instr.Lit(this.KParser.Invoke(operand["K"])));
        }
    }
    [System.Serializable]
    internal class RcrqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KParser;

        internal RcrqParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> kParser)
        {
            this.KParser = kParser;
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value operand = x[1];
            return X64instr.I_R64ds.NewRcrq(new X64instr.Lit(this.KParser.Invoke(operand["K"])));
        }
    }
    [System.Serializable]
    internal class RolqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KParser;

        internal RolqParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> kParser)
        {
            this.KParser = kParser;
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value operand = x[1];
            return X64instr.I_R64ds.NewRolq(new X64instr.Lit(this.KParser.Invoke(operand["K"])));
        }
    }
    [System.Serializable]
    internal class RorqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KParser;

        internal RorqParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> kParser)
        {
            this.KParser = kParser;
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value operand = x[1];
            return X64instr.I_R64ds.NewRorq(new X64instr.Lit(this.KParser.Invoke(operand["K"])));
        }
    }
    [System.Serializable]
    internal class SarqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KParser;

        internal SarqParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> kParser)
        {
            this.KParser = kParser;
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value operand = x[1];
            return X64instr.I_R64ds.NewSarq(new X64instr.Lit(this.KParser.Invoke(operand["K"])));
        }
    }
    [System.Serializable]
    internal class SbbqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KParser;

        internal SbbqParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> kParser)
        {
            this.KParser = kParser;
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value operand = x[1];
            return X64instr.I_R64ds.NewSbbq(new X64instr.Lit(this.KParser.Invoke(operand["K"])));
        }
    }
    [System.Serializable]
    internal class ShlqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KParser;

        internal ShlqParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> kParser)
        {
            this.KParser = kParser;
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value operand = x[1];
            return X64instr.I_R64ds.NewShlq(new X64instr.Lit(this.KParser.Invoke(operand["K"])));
        }
    }
    [System.Serializable]
    internal class ShrqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KParser;

        internal ShrqParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> kParser)
        {
            this.KParser = kParser;
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value operand = x[1];
            return X64instr.I_R64ds.NewShrq(new X64instr.Lit(this.KParser.Invoke(operand["K"])));
        }
    }
    [System.Serializable]
    internal class SubqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KParser;

        internal SubqParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> kParser)
        {
            this.KParser = kParser;
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value operand = x[1];
            return X64instr.I_R64ds.NewSubq(new X64instr.Lit(this.KParser.Invoke(operand["K"])));
        }
    }
    [System.Serializable]
    internal class XorqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KParser;

        internal XorqParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> kParser)
        {
            this.KParser = kParser;
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value operand = x[1];
            return X64instr.I_R64ds.NewXorq(new X64instr.Lit(this.KParser.Invoke(operand["K"])));
        }
    }
    /// <summary>
    /// This is the R64DsInstr counterpart of R32dsArityErrorThrower. It always throws the formatted
    /// arity error message.
    /// </summary>
    [System.Serializable]
    internal class ThrowingR64Parser : Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_R64ds>
    {
        internal ThrowingR64Parser()
        {
        }
        public override X64instr.I_R64ds Invoke(string message)
        {
            throw new System.Exception(message);
        }
    }
    /// <summary>
    /// These four wrappers mirror the I_R32ds chain for R64DsInstr. They must keep the same
    /// argument order: name, then actual length, then expected length, then the value.
    /// </summary>
    [System.Serializable]
    internal class R64ValueInvoker : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds> Inner;

        internal R64ValueInvoker(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds> inner)
        {
            this.Inner = inner;
        }
        public override X64instr.I_R64ds Invoke(DataFormats.JSON.Value value)
        {
            return this.Inner.Invoke(value);
        }
    }
    [System.Serializable]
    internal class R64IntValueInvoker : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>> Inner;

        internal R64IntValueInvoker(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>> inner)
        {
            this.Inner = inner;
        }
        /// <summary>
        /// Despite the parameter name, this receives the second int in the chain.
        /// </summary>
        public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds> Invoke(int expected)
        {
            Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds> tupledArg = this.Inner.Invoke(expected);
            return new AstIO.R64ValueInvoker(tupledArg);
        }
    }
    [System.Serializable]
    internal class R64IntIntValueInvoker : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>>> Inner;

        internal R64IntIntValueInvoker(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>>> inner)
        {
            this.Inner = inner;
        }
        /// <summary>
        /// Despite the parameter name, this receives the first int in the chain.
        /// </summary>
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>> Invoke(int actual)
        {
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>> tupledArg = this.Inner.Invoke(actual);
            return new AstIO.R64IntValueInvoker(tupledArg);
        }
    }
    [System.Serializable]
    internal class R64StringIntIntValueInvoker : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>>>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>>>> Inner;

        internal R64StringIntIntValueInvoker(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>>>> inner)
        {
            this.Inner = inner;
        }
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>>> Invoke(string name)
        {
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>>> tupledArg = this.Inner.Invoke(name);
            return new AstIO.R64IntIntValueInvoker(tupledArg);
        }
    }
    [System.Serializable]
    internal partial class R64JsonInstructionParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>
    {
        /// <summary>
        /// This table maps each R64DsInstr case name to its operand count and case parser. The
        /// literal cases should be registered with a count of 1 and the no-operand cases with a
        /// count of 0; otherwise index 1 may be missing when a case parser reads it.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>>> M70_UCdict;

        internal R64JsonInstructionParser(System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64ds>>> M70_UCdict)
        {
            this.M70_UCdict = M70_UCdict;
        }
    }
}
