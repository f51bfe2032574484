/*
 * Turns JSON values into opcode cases for two instruction families: a 64-bit family with a memory
 * source and register destination, and an 8-bit family. Each result is an F# function object. Each
 * small reader ignores its argument and returns one fixed opcode case. M64R64Dispatcher picks a
 * reader from a value's tag string, using a dictionary that maps each tag to an arity and a
 * reader. When the element count does not match the stored arity, the dispatcher builds an error
 * message with F# printf, passes the curried result through the binder and forwarder classes, and
 * the ErrorThrower continuation throws it. M64R64ArgsParser reads the operand record from the "S"
 * and "DS" fields, using parsers supplied at construction.
 */
using Microsoft.FSharp.Core;
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using static X64instr;
using DataFormats;
using Microsoft.FSharp.Reflection;
using Value = DataFormats.JSON.Value;
using ByteOpcode2 = X64instr.I_R8sM8ds;
using Mem64 = X64instr.M64;
using Op64Mem64Reg = X64instr.I_M64sR64ds;
using Reg64 = X64instr.R64;

public static partial class AstIO {

    /// <summary>
    /// Ignores x entirely and returns the same case on every call, so any tag matching and arity
    /// checking must happen before it is invoked, as M64R64Dispatcher does. Every reader below
    /// follows this pattern and differs only in the case it returns.
    /// </summary>
    internal class CmovcqReader : FSharpFunc<Value,Op64Mem64Reg> {
        internal CmovcqReader() {}
        public override Op64Mem64Reg Invoke(Value x) {
          return Op64Mem64Reg.Cmovcq;
        }
    }

    internal class CmovgqReader : FSharpFunc<Value,Op64Mem64Reg> {
        internal CmovgqReader() {}
        public override Op64Mem64Reg Invoke(Value x) {
          return Op64Mem64Reg.Cmovgq;
        }
    }

    internal class CmovlqReader : FSharpFunc<Value,Op64Mem64Reg> {
        internal CmovlqReader() {}
        public override Op64Mem64Reg Invoke(Value x) {
          return Op64Mem64Reg.Cmovlq;
        }
    }

    internal class CmovnaqReader : FSharpFunc<Value,Op64Mem64Reg> {
        internal CmovnaqReader() {}
        public override Op64Mem64Reg Invoke(Value x) {
          return Op64Mem64Reg.Cmovnaq;
        }
    }

    internal class CmovncqReader : FSharpFunc<Value,Op64Mem64Reg> {
        internal CmovncqReader() {}
        public override Op64Mem64Reg Invoke(Value x) {
          return Op64Mem64Reg.Cmovncq;
        }
    }

    internal class CmovngqReader : FSharpFunc<Value,Op64Mem64Reg> {
        internal CmovngqReader() {}
        public override Op64Mem64Reg Invoke(Value x) {
          return Op64Mem64Reg.Cmovngq;
        }
    }

    internal class CmovnlqReader : FSharpFunc<Value,Op64Mem64Reg> {
        internal CmovnlqReader() {}
        public override Op64Mem64Reg Invoke(Value x) {
          return Op64Mem64Reg.Cmovnlq;
        }
    }

    internal class CmovnoqReader : FSharpFunc<Value,Op64Mem64Reg> {
        internal CmovnoqReader() {}
        public override Op64Mem64Reg Invoke(Value x) {
          return Op64Mem64Reg.Cmovnoq;
        }
    }

    internal class CmovnpqReader : FSharpFunc<Value,Op64Mem64Reg> {
        internal CmovnpqReader() {}
        public override Op64Mem64Reg Invoke(Value x) {
          return Op64Mem64Reg.Cmovnpq;
        }
    }

    internal class CmovnsqReader : FSharpFunc<Value,Op64Mem64Reg> {
        internal CmovnsqReader() {}
        public override Op64Mem64Reg Invoke(Value x) {
          return Op64Mem64Reg.Cmovnsq;
        }
    }

    internal class CmovnzqReader : FSharpFunc<Value,Op64Mem64Reg> {
        internal CmovnzqReader() {}
        public override Op64Mem64Reg Invoke(Value x) {
          return Op64Mem64Reg.Cmovnzq;
        }
    }

    internal class CmovoqReader : FSharpFunc<Value,Op64Mem64Reg> {
        internal CmovoqReader() {}
        public override Op64Mem64Reg Invoke(Value x) {
          return Op64Mem64Reg.Cmovoq;
        }
    }

    internal class CmovpqReader : FSharpFunc<Value,Op64Mem64Reg> {
        internal CmovpqReader() {}
        public override Op64Mem64Reg Invoke(Value x) {
          return Op64Mem64Reg.Cmovpq;
        }
    }

    internal class CmovsqReader : FSharpFunc<Value,Op64Mem64Reg> {
        internal CmovsqReader() {}
        public override Op64Mem64Reg Invoke(Value x) {
          return Op64Mem64Reg.Cmovsq;
        }
    }

    internal class CmovzqReader : FSharpFunc<Value,Op64Mem64Reg> {
        internal CmovzqReader() {}
        public override Op64Mem64Reg Invoke(Value x) {
          return Op64Mem64Reg.Cmovzq;
        }
    }

    /// <summary>
    /// Like the other readers, this returns a constant; the suffix in its name does not change the
    /// case it produces.
    /// </summary>
    internal class ImulqReader2 : FSharpFunc<Value,Op64Mem64Reg> {
        internal ImulqReader2() {}
        public override Op64Mem64Reg Invoke(Value x) {
          return Op64Mem64Reg.Imulq;
        }
    }

    internal class OrqReader : FSharpFunc<Value,Op64Mem64Reg> {
        internal OrqReader() {}
        public override Op64Mem64Reg Invoke(Value x) {
          return Op64Mem64Reg.Orq;
        }
    }

    internal class SbbqReader : FSharpFunc<Value,Op64Mem64Reg> {
        internal SbbqReader() {}
        public override Op64Mem64Reg Invoke(Value x) {
          return Op64Mem64Reg.Sbbq;
        }
    }

    internal class SubqReader : FSharpFunc<Value,Op64Mem64Reg> {
        internal SubqReader() {}
        public override Op64Mem64Reg Invoke(Value x) {
          return Op64Mem64Reg.Subq;
        }
    }

    internal class XorqReader : FSharpFunc<Value,Op64Mem64Reg> {
        internal XorqReader() {}
        public override Op64Mem64Reg Invoke(Value x) {
          return Op64Mem64Reg.Xorq;
        }
    }

    internal class Crc32qReader : FSharpFunc<Value,Op64Mem64Reg> {
        internal Crc32qReader() {}
        public override Op64Mem64Reg Invoke(Value x) {
          return Op64Mem64Reg.Crc32q;
        }
    }

    /// <summary>
    /// Serves as the continuation passed to PrintFormatToStringThen. Once the arity message is
    /// fully formatted it arrives here as a string and is thrown as a plain Exception, so the
    /// declared return type is never actually produced.
    /// </summary>
    internal class M64R64ErrorThrower : FSharpFunc<string,Op64Mem64Reg> {
        internal M64R64ErrorThrower() {}
        public override Op64Mem64Reg Invoke(string message) {
          throw new Exception(message);
        }
    }

    /// <summary>
    /// Last link of the curried chain. It holds the printf function that still waits for the
    /// offending Value, and invoking it supplies that value, so the formatter completes and hands
    /// the text to M64R64ErrorThrower.
    /// </summary>
    internal class M64R64ParserForwarder : FSharpFunc<Value,Op64Mem64Reg> {
        /// <summary>
        /// The formatter after the tag and both counts have been applied.
        /// </summary>
        public FSharpFunc<Value,Op64Mem64Reg> Inner;
        internal M64R64ParserForwarder(FSharpFunc<Value,Op64Mem64Reg> Inner) {
          this.Inner = Inner;}
        public override Op64Mem64Reg Invoke(Value arg40) {
          return this.Inner.Invoke(arg40);
        }
    }

    /// <summary>
    /// Applies the expected arity, the third format argument, to Inner and wraps the result in a
    /// forwarder, so each curried stage stays a concrete FSharpFunc subclass.
    /// </summary>
    internal class M64R64IntArgBinder : FSharpFunc<int, FSharpFunc<Value,Op64Mem64Reg>> {
        public FSharpFunc<int, FSharpFunc<Value,Op64Mem64Reg>> Inner;
        internal M64R64IntArgBinder(FSharpFunc<int, FSharpFunc<Value,Op64Mem64Reg>> Inner) {
          this.Inner = Inner;}
        public override FSharpFunc<Value,Op64Mem64Reg> Invoke(int arg30) {
          var e = this.Inner.Invoke(arg30);
          return new M64R64ParserForwarder(e);
        }
    }

    /// <summary>
    /// Applies the actual element count, the second format argument, and passes the remaining
    /// stages on to M64R64IntArgBinder.
    /// </summary>
    internal class M64R64IntPairBinder : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value,Op64Mem64Reg>>> {
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value,Op64Mem64Reg>>> Inner;
        internal M64R64IntPairBinder(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value,Op64Mem64Reg>>> Inner) {
          this.Inner = Inner;}
        public override FSharpFunc<int, FSharpFunc<Value,Op64Mem64Reg>> Invoke(int arg20) {
          var e = this.Inner.Invoke(arg20);
          return new M64R64IntArgBinder(e);
        }
    }

    /// <summary>
    /// Outermost wrapper around the formatter; it takes the tag string first. The chain order
    /// matches the placeholders %s, %d, %d, %A, so reordering the binders or the arguments would
    /// mismatch the types.
    /// </summary>
    internal class M64R64NamedArgBinder : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value,Op64Mem64Reg>>>> {
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value,Op64Mem64Reg>>>> Inner;
        internal M64R64NamedArgBinder(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value,Op64Mem64Reg>>>> Inner) {
          this.Inner = Inner;}
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value,Op64Mem64Reg>>> Invoke(string arg10) {
          var e = this.Inner.Invoke(arg10);
          return new M64R64IntPairBinder(e);
        }
    }

    internal class M64R64Dispatcher : FSharpFunc<Value,Op64Mem64Reg> {
        /// <summary>
        /// Maps a tag string to a pair: the number of operands expected after the tag, and the
        /// reader for that tag.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<Value,Op64Mem64Reg>>> M142_UCdict;
        internal M64R64Dispatcher(Dictionary<string, Tuple<int, FSharpFunc<Value,Op64Mem64Reg>>> M142_UCdict) {
          this.M142_UCdict = M142_UCdict;}
        public override Op64Mem64Reg Invoke(Value x) {
          // A bare JSON string is itself the tag; any other value is indexed as an array whose
          // first element is the tag.
          Value v  = x.IsString ? (x): (x[0]);
          string s = JSON.String_of_Value(v);
          // Uses the indexer rather than TryGetValue, so an unknown tag raises Dictionary's
          // KeyNotFoundException instead of the formatted arity error.
          var p=M142_UCdict[s];
          // n counts only the operands after the tag, so a well-formed array has n + 1 elements.
          int n=p.Item1;
          var q=p.Item2;
          // The bare-string shortcut accepts only tags stored with arity 0.
          bool b = x.IsString ? (n == 0):(false);
          // A tag with arity 0 passes either as a bare string or as a one-element array, while a
          // tag with arity 2 needs three elements: the tag plus two operands. The whole value x,
          // not just the tag v, is handed to the reader.
          if ((b || (x.Length == (n + 1))))
              return q.Invoke(x);
          else {
              // Builds a curried formatter whose continuation is M64R64ErrorThrower, so finishing
              // the format throws instead of returning a string.
              var format = PrintfModule.PrintFormatToStringThen<Op64Mem64Reg, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value,Op64Mem64Reg>>>>>(new M64R64ErrorThrower(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value,Op64Mem64Reg>>>>, Unit, string, Op64Mem64Reg, Tuple<string,int,int,Value>>("parse error X64instr.I_M64sR64ds.%s: wrong arity: got %d expected %d (%A)"));
              // Supplies the tag, the actual length, the expected length n + 1 and the raw value.
              // For example, a tag with arity 1 given as a three-element array reports got 3
              // expected 2. This call never returns normally.
              return FSharpFunc<string,int>.InvokeFast<int, Value, Op64Mem64Reg>(new M64R64NamedArgBinder(format), s, x.Length, n + 1, x);
          }
        }
    }

    /// <summary>
    /// Builds the operand record for the 64-bit family from two fields: the source memory operand
    /// from "S" and the destination register from "DS".
    /// </summary>
    internal class M64R64ArgsParser : FSharpFunc<Value,Iargs_S_DS<Mem64,Reg64>> {
        public FSharpFunc<Value,Reg64> DestRegisterParser;
        public FSharpFunc<Value,Mem64> SourceMemoryParser;
        internal M64R64ArgsParser(FSharpFunc<Value,Reg64> DestRegisterParser, FSharpFunc<Value,Mem64> SourceMemoryParser) {
          this.DestRegisterParser = DestRegisterParser;
          this.SourceMemoryParser = SourceMemoryParser;}
        public override Iargs_S_DS<Mem64,Reg64> Invoke(Value x) {
          // C# evaluates arguments left to right, so the source memory operand is parsed before
          // the destination register, and an exception from the source parser stops the register
          // parser from running.
          return new Iargs_S_DS<Mem64,Reg64>(SourceMemoryParser.Invoke(x["S"]),DestRegisterParser.Invoke(x["DS"]));
        }
    }

    /// <summary>
    /// Same constant-reader pattern as the 64-bit group, here returning a case of the 8-bit family
    /// and ignoring its argument.
    /// </summary>
    internal class AdcbReader : FSharpFunc<Value,ByteOpcode2> {
        internal AdcbReader() {}
        public override ByteOpcode2 Invoke(Value x) {
          return ByteOpcode2.Adcb;
        }
    }

    internal class AddbReader : FSharpFunc<Value,ByteOpcode2> {
        internal AddbReader() {}
        public override ByteOpcode2 Invoke(Value x) {
          return ByteOpcode2.Addb;
        }
    }

    internal class AndbReader : FSharpFunc<Value,ByteOpcode2> {
        internal AndbReader() {}
        public override ByteOpcode2 Invoke(Value x) {
          return ByteOpcode2.Andb;
        }
    }

    internal class OrbReader : FSharpFunc<Value,ByteOpcode2> {
        internal OrbReader() {}
        public override ByteOpcode2 Invoke(Value x) {
          return ByteOpcode2.Orb;
        }
    }

    internal class RclbReader : FSharpFunc<Value,ByteOpcode2> {
        internal RclbReader() {}
        public override ByteOpcode2 Invoke(Value x) {
          return ByteOpcode2.Rclb;
        }
    }

    internal class RcrbReader : FSharpFunc<Value,ByteOpcode2> {
        internal RcrbReader() {}
        public override ByteOpcode2 Invoke(Value x) {
          return ByteOpcode2.Rcrb;
        }
    }

    internal class RolbReader : FSharpFunc<Value,ByteOpcode2> {
        internal RolbReader() {}
        public override ByteOpcode2 Invoke(Value x) {
          return ByteOpcode2.Rolb;
        }
    }

    internal class RorbReader : FSharpFunc<Value,ByteOpcode2> {
        internal RorbReader() {}
        public override ByteOpcode2 Invoke(Value x) {
          return ByteOpcode2.Rorb;
        }
    }

    internal class SarbReader : FSharpFunc<Value,ByteOpcode2> {
        internal SarbReader() {}
        public override ByteOpcode2 Invoke(Value x) {
          return ByteOpcode2.Sarb;
        }
    }

    internal class SbbbReader : FSharpFunc<Value,ByteOpcode2> {
        internal SbbbReader() {}
        public override ByteOpcode2 Invoke(Value x) {
          return ByteOpcode2.Sbbb;
        }
    }

    internal class ShlbReader : FSharpFunc<Value,ByteOpcode2> {
        internal ShlbReader() {}
        public override ByteOpcode2 Invoke(Value x) {
          return ByteOpcode2.Shlb;
        }
    }

    internal class ShrbReader : FSharpFunc<Value,ByteOpcode2> {
        internal ShrbReader() {}
        public override ByteOpcode2 Invoke(Value x) {
          return ByteOpcode2.Shrb;
        }
    }

    internal class SubbReader : FSharpFunc<Value,ByteOpcode2> {
        internal SubbReader() {}
        public override ByteOpcode2 Invoke(Value x) {
          return ByteOpcode2.Subb;
        }
    }

    internal class XorbReader : FSharpFunc<Value,ByteOpcode2> {
        internal XorbReader() {}
        public override ByteOpcode2 Invoke(Value x) {
          return ByteOpcode2.Xorb;
        }
    }

    /// <summary>
    /// Continuation for 8-bit arity errors; it plays the same role as M64R64ErrorThrower but is
    /// typed for the 8-bit result, and it throws on every call.
    /// </summary>
    internal class R8M8ErrorThrower : FSharpFunc<string,ByteOpcode2> {
        internal R8M8ErrorThrower() {}
        public override ByteOpcode2 Invoke(string message) {
          throw new Exception(message);
        }
    }

    /// <summary>
    /// This class and the three binders after it mirror the M64R64 chain stage for stage, with
    /// ByteOpcode2 as the final result type.
    /// </summary>
    internal class R8M8ParserForwarder : FSharpFunc<Value,ByteOpcode2> {
        public FSharpFunc<Value,ByteOpcode2> Inner;
        internal R8M8ParserForwarder(FSharpFunc<Value,ByteOpcode2> Inner) {
          this.Inner = Inner;}
        public override ByteOpcode2 Invoke(Value arg40) {
          return this.Inner.Invoke(arg40);
        }
    }

    /// <summary>
    /// Applies the expected arity and wraps what remains in R8M8ParserForwarder.
    /// </summary>
    internal class R8M8IntArgBinder : FSharpFunc<int, FSharpFunc<Value,ByteOpcode2>> {
        public FSharpFunc<int, FSharpFunc<Value,ByteOpcode2>> Inner;
        internal R8M8IntArgBinder(FSharpFunc<int, FSharpFunc<Value,ByteOpcode2>> Inner) {
          this.Inner = Inner;}
        public override FSharpFunc<Value,ByteOpcode2> Invoke(int arg30) {
          var e = this.Inner.Invoke(arg30);
          return new R8M8ParserForwarder(e);
        }
    }

    internal class R8M8IntPairBinder : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value,ByteOpcode2>>> {
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value,ByteOpcode2>>> Inner;
        internal R8M8IntPairBinder(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value,ByteOpcode2>>> Inner) {
          this.Inner = Inner;}
        public override FSharpFunc<int, FSharpFunc<Value,ByteOpcode2>> Invoke(int arg20) {
          var e = this.Inner.Invoke(arg20);
          return new R8M8IntArgBinder(e);
        }
    }

    /// <summary>
    /// Entry point of the 8-bit error chain, taking the tag, then the actual and expected counts,
    /// then the value, in the same order as the format placeholders.
    /// </summary>
    internal class R8M8NamedArgBinder : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value,ByteOpcode2>>>> {
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value,ByteOpcode2>>>> Inner;
        internal R8M8NamedArgBinder(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value,ByteOpcode2>>>> Inner) {
          this.Inner = Inner;}
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value,ByteOpcode2>>> Invoke(string arg10) {
          var e = this.Inner.Invoke(arg10);
          return new R8M8IntPairBinder(e);
        }
    }

    internal partial class Byte8OpParser : FSharpFunc<Value,ByteOpcode2> {
        /// <summary>
        /// Same shape as M142_UCdict: each tag string maps to its expected operand count and the
        /// reader that returns the matching 8-bit opcode case.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<Value,ByteOpcode2>>> M144_UCdict;
        internal Byte8OpParser(Dictionary<string, Tuple<int, FSharpFunc<Value,ByteOpcode2>>> M144_UCdict) {
          this.M144_UCdict = M144_UCdict;}
    }

}
