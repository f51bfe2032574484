/*
 * Turns JSON values into x64 instruction case values for three instruction families, I_XsXs,
 * I_XsXsM128ds and I_XsXsXd, and into their operand records. Each case has a small function
 * object. Most of them ignore their input and return a fixed case; the blend and compare parsers
 * read an immediate through an injected expression parser. The two dispatchers look up the case
 * name in a table of (arity, parser) pairs, check the element count and then hand the whole JSON
 * value to that parser. When the count is wrong, they build an F# printf formatter whose
 * continuation throws, and feed its four arguments through a chain of wrapper closures.
 */
using System;
using Microsoft.FSharp.Core;
using DataFormats;

public static partial class AstIO
{
    /// <summary>
    /// Ignores its JSON argument, so it returns the same case whether the dispatcher passes a bare
    /// string or an array. Each sibling factory below follows the same pattern with a different
    /// case.
    /// </summary>
    internal class VcomissFactory : FSharpFunc<JSON.Value, X64instr.I_XsXs>
    {
        internal VcomissFactory() : base() { }

        public override X64instr.I_XsXs Invoke(JSON.Value x)
        {
            return X64instr.I_XsXs.Vcomiss;
        }

    }

    internal class VucomisdFactory : FSharpFunc<JSON.Value, X64instr.I_XsXs>
    {
        internal VucomisdFactory() : base() { }

        public override X64instr.I_XsXs Invoke(JSON.Value x)
        {
            return X64instr.I_XsXs.Vucomisd;
        }

    }

    internal class VucomissFactory : FSharpFunc<JSON.Value, X64instr.I_XsXs>
    {
        internal VucomissFactory() : base() { }

        public override X64instr.I_XsXs Invoke(JSON.Value x)
        {
            return X64instr.I_XsXs.Vucomiss;
        }

    }

    internal class VpcmpistriFactory : FSharpFunc<JSON.Value, X64instr.I_XsXs>
    {
        internal VpcmpistriFactory() : base() { }

        public override X64instr.I_XsXs Invoke(JSON.Value x)
        {
            return X64instr.I_XsXs.Vpcmpistri;
        }

    }

    internal class VpcmpistrmFactory : FSharpFunc<JSON.Value, X64instr.I_XsXs>
    {
        internal VpcmpistrmFactory() : base() { }

        public override X64instr.I_XsXs Invoke(JSON.Value x)
        {
            return X64instr.I_XsXs.Vpcmpistrm;
        }

    }

    internal class VpcmpestriFactory : FSharpFunc<JSON.Value, X64instr.I_XsXs>
    {
        internal VpcmpestriFactory() : base() { }

        public override X64instr.I_XsXs Invoke(JSON.Value x)
        {
            return X64instr.I_XsXs.Vpcmpestri;
        }

    }

    internal class VpcmpestrmFactory : FSharpFunc<JSON.Value, X64instr.I_XsXs>
    {
        internal VpcmpestrmFactory() : base() { }

        public override X64instr.I_XsXs Invoke(JSON.Value x)
        {
            return X64instr.I_XsXs.Vpcmpestrm;
        }

    }

    internal class VmaskmovdquFactory : FSharpFunc<JSON.Value, X64instr.I_XsXs>
    {
        internal VmaskmovdquFactory() : base() { }

        public override X64instr.I_XsXs Invoke(JSON.Value x)
        {
            return X64instr.I_XsXs.Vmaskmovdqu;
        }

    }

    internal class PtestFactory : FSharpFunc<JSON.Value, X64instr.I_XsXs>
    {
        internal PtestFactory() : base() { }

        public override X64instr.I_XsXs Invoke(JSON.Value x)
        {
            return X64instr.I_XsXs.Ptest;
        }

    }

    internal class PcmpistriFactory : FSharpFunc<JSON.Value, X64instr.I_XsXs>
    {
        internal PcmpistriFactory() : base() { }

        public override X64instr.I_XsXs Invoke(JSON.Value x)
        {
            return X64instr.I_XsXs.Pcmpistri;
        }

    }

    internal class PcmpistrmFactory : FSharpFunc<JSON.Value, X64instr.I_XsXs>
    {
        internal PcmpistrmFactory() : base() { }

        public override X64instr.I_XsXs Invoke(JSON.Value x)
        {
            return X64instr.I_XsXs.Pcmpistrm;
        }

    }

    internal class PcmpestriFactory : FSharpFunc<JSON.Value, X64instr.I_XsXs>
    {
        internal PcmpestriFactory() : base() { }

        public override X64instr.I_XsXs Invoke(JSON.Value x)
        {
            return X64instr.I_XsXs.Pcmpestri;
        }

    }

    internal class PcmpestrmFactory : FSharpFunc<JSON.Value, X64instr.I_XsXs>
    {
        internal PcmpestrmFactory() : base() { }

        public override X64instr.I_XsXs Invoke(JSON.Value x)
        {
            return X64instr.I_XsXs.Pcmpestrm;
        }

    }

    /// <summary>
    /// Continuation for PrintFormatToStringThen: it receives the fully formatted arity message and
    /// throws it as an Exception. The I_XsXs return type only satisfies the formatter's signature;
    /// no value is ever returned.
    /// </summary>
    internal class MessageThrower : FSharpFunc<string, X64instr.I_XsXs>
    {
        internal MessageThrower() : base() { }

        public override X64instr.I_XsXs Invoke(string message)
        {
            throw new Exception(message);
        }

    }

    /// <summary>
    /// Last link of the argument chain: it forwards the JSON value to the formatter's final stage,
    /// where %A consumes it and the message is completed, which triggers MessageThrower.
    /// </summary>
    internal class ParseValueWrapper : FSharpFunc<JSON.Value, X64instr.I_XsXs>
    {
        public FSharpFunc<JSON.Value, X64instr.I_XsXs> Target;
        internal ParseValueWrapper(FSharpFunc<JSON.Value, X64instr.I_XsXs> target) : base()
        {
            this.Target = target;
        }

        public override X64instr.I_XsXs Invoke(JSON.Value arg40)
        {
            return this.Target.Invoke(arg40);
        }

    }

    /// <summary>
    /// Feeds the second %d (expected element count) to the formatter stage it wraps, and wraps the
    /// result so the %A argument passes through ParseValueWrapper next.
    /// </summary>
    internal class IntToValueClosure : FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXs>>
    {
        public FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXs>> Target;
        internal IntToValueClosure(FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXs>> target) : base()
        {
            this.Target = target;
        }

        public override FSharpFunc<JSON.Value, X64instr.I_XsXs> Invoke(int arg30)
        {
            return new ParseValueWrapper(Target.Invoke(arg30));
        }

    }

    /// <summary>
    /// Feeds the first %d (actual element count), then wraps the next stage in IntToValueClosure,
    /// keeping the argument order %s, %d, %d, %A.
    /// </summary>
    internal class IntPairClosure : FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXs>>>
    {
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXs>>> Target;
        internal IntPairClosure(FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXs>>> target) : base()
        {
            this.Target = target;
        }

        public override FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXs>> Invoke(int arg20)
        {
            return new IntToValueClosure(Target.Invoke(arg20));
        }

    }

    /// <summary>
    /// Outermost wrapper handed to InvokeFast: it applies the case name for %s and returns the next
    /// stage wrapped in IntPairClosure.
    /// </summary>
    internal class StringArgClosure2 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXs>>>>
    {
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXs>>>> Target;
        internal StringArgClosure2(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXs>>>> target) : base()
        {
            this.Target = target;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXs>>> Invoke(string arg10)
        {
            return new IntPairClosure(Target.Invoke(arg10));
        }

    }

    /// <summary>
    /// Dispatches a JSON value to the I_XsXs parser registered under its case name, after checking
    /// that the number of elements fits that case's arity.
    /// </summary>
    internal class InstrParser2 : FSharpFunc<JSON.Value, X64instr.I_XsXs>
    {
        /// <summary>
        /// Keyed by case name; Item1 is the number of arguments that follow the tag, and Item2 is
        /// the parser that receives the whole JSON value, tag included.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.I_XsXs>>> CaseTable;
        internal InstrParser2(System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.I_XsXs>>> caseTable) : base()
        {
            this.CaseTable = caseTable;
        }

        public override X64instr.I_XsXs Invoke(JSON.Value x)
        {
            JSON.Value tag;
            // A bare string is itself the tag; otherwise the tag is the first array element and
            // any arguments follow it.
            if (x.IsString)
            {
                tag = x;
            }
            else
            {
                tag = x[0];
            }
            string caseName = JSON.String_of_Value(tag);
            // The dictionary indexer throws KeyNotFoundException for an unregistered name, so an
            // unknown case fails here, before any arity check.
            Tuple<int, FSharpFunc<JSON.Value, X64instr.I_XsXs>> entry = this.CaseTable[caseName];
            int arity = entry.Item1;
            FSharpFunc<JSON.Value, X64instr.I_XsXs> parser = entry.Item2;
            bool isNullary;
            // The bare-string form is accepted outright only when the case takes no arguments;
            // every other input goes to the length comparison below.
            if (x.IsString)
            {
                isNullary = (arity == 0);
            }
            else
            {
                isNullary = false;
            }
            bool arityMatches;
            if (isNullary)
            {
                arityMatches = true;
            }
            else
            {
                // The array must hold the tag plus arity arguments. With arity 1, ["Name", {...}]
                // has length 2 == 1 + 1 and passes. With arity 0, the array form ["Name"] has
                // length 1 == 0 + 1 and is also accepted.
                arityMatches = (x.Length == arity + 1);
            }
            if (arityMatches)
            {
                // The parser gets the full value, not just the arguments, which is why
                // argument-reading parsers index from x[1].
                return parser.Invoke(x);
            }
            // Builds a curried formatter whose continuation is MessageThrower, so applying all
            // four arguments formats the message and then throws. For a case with arity 1 given a
            // three-element array, the text reads "…: wrong arity: got 3 expected 2 (…)"; both
            // counts include the tag.
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXs>>>> formatter = PrintfModule.PrintFormatToStringThen<X64instr.I_XsXs, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXs>>>>>(new MessageThrower(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXs>>>>, Unit, string, X64instr.I_XsXs, Tuple<string, int, int, JSON.Value>>("parse error X64instr.I_XsXs.%s: wrong arity: got %d expected %d (%A)"));
            // InvokeFast applies name, actual length, expected length and value in one call
            // through the wrapper chain. The call never returns normally, because the continuation
            // throws.
            return FSharpFunc<string, int>.InvokeFast<int, JSON.Value, X64instr.I_XsXs>(new StringArgClosure2(formatter), caseName, x.Length, arity + 1, x);
        }

    }

    /// <summary>
    /// Builds a two-source operand record by applying the same operand parser to the object's S1
    /// and S2 fields. C# evaluates arguments left to right, so a failure in S1 surfaces before S2
    /// is read.
    /// </summary>
    internal class BinaryOperandsParser : FSharpFunc<JSON.Value, X64instr.Iargs_S_S<X64instr.X, X64instr.X>>
    {
        public FSharpFunc<JSON.Value, X64instr.X> Operand;
        internal BinaryOperandsParser(FSharpFunc<JSON.Value, X64instr.X> operand) : base()
        {
            this.Operand = operand;
        }

        public override X64instr.Iargs_S_S<X64instr.X, X64instr.X> Invoke(JSON.Value x)
        {
            return new X64instr.Iargs_S_S<X64instr.X, X64instr.X>((this.Operand).Invoke(x["S1"]), (this.Operand).Invoke(x["S2"]));
        }

    }

    /// <summary>
    /// Same fixed-case pattern as the I_XsXs factories, here for the I_XsXsM128ds family.
    /// </summary>
    internal class VmaskmovpdFactory : FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds>
    {
        internal VmaskmovpdFactory() : base() { }

        public override X64instr.I_XsXsM128ds Invoke(JSON.Value x)
        {
            return X64instr.I_XsXsM128ds.Vmaskmovpd;
        }

    }

    internal class VmaskmovpsFactory : FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds>
    {
        internal VmaskmovpsFactory() : base() { }

        public override X64instr.I_XsXsM128ds Invoke(JSON.Value x)
        {
            return X64instr.I_XsXsM128ds.Vmaskmovps;
        }

    }

    /// <summary>
    /// Plays MessageThrower's role for the I_XsXsM128ds formatter; it is typed to that family so
    /// the formatter's continuation signature matches.
    /// </summary>
    internal class M128MessageThrower : FSharpFunc<string, X64instr.I_XsXsM128ds>
    {
        internal M128MessageThrower() : base() { }

        public override X64instr.I_XsXsM128ds Invoke(string message)
        {
            throw new Exception(message);
        }

    }

    /// <summary>
    /// Final link of the I_XsXsM128ds argument chain; it passes the JSON value to the %A stage.
    /// </summary>
    internal class M128ParseWrapper : FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds>
    {
        public FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds> Target;
        internal M128ParseWrapper(FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds> target) : base()
        {
            this.Target = target;
        }

        public override X64instr.I_XsXsM128ds Invoke(JSON.Value arg40)
        {
            return this.Target.Invoke(arg40);
        }

    }

    /// <summary>
    /// Applies the expected-count %d for the I_XsXsM128ds formatter and wraps the rest.
    /// </summary>
    internal class M128IntClosure : FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds>>
    {
        public FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds>> Target;
        internal M128IntClosure(FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds>> target) : base()
        {
            this.Target = target;
        }

        public override FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds> Invoke(int arg30)
        {
            return new M128ParseWrapper(Target.Invoke(arg30));
        }

    }

    /// <summary>
    /// Applies the actual-count %d for the I_XsXsM128ds formatter and wraps the next stage in
    /// M128IntClosure.
    /// </summary>
    internal class M128IntPairClosure : FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds>>>
    {
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds>>> Target;
        internal M128IntPairClosure(FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds>>> target) : base()
        {
            this.Target = target;
        }

        public override FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds>> Invoke(int arg20)
        {
            return new M128IntClosure(Target.Invoke(arg20));
        }

    }

    /// <summary>
    /// Outermost I_XsXsM128ds wrapper; it applies the case name and starts the chain that
    /// InvokeFast drives.
    /// </summary>
    internal class M128StringClosure : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds>>>>
    {
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds>>>> Target;
        internal M128StringClosure(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds>>>> target) : base()
        {
            this.Target = target;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds>>> Invoke(string arg10)
        {
            return new M128IntPairClosure(Target.Invoke(arg10));
        }

    }

    /// <summary>
    /// Uses the same lookup-and-arity algorithm as InstrParser2, with its own case table and result
    /// type. A change to the arity rule has to be made in both to keep the families consistent.
    /// </summary>
    internal class M128InstrParser : FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds>
    {
        public System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds>>> CaseTable;
        internal M128InstrParser(System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds>>> caseTable) : base()
        {
            this.CaseTable = caseTable;
        }

        public override X64instr.I_XsXsM128ds Invoke(JSON.Value x)
        {
            JSON.Value tag;
            if (x.IsString)
            {
                tag = x;
            }
            else
            {
                tag = x[0];
            }
            string caseName = JSON.String_of_Value(tag);
            // An unknown case name throws from the indexer here, exactly as in InstrParser2.
            Tuple<int, FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds>> entry = this.CaseTable[caseName];
            int arity = entry.Item1;
            FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds> parser = entry.Item2;
            bool isNullary;
            // Only a bare string naming a zero-arity case skips the length check.
            if (x.IsString)
            {
                isNullary = (arity == 0);
            }
            else
            {
                isNullary = false;
            }
            bool arityMatches;
            if (isNullary)
            {
                arityMatches = true;
            }
            else
            {
                // Again, length counts the tag: arity 2 requires an array of exactly 3 elements.
                arityMatches = (x.Length == arity + 1);
            }
            if (arityMatches)
            {
                return parser.Invoke(x);
            }
            // The message prefix names I_XsXsM128ds, so an arity error identifies which family's
            // table rejected the input.
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds>>>> formatter = PrintfModule.PrintFormatToStringThen<X64instr.I_XsXsM128ds, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds>>>>>(new M128MessageThrower(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsXsM128ds>>>>, Unit, string, X64instr.I_XsXsM128ds, Tuple<string, int, int, JSON.Value>>("parse error X64instr.I_XsXsM128ds.%s: wrong arity: got %d expected %d (%A)"));
            // Throws through M128MessageThrower once the fourth argument is applied; the return
            // statement exists only to satisfy the type.
            return FSharpFunc<string, int>.InvokeFast<int, JSON.Value, X64instr.I_XsXsM128ds>(new M128StringClosure(formatter), caseName, x.Length, arity + 1, x);
        }

    }

    /// <summary>
    /// Builds a three-operand record: S1 and S2 go through the shared operand parser and DS goes
    /// through a separate M128 parser. The fields are read in the order S1, S2, DS.
    /// </summary>
    internal class TernaryOperandsParser : FSharpFunc<JSON.Value, X64instr.Iargs_S_S_DS<X64instr.X, X64instr.X, X64instr.M128>>
    {
        public FSharpFunc<JSON.Value, X64instr.X> Operand;
        public FSharpFunc<JSON.Value, X64instr.M128> DsParser;
        internal TernaryOperandsParser(FSharpFunc<JSON.Value, X64instr.X> operand, FSharpFunc<JSON.Value, X64instr.M128> dsParser) : base()
        {
            this.Operand = operand;
            this.DsParser = dsParser;
        }

        public override X64instr.Iargs_S_S_DS<X64instr.X, X64instr.X, X64instr.M128> Invoke(JSON.Value x)
        {
            return new X64instr.Iargs_S_S_DS<X64instr.X, X64instr.X, X64instr.M128>((this.Operand).Invoke(x["S1"]), (this.Operand).Invoke(x["S2"]), (this.DsParser).Invoke(x["DS"]));
        }

    }

    /// <summary>
    /// Fixed-case factories for the I_XsXsXd family; like the others, they never read their input.
    /// </summary>
    internal class VaddpdFactory : FSharpFunc<JSON.Value, X64instr.I_XsXsXd>
    {
        internal VaddpdFactory() : base() { }

        public override X64instr.I_XsXsXd Invoke(JSON.Value x)
        {
            return X64instr.I_XsXsXd.Vaddpd;
        }

    }

    internal class VaddpsFactory : FSharpFunc<JSON.Value, X64instr.I_XsXsXd>
    {
        internal VaddpsFactory() : base() { }

        public override X64instr.I_XsXsXd Invoke(JSON.Value x)
        {
            return X64instr.I_XsXsXd.Vaddps;
        }

    }

    internal class VaddsdFactory : FSharpFunc<JSON.Value, X64instr.I_XsXsXd>
    {
        internal VaddsdFactory() : base() { }

        public override X64instr.I_XsXsXd Invoke(JSON.Value x)
        {
            return X64instr.I_XsXsXd.Vaddsd;
        }

    }

    internal class VaddssFactory : FSharpFunc<JSON.Value, X64instr.I_XsXsXd>
    {
        internal VaddssFactory() : base() { }

        public override X64instr.I_XsXsXd Invoke(JSON.Value x)
        {
            return X64instr.I_XsXsXd.Vaddss;
        }

    }

    internal class VaddsubpdFactory : FSharpFunc<JSON.Value, X64instr.I_XsXsXd>
    {
        internal VaddsubpdFactory() : base() { }

        public override X64instr.I_XsXsXd Invoke(JSON.Value x)
        {
            return X64instr.I_XsXsXd.Vaddsubpd;
        }

    }

    internal class VaddsubpsFactory : FSharpFunc<JSON.Value, X64instr.I_XsXsXd>
    {
        internal VaddsubpsFactory() : base() { }

        public override X64instr.I_XsXsXd Invoke(JSON.Value x)
        {
            return X64instr.I_XsXsXd.Vaddsubps;
        }

    }

    internal class VandnpdFactory : FSharpFunc<JSON.Value, X64instr.I_XsXsXd>
    {
        internal VandnpdFactory() : base() { }

        public override X64instr.I_XsXsXd Invoke(JSON.Value x)
        {
            return X64instr.I_XsXsXd.Vandnpd;
        }

    }

    internal class VandnpsFactory : FSharpFunc<JSON.Value, X64instr.I_XsXsXd>
    {
        internal VandnpsFactory() : base() { }

        public override X64instr.I_XsXsXd Invoke(JSON.Value x)
        {
            return X64instr.I_XsXsXd.Vandnps;
        }

    }

    internal class VandpdFactory : FSharpFunc<JSON.Value, X64instr.I_XsXsXd>
    {
        internal VandpdFactory() : base() { }

        public override X64instr.I_XsXsXd Invoke(JSON.Value x)
        {
            return X64instr.I_XsXsXd.Vandpd;
        }

    }

    internal class VandpsFactory : FSharpFunc<JSON.Value, X64instr.I_XsXsXd>
    {
        internal VandpsFactory() : base() { }

        public override X64instr.I_XsXsXd Invoke(JSON.Value x)
        {
            return X64instr.I_XsXsXd.Vandps;
        }

    }

    /// <summary>
    /// Receives the whole array from a dispatcher, so x[1] is the first argument after the tag. Its
    /// K field is parsed as an expression and wrapped in Lit, which expects input shaped like
    /// ["Vblendpd", {"K": …}].
    /// </summary>
    internal class VblendpdParser : FSharpFunc<JSON.Value, X64instr.I_XsXsXd>
    {
        public FSharpFunc<JSON.Value, X64instr.Iexpr> ExprParser;
        internal VblendpdParser(FSharpFunc<JSON.Value, X64instr.Iexpr> exprParser) : base()
        {
            this.ExprParser = exprParser;
        }

        public override X64instr.I_XsXsXd Invoke(JSON.Value x)
        {
            return X64instr.I_XsXsXd.NewVblendpd(new X64instr.Lit((this.ExprParser).Invoke(x[1]["K"])));
        }

    }

    /// <summary>
    /// Reads its immediate from x[1]["K"] and wraps it in Lit, exactly as VblendpdParser does, but
    /// builds the Vblendps case.
    /// </summary>
    internal class VblendpsParser : FSharpFunc<JSON.Value, X64instr.I_XsXsXd>
    {
        public FSharpFunc<JSON.Value, X64instr.Iexpr> ExprParser;
        internal VblendpsParser(FSharpFunc<JSON.Value, X64instr.Iexpr> exprParser) : base()
        {
            this.ExprParser = exprParser;
        }

        public override X64instr.I_XsXsXd Invoke(JSON.Value x)
        {
            return X64instr.I_XsXsXd.NewVblendps(new X64instr.Lit((this.ExprParser).Invoke(x[1]["K"])));
        }

    }

    /// <summary>
    /// Reads the comparison immediate from the first argument's K field through ExprParser and
    /// wraps it in Lit before building the Vcmppd case.
    /// </summary>
    internal class VcmppdParser : FSharpFunc<JSON.Value, X64instr.I_XsXsXd>
    {
        public FSharpFunc<JSON.Value, X64instr.Iexpr> ExprParser;
        internal VcmppdParser(FSharpFunc<JSON.Value, X64instr.Iexpr> exprParser) : base()
        {
            this.ExprParser = exprParser;
        }

        public override X64instr.I_XsXsXd Invoke(JSON.Value x)
        {
            return X64instr.I_XsXsXd.NewVcmppd(new X64instr.Lit((this.ExprParser).Invoke(x[1]["K"])));
        }

    }
}
