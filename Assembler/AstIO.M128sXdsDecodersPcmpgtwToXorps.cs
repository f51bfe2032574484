/*
 * Turns JSON values into cases of the M128SXdsInstruction union, with one small function object
 * for each mnemonic. Most parsers return a fixed case whatever they are given. Shufpd and Shufps
 * instead decode an immediate through a KeyExpr function supplied by the caller and wrap it in
 * Literal2. FailingFunc turns a message into a thrown exception but is typed to stand where an
 * instruction result is expected. WrapperFunc and the three CurriedWrapper classes rebuild a
 * curried function of a string, two ints and a JSON value one argument at a time. M128SXdsParser
 * holds a table that maps string keys to an int and a parser.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using M128SXdsInstruction = X64instr.I_M128sXds;
using Literal2 = X64instr.Lit;

public static partial class AstIO
{
	/// <summary>
	/// Every parser with an empty constructor has this shape: no fields, and an Invoke that returns
	/// one fixed case of M128SXdsInstruction. To add a mnemonic of this kind, add a class like this
	/// one and name the matching case.
	/// </summary>
	[Serializable]
	internal class PcmpgtwParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		/// <summary>
		/// There is no state to set, so a single instance gives the same answer on every call and
		/// can be reused freely.
		/// </summary>
		internal PcmpgtwParser()
		{
		}
		/// <summary>
		/// The result does not depend on x. A null, empty or malformed JSON value still yields
		/// Pcmpgtw, so any check on the input's shape must happen before this parser is reached.
		/// </summary>
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			// Pcmpgtw is a case with no fields, so it is read as a static member. Shufpd and
			// Shufps further down are built with a New method instead, because they carry a value.
			M128SXdsInstruction It = M128SXdsInstruction.Pcmpgtw;
			return It;
		}
	}
	/// <summary>
	/// Phaddd starts a run of horizontal add and subtract parsers, from Phaddd to Phsubw. Each one
	/// matches the one above except for the case it returns.
	/// </summary>
	[Serializable]
	internal class PhadddParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PhadddParser()
		{
		}
		/// <summary>
		/// As with Pcmpgtw, the JSON argument plays no part here. The class that was picked is the
		/// only thing that decides the result.
		/// </summary>
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Phaddd;
			return It;
		}
	}
	[Serializable]
	internal class PhaddswParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PhaddswParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Phaddsw;
			return It;
		}
	}
	[Serializable]
	internal class PhaddwParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PhaddwParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Phaddw;
			return It;
		}
	}
	[Serializable]
	internal class PhsubdParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PhsubdParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Phsubd;
			return It;
		}
	}
	[Serializable]
	internal class PhsubswParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PhsubswParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Phsubsw;
			return It;
		}
	}
	[Serializable]
	internal class PhsubwParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PhsubwParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Phsubw;
			return It;
		}
	}
	/// <summary>
	/// Pmaddubsw and Pmaddwd follow the same fixed-case pattern. Nothing about their operand widths
	/// is read from or checked against the JSON.
	/// </summary>
	[Serializable]
	internal class PmaddubswParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PmaddubswParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pmaddubsw;
			return It;
		}
	}
	[Serializable]
	internal class PmaddwdParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PmaddwdParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pmaddwd;
			return It;
		}
	}
	/// <summary>
	/// The signed and unsigned maximum and minimum parsers that follow differ only in the case they
	/// name. A swapped case, such as Pmaxub returned for Pmaxsb, would compile and run without any
	/// error, so each class-to-case pairing has to be checked by eye.
	/// </summary>
	[Serializable]
	internal class PmaxsbParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PmaxsbParser()
		{
		}
		/// <summary>
		/// Returns Pmaxsb for any input, including null.
		/// </summary>
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pmaxsb;
			return It;
		}
	}
	[Serializable]
	internal class PmaxsdParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PmaxsdParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pmaxsd;
			return It;
		}
	}
	[Serializable]
	internal class PmaxswParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PmaxswParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pmaxsw;
			return It;
		}
	}
	[Serializable]
	internal class PmaxubParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PmaxubParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pmaxub;
			return It;
		}
	}
	[Serializable]
	internal class PmaxudParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PmaxudParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pmaxud;
			return It;
		}
	}
	[Serializable]
	internal class PmaxuwParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PmaxuwParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pmaxuw;
			return It;
		}
	}
	/// <summary>
	/// The minimum parsers mirror the maximum ones above, with one class for each signed or
	/// unsigned element width.
	/// </summary>
	[Serializable]
	internal class PminsbParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PminsbParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pminsb;
			return It;
		}
	}
	[Serializable]
	internal class PminsdParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PminsdParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pminsd;
			return It;
		}
	}
	[Serializable]
	internal class PminswParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PminswParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pminsw;
			return It;
		}
	}
	[Serializable]
	internal class PminubParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PminubParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pminub;
			return It;
		}
	}
	[Serializable]
	internal class PminudParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PminudParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pminud;
			return It;
		}
	}
	[Serializable]
	internal class PminuwParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PminuwParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pminuw;
			return It;
		}
	}
	/// <summary>
	/// The multiply parsers, from Pmuldq to Pmuludq, are all fixed cases. None of them reads any
	/// operand or size from the JSON value.
	/// </summary>
	[Serializable]
	internal class PmuldqParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PmuldqParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pmuldq;
			return It;
		}
	}
	[Serializable]
	internal class PmulhrswParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PmulhrswParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pmulhrsw;
			return It;
		}
	}
	[Serializable]
	internal class PmulhuwParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PmulhuwParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pmulhuw;
			return It;
		}
	}
	[Serializable]
	internal class PmulhwParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PmulhwParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pmulhw;
			return It;
		}
	}
	[Serializable]
	internal class PmulldParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PmulldParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pmulld;
			return It;
		}
	}
	[Serializable]
	internal class PmullwParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PmullwParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pmullw;
			return It;
		}
	}
	[Serializable]
	internal class PmuludqParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PmuludqParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pmuludq;
			return It;
		}
	}
	/// <summary>
	/// Por sits between the multiply and the sum-of-differences parsers and keeps the same
	/// no-argument pattern.
	/// </summary>
	[Serializable]
	internal class PorParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PorParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Por;
			return It;
		}
	}
	[Serializable]
	internal class PsadbwParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PsadbwParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Psadbw;
			return It;
		}
	}
	/// <summary>
	/// Pshufb takes no immediate here, unlike Shufpd and Shufps below. Its Invoke reads nothing
	/// from the JSON.
	/// </summary>
	[Serializable]
	internal class PshufbParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PshufbParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pshufb;
			return It;
		}
	}
	[Serializable]
	internal class PsignbParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PsignbParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Psignb;
			return It;
		}
	}
	[Serializable]
	internal class PsigndParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PsigndParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Psignd;
			return It;
		}
	}
	[Serializable]
	internal class PsignwParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PsignwParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Psignw;
			return It;
		}
	}
	/// <summary>
	/// The shift parsers, from Pslld to Psrlw, read no shift count from the JSON. Only the case is
	/// produced, so a count cannot travel through this parser.
	/// </summary>
	[Serializable]
	internal class PslldParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PslldParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pslld;
			return It;
		}
	}
	[Serializable]
	internal class PsllqParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PsllqParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Psllq;
			return It;
		}
	}
	[Serializable]
	internal class PsllwParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PsllwParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Psllw;
			return It;
		}
	}
	/// <summary>
	/// Arithmetic and logical right shifts are separate cases, Psrad and Psraw versus Psrld, Psrlq
	/// and Psrlw. Each class must keep the right one.
	/// </summary>
	[Serializable]
	internal class PsradParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PsradParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Psrad;
			return It;
		}
	}
	[Serializable]
	internal class PsrawParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PsrawParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Psraw;
			return It;
		}
	}
	[Serializable]
	internal class PsrldParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PsrldParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Psrld;
			return It;
		}
	}
	[Serializable]
	internal class PsrlqParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PsrlqParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Psrlq;
			return It;
		}
	}
	[Serializable]
	internal class PsrlwParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PsrlwParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Psrlw;
			return It;
		}
	}
	/// <summary>
	/// The subtraction parsers cover plain, signed saturating and unsigned saturating forms. Again,
	/// only the case returned differs between them.
	/// </summary>
	[Serializable]
	internal class PsubbParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PsubbParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Psubb;
			return It;
		}
	}
	[Serializable]
	internal class PsubdParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PsubdParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Psubd;
			return It;
		}
	}
	[Serializable]
	internal class PsubqParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PsubqParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Psubq;
			return It;
		}
	}
	[Serializable]
	internal class PsubsbParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PsubsbParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Psubsb;
			return It;
		}
	}
	[Serializable]
	internal class PsubswParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PsubswParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Psubsw;
			return It;
		}
	}
	[Serializable]
	internal class PsubusbParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PsubusbParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Psubusb;
			return It;
		}
	}
	[Serializable]
	internal class PsubuswParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PsubuswParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Psubusw;
			return It;
		}
	}
	[Serializable]
	internal class PsubwParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PsubwParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Psubw;
			return It;
		}
	}
	/// <summary>
	/// The unpack parsers come in high and low pairs whose names differ by one letter. Swapping a
	/// pair would go unnoticed by the compiler.
	/// </summary>
	[Serializable]
	internal class PunpckhbwParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PunpckhbwParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Punpckhbw;
			return It;
		}
	}
	[Serializable]
	internal class PunpckhdqParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PunpckhdqParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Punpckhdq;
			return It;
		}
	}
	[Serializable]
	internal class PunpckhqdqParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PunpckhqdqParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Punpckhqdq;
			return It;
		}
	}
	[Serializable]
	internal class PunpckhwdParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PunpckhwdParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Punpckhwd;
			return It;
		}
	}
	[Serializable]
	internal class PunpcklbwParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PunpcklbwParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Punpcklbw;
			return It;
		}
	}
	[Serializable]
	internal class PunpckldqParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PunpckldqParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Punpckldq;
			return It;
		}
	}
	[Serializable]
	internal class PunpcklqdqParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PunpcklqdqParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Punpcklqdq;
			return It;
		}
	}
	[Serializable]
	internal class PunpcklwdParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PunpcklwdParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Punpcklwd;
			return It;
		}
	}
	/// <summary>
	/// Pxor is the last of the fixed integer cases before the two parsers that carry a value.
	/// </summary>
	[Serializable]
	internal class PxorParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal PxorParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Pxor;
			return It;
		}
	}
	/// <summary>
	/// Unlike the parsers above, this one holds state and builds a case with a payload. For
	/// example, if x[1] is an object whose "K" member KeyExpr decodes to an expression e, the
	/// result is Shufpd wrapping Literal2(e).
	/// </summary>
	[Serializable]
	internal class ShufpdParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		/// <summary>
		/// Each instance keeps the decoder it was built with. Two ShufpdParser objects made with
		/// different KeyExpr functions can turn the same JSON into different immediates.
		/// </summary>
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KeyExpr;
		/// <summary>
		/// The constructor stores the given function as it is. A null KeyExpr is accepted here and
		/// only fails when Invoke calls it.
		/// </summary>
		internal ShufpdParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KeyExpr)
		{
			this.KeyExpr = KeyExpr;
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			// The immediate is read from the second element of the instruction array, under its
			// "K" member, so the JSON for this mnemonic must carry that member there.
			// KeyExpr is supplied by the caller, so how the immediate is decoded, and what happens
			// when it is malformed, is decided outside this class.
			// The decoded immediate is wrapped in Literal2 before being attached, because the
			// Shufpd case carries a Literal2 and not a bare Iexpr.
			M128SXdsInstruction It = M128SXdsInstruction.NewShufpd(new Literal2(KeyExpr.Invoke(x[1]["K"])));
			return It;
		}
	}
	/// <summary>
	/// Shufps shares the constructor, field and Invoke layout of Shufpd and differs only in the
	/// case it builds.
	/// </summary>
	[Serializable]
	internal class ShufpsParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KeyExpr;
		/// <summary>
		/// The decoder is supplied from outside, as for Shufpd, so both parsers can be given the
		/// same KeyExpr instance.
		/// </summary>
		internal ShufpsParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> KeyExpr)
		{
			this.KeyExpr = KeyExpr;
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			// This is the same layout as Shufpd: the second element of the array holds the
			// immediate under "K". A change to the layout must be made in both places.
			// The caller's KeyExpr decides how the immediate is decoded and how malformed input is
			// reported.
			// Shufps is one of only two cases here that carry a payload. Every other parser
			// returns a fixed case.
			M128SXdsInstruction It = M128SXdsInstruction.NewShufps(new Literal2(KeyExpr.Invoke(x[1]["K"])));
			return It;
		}
	}
	/// <summary>
	/// Subpd, Subps and the unpack and xor parsers that follow return to the fixed-case pattern
	/// with an empty constructor.
	/// </summary>
	[Serializable]
	internal class SubpdParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal SubpdParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Subpd;
			return It;
		}
	}
	[Serializable]
	internal class SubpsParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal SubpsParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Subps;
			return It;
		}
	}
	/// <summary>
	/// Unpckhpd through Unpcklps form two high and low pairs. Each class returns the case that
	/// matches its own name.
	/// </summary>
	[Serializable]
	internal class UnpckhpdParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal UnpckhpdParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Unpckhpd;
			return It;
		}
	}
	[Serializable]
	internal class UnpckhpsParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal UnpckhpsParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Unpckhps;
			return It;
		}
	}
	[Serializable]
	internal class UnpcklpdParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal UnpcklpdParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Unpcklpd;
			return It;
		}
	}
	[Serializable]
	internal class UnpcklpsParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal UnpcklpsParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Unpcklps;
			return It;
		}
	}
	/// <summary>
	/// Xorpd and Xorps close the list of mnemonics. Both return their case whatever JSON value they
	/// receive.
	/// </summary>
	[Serializable]
	internal class XorpdParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal XorpdParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Xorpd;
			return It;
		}
	}
	[Serializable]
	internal class XorpsParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		internal XorpsParser()
		{
		}
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value x)
		{
			M128SXdsInstruction It = M128SXdsInstruction.Xorps;
			return It;
		}
	}
	/// <summary>
	/// Takes a message string instead of JSON. The return type lets it fill a slot that expects a
	/// function producing an instruction, while it actually ends every call by throwing.
	/// </summary>
	[Serializable]
	internal class FailingFunc : FSharpFunc<string, M128SXdsInstruction>
	{
		internal FailingFunc()
		{
		}
		/// <summary>
		/// This never returns normally. The declared M128SXdsInstruction result exists only so the
		/// types line up.
		/// </summary>
		public override M128SXdsInstruction Invoke(string message)
		{
			// The message is passed through unchanged, and a null message is handed to the
			// Exception constructor as it is.
			throw new System.Exception(message);
		}
	}
	/// <summary>
	/// Forwards each call to the function it wraps and adds no behaviour of its own. Results and
	/// exceptions from Func reach the caller untouched.
	/// </summary>
	[Serializable]
	internal class WrapperFunc : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		/// <summary>
		/// The wrapped function is hidden from debugger variable views, so stepping in shows the
		/// wrapper without its inner field.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction> Func;
		internal WrapperFunc(FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction> Func)
		{
			this.Func = Func;
		}
		/// <summary>
		/// Any check on value, such as for null, is left to Func, because this method only forwards
		/// the call.
		/// </summary>
		public override M128SXdsInstruction Invoke(DataFormats.JSON.Value value)
		{
			return Func.Invoke(value);
		}
	}
	/// <summary>
	/// This is the last stage of the curried chain: it takes the second int and wraps the function
	/// that remains in a WrapperFunc.
	/// </summary>
	[Serializable]
	internal class CurriedWrapper12 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>>
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>> Inner;
		internal CurriedWrapper12(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>> Inner)
		{
			this.Inner = Inner;
		}
		/// <summary>
		/// Inner.Invoke(second) runs straight away, not when the JSON arrives. Any work or
		/// exception at this stage happens as soon as the int is supplied.
		/// </summary>
		public override FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction> Invoke(int second)
		{
			return new AstIO.WrapperFunc(Inner.Invoke(second));
		}
	}
	/// <summary>
	/// This is the middle stage: it takes the first int and passes the result on to a
	/// CurriedWrapper12.
	/// </summary>
	[Serializable]
	internal class CurriedWrapper22 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>>>
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>>> Outer;
		internal CurriedWrapper22(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>>> Outer)
		{
			this.Outer = Outer;
		}
		/// <summary>
		/// Outer.Invoke(first) is also evaluated right away. Each stage both calls and rewraps, so
		/// the chain stays wrapped down to the final JSON step.
		/// </summary>
		public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>> Invoke(int first)
		{
			return new AstIO.CurriedWrapper12(Outer.Invoke(first));
		}
	}
	/// <summary>
	/// This is the outermost stage, which takes a string. For example,
	/// w.Invoke("n").Invoke(1).Invoke(2).Invoke(v) calls Outermost with "n", then 1, then 2, then
	/// v, in that order, and returns Outermost's final result.
	/// </summary>
	[Serializable]
	internal class CurriedWrapper32 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>>>>
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>>>> Outermost;
		internal CurriedWrapper32(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>>>> Outermost)
		{
			this.Outermost = Outermost;
		}
		/// <summary>
		/// The name is passed to Outermost as soon as this is called, and the result is wrapped in
		/// a CurriedWrapper22 that waits for the first int.
		/// </summary>
		public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>>> Invoke(string name)
		{
			return new AstIO.CurriedWrapper22(Outermost.Invoke(name));
		}
	}
	[Serializable]
	internal partial class M128SXdsParser : FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>
	{
		/// <summary>
		/// Maps each string key to a pair made of an int and a parser. Keys follow the comparer the
		/// dictionary was created with, and the table cannot hold the same key twice.
		/// </summary>
		public Dictionary<string, System.Tuple<int, FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>>> CaseTable;
		/// <summary>
		/// The dictionary reference is stored without copying, so entries the caller adds or
		/// removes later are visible through CaseTable.
		/// </summary>
		internal M128SXdsParser(Dictionary<string, System.Tuple<int, FSharpFunc<DataFormats.JSON.Value, M128SXdsInstruction>>> caseTable)
		{
			this.CaseTable = caseTable;
		}
	}
}
