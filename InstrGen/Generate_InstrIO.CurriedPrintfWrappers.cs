/*
 * These nested classes are F# function values used to write instruction-operand I/O text through
 * printf-style formatting. Most of them hold an inner curried function. Each Invoke applies that
 * function to one argument and wraps the result in the next smaller wrapper, so each call removes
 * one argument. The chain runs DoubleWriterThreeLabelCurry → WriterThreeLabelCurry →
 * ThreeLabelCurry → TwoLabelCurry → NamedWriterCurry → WriterActionCurry → WriterActionWrapper2.
 * FieldIndexWriter formats one property with its index, and FieldListWriter passes a per-item
 * writer, delimiters and a property array to WriteManyI_to. The remaining classes select tuple
 * items or throw.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.FSharp.Core;

public static partial class Generate_InstrIO
{
	/// <summary>
	/// Invoke never returns; it always throws an Exception carrying the given message. The declared
	/// pair result only lets it stand where a string-to-pair function is expected.
	/// </summary>
	[Serializable]
	internal class MessageThrower : FSharpFunc<string,Tuple<string,string>>
	{
		internal MessageThrower()
		{
		}
		public override Tuple<string,string> Invoke(string message)
		{
		    throw new Exception(message);
		}
	}
	/// <summary>
	/// Projects an (int, (string, string)) tuple to its int, so for (3, ("a", "b")) Invoke gives 3.
	/// A null tuple causes a NullReferenceException.
	/// </summary>
	[Serializable]
	internal class IndexSelector : FSharpFunc<Tuple<int,Tuple<string,string>>,int>
	{
		internal IndexSelector()
		{
		}
		public override int Invoke(Tuple<int,Tuple<string,string>> tuple)
		{
		    return tuple.Item1;
		}
	}
	/// <summary>
	/// This is the last link of the curry chain: the second trailing writer action is passed
	/// straight to innerAction, which yields Unit.
	/// </summary>
	[Serializable]
	internal class WriterActionWrapper2 : FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>
	{
		public FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit> innerAction;
		internal WriterActionWrapper2(FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit> innerAction)
		{
			this.innerAction = innerAction;
		}
		public override Unit Invoke(FSharpFunc<TextWriter,Unit> writerAction)
		{
			return innerAction.Invoke(writerAction);
		}
	}
	/// <summary>
	/// Applying the first trailing writer action gives a partially applied inner function. Wrapping
	/// it in WriterActionWrapper2 means the last argument also goes through a wrapper.
	/// </summary>
	[Serializable]
	internal class WriterActionCurry : FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>>
	{
		public FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>> innerCurry;
		internal WriterActionCurry(FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>> innerCurry)
		{
			this.innerCurry = innerCurry;
		}
		public override FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit> Invoke(FSharpFunc<TextWriter,Unit> writerAction)
		{
			return new WriterActionWrapper2(innerCurry.Invoke(writerAction));
		}
	}
	/// <summary>
	/// Consumes the last of the three string labels and hands the remainder to WriterActionCurry.
	/// </summary>
	[Serializable]
	internal class NamedWriterCurry : FSharpFunc<string,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>>>
	{
		public FSharpFunc<string,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>>> innerNamedCurry;
		internal NamedWriterCurry(FSharpFunc<string,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>>> innerNamedCurry)
		{
			this.innerNamedCurry = innerNamedCurry;
		}
		public override FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>> Invoke(string label)
		{
			return new WriterActionCurry(innerNamedCurry.Invoke(label));
		}
	}
	/// <summary>
	/// Consumes the middle string label; the result still expects one label and two writer actions.
	/// </summary>
	[Serializable]
	internal class TwoLabelCurry : FSharpFunc<string,FSharpFunc<string,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>>>>
	{
		public FSharpFunc<string,FSharpFunc<string,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>>>> innerTwoLabelCurry;
		internal TwoLabelCurry(FSharpFunc<string,FSharpFunc<string,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>>>> innerTwoLabelCurry)
		{
			this.innerTwoLabelCurry = innerTwoLabelCurry;
		}
		public override FSharpFunc<string,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>>> Invoke(string label)
		{
			return new NamedWriterCurry(innerTwoLabelCurry.Invoke(label));
		}
	}
	/// <summary>
	/// Consumes the first string label; the result expects two more labels and then two writer
	/// actions.
	/// </summary>
	[Serializable]
	internal class ThreeLabelCurry : FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>>>>>
	{
		public FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>>>>> innerThreeLabelCurry;
		internal ThreeLabelCurry(FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>>>>> innerThreeLabelCurry)
		{
			this.innerThreeLabelCurry = innerThreeLabelCurry;
		}
		public override FSharpFunc<string,FSharpFunc<string,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>>>> Invoke(string label)
		{
			return new TwoLabelCurry(innerThreeLabelCurry.Invoke(label));
		}
	}
	/// <summary>
	/// Consumes the second leading writer action and returns a function that still needs three
	/// labels and two writer actions.
	/// </summary>
	[Serializable]
	internal class WriterThreeLabelCurry : FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>>>>>>
	{
		public FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>>>>>> innerWriterCurry;
		internal WriterThreeLabelCurry(FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>>>>>> innerWriterCurry)
		{
			this.innerWriterCurry = innerWriterCurry;
		}
		public override FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>>>>> Invoke(FSharpFunc<TextWriter,Unit> writerAction)
		{
			return new ThreeLabelCurry(innerWriterCurry.Invoke(writerAction));
		}
	}
	/// <summary>
	/// Outermost link of the chain. The full argument order is writer, writer, label, label, label,
	/// writer, writer, and the result is Unit. Each Invoke peels off exactly one argument, from
	/// left to right.
	/// </summary>
	[Serializable]
	internal class DoubleWriterThreeLabelCurry : FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>>>>>>>
	{
		public FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>>>>>>> innerDoubleWriterCurry;
		internal DoubleWriterThreeLabelCurry(FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>>>>>>> innerDoubleWriterCurry)
		{
			this.innerDoubleWriterCurry = innerDoubleWriterCurry;
		}
		public override FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<FSharpFunc<TextWriter,Unit>,FSharpFunc<FSharpFunc<TextWriter,Unit>,Unit>>>>>> Invoke(FSharpFunc<TextWriter,Unit> writerAction)
		{
			return new WriterThreeLabelCurry(innerDoubleWriterCurry.Invoke(writerAction));
		}
	}
	/// <summary>
	/// Forwards an int to the wrapped action, which is the final stage of a "%s l%d" printf after
	/// its string has been supplied.
	/// </summary>
	[Serializable]
	internal class IntActionWrapper2 : FSharpFunc<int,Unit>
	{
		public FSharpFunc<int,Unit> wrappedAction;
		internal IntActionWrapper2(FSharpFunc<int,Unit> wrappedAction)
		{
			this.wrappedAction = wrappedAction;
		}
		public override Unit Invoke(int value)
		{
			return wrappedAction.Invoke(value);
		}
	}
	/// <summary>
	/// Applies the label to the printf function and wraps the int-taking remainder. Nothing is
	/// written until the int arrives as well.
	/// </summary>
	[Serializable]
	internal class LabelledIntAction : FSharpFunc<string,FSharpFunc<int,Unit>>
	{
		public FSharpFunc<string,FSharpFunc<int,Unit>> innerLabelledAction;
		internal LabelledIntAction(FSharpFunc<string,FSharpFunc<int,Unit>> innerLabelledAction)
		{
			this.innerLabelledAction = innerLabelledAction;
		}
		public override FSharpFunc<int,Unit> Invoke(string label)
		{
			return new IntActionWrapper2(innerLabelledAction.Invoke(label));
		}
	}
	/// <summary>
	/// Returns Item1 of a string pair, so ("a", "b") gives "a".
	/// </summary>
	[Serializable]
	internal class FirstElementSelector : FSharpFunc<Tuple<string,string>,string>
	{
		internal FirstElementSelector()
		{
		}
		public override string Invoke(Tuple<string,string> tuple)
		{
		    return tuple.Item1;
		}
	}
	/// <summary>
	/// Uses the three-argument optimized closure form so callers can pass index, property and
	/// writer in one call instead of three nested invocations.
	/// </summary>
	[Serializable]
	internal class FieldIndexWriter : OptimizedClosures.FSharpFunc<int,PropertyInfo,TextWriter,Unit>
	{
		internal FieldIndexWriter()
		{
		}
		public override Unit Invoke(int i, PropertyInfo f, TextWriter w)
		{
		    // Builds a printf function bound to w for the format "%s l%d". It writes the string, a
		    // space, the letter l and then the integer.
		    FSharpFunc<string,FSharpFunc<int,Unit>> l = PrintfModule.PrintFormatToTextWriter<FSharpFunc<string,FSharpFunc<int,Unit>>>(w, new PrintfFormat<FSharpFunc<string,FSharpFunc<int,Unit>>, TextWriter, Unit, Unit, Tuple<string,int>>("%s l%d"));
		    var labelWriter = new LabelledIntAction(l);
		    var fieldType = f.PropertyType;
		    // Only Item1 of the pair that instrOpIO returns for the property's type is used below.
		    // For example, if Item1 is "x" and i is 2, the text "x l2" is written to w.
		    Tuple<string,string> r = instrOpIO(fieldType);
		    // InvokeFast supplies the label and the index together, which writes the text in one
		    // step.
		    return FSharpFunc<string,int>.InvokeFast<Unit>(labelWriter, r.Item1, i);
		}
	}
	/// <summary>
	/// Captures the delimiters, an indexed per-item writer and the properties. Invoke defers all
	/// the writing to WriteManyI_to, using the writer it is given.
	/// </summary>
	internal class FieldListWriter : FSharpFunc<TextWriter,Unit>
	{
		public string left;
		public string sep;
		public string right;
		/// <summary>
		/// Takes an index, a property and a writer, the same shape as FieldIndexWriter.
		/// </summary>
		public FSharpFunc<int,FSharpFunc<PropertyInfo,FSharpFunc<TextWriter,Unit>>> write1;
		public PropertyInfo[] xs;
		internal FieldListWriter(string left, string sep, string right, FSharpFunc<int,FSharpFunc<PropertyInfo,FSharpFunc<TextWriter,Unit>>> write1, PropertyInfo[] xs)
		{
			this.left = left;
			this.sep = sep;
			this.right = right;
			this.write1 = write1;
			this.xs = xs;
		}
		public override Unit Invoke(TextWriter w)
		{
		    CyteNia.Aux.IOMisc.WriteManyI_to<PropertyInfo,TextWriter>(this.left, this.sep, this.right, this.write1, this.xs, w);
		    // Null is how F# Unit is represented when called from C#.
		    return null;
		}
	}
	/// <summary>
	/// Forwards an int to the wrapped callback unchanged, in the same shape as IntActionWrapper2.
	/// </summary>
	[Serializable]
	internal class IntCallbackWrapper : FSharpFunc<int,Unit>
	{
		public FSharpFunc<int,Unit> wrappedCallback;
		internal IntCallbackWrapper(FSharpFunc<int,Unit> wrappedCallback)
		{
			this.wrappedCallback = wrappedCallback;
		}
		public override Unit Invoke(int value)
		{
			return wrappedCallback.Invoke(value);
		}
	}
	/// <summary>
	/// Applies a label to the inner function and wraps the int-taking remainder, in the same shape
	/// as LabelledIntAction.
	/// </summary>
	[Serializable]
	internal class LabelledIntCallback : FSharpFunc<string,FSharpFunc<int,Unit>>
	{
		public FSharpFunc<string,FSharpFunc<int,Unit>> innerLabelledCallback;
		internal LabelledIntCallback(FSharpFunc<string,FSharpFunc<int,Unit>> innerLabelledCallback)
		{
			this.innerLabelledCallback = innerLabelledCallback;
		}
		public override FSharpFunc<int,Unit> Invoke(string label)
		{
			return new IntCallbackWrapper(innerLabelledCallback.Invoke(label));
		}
	}
	[Serializable]
	internal partial class KeyedTuplePair : FSharpFunc<TextWriter,Unit>
	{
		/// <summary>
		/// The key and the string pair are captured at construction for this TextWriter-to-Unit
		/// function.
		/// </summary>
		public int key;
		public Tuple<string,string> _arg1;
		internal KeyedTuplePair(int key, Tuple<string,string> _arg1)
		{
			this.key = key;
			this._arg1 = _arg1;
		}
	}
}
