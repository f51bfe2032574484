/*
 * Converts parsed JSON values into the instruction tags and operand pairs of the compare and test
 * family, for register-memory forms at 64, 8, 16 and 32 bits. Each *_of_JSON dispatcher builds a
 * local table that maps a constructor name to an expected argument count and a case parser. It
 * reads the name from the value itself when that value is a string, or else from its first
 * element, checks the element count, and then runs the case parser. Unknown names and wrong counts
 * raise exceptions whose text is built with F# printf. The Iargs_S_S builders take operand parsers
 * and return a function that reads the "S1" and "S2" fields, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using static DataFormats.JSON;


public static partial class AstIO
{


    // X64instr.InstrReg64Mem64

    public static    X64instr.I_R64sM64s I_R64sM64s_UC_3_of_JSON (Value x)
    {

	// Accepts only a two-element array whose first element is the string "Cmpq". The throw sits
	// inside an immediately invoked Func so the else branch is an expression of the result type,
	// and its message carries the input re-serialized by Json.Serialize.
	return x.Length == 2 && ("Cmpq" == (String_of_Value (x[0])))?X64instr.I_R64sM64s.Cmpq

	:new Func<X64instr.I_R64sM64s>(() =>
	{
	    throw new Exception(
		String.Format("JSON.parse error X64instr.I_R64sM64s {0}", Json.Serialize (x)));
	})();

	
	
    }



    // X64instr.InstrReg64Mem64

    public static    X64instr.I_R64sM64s I_R64sM64s_UC_4_of_JSON (Value x)
    {

	// Same shape test for "Testq": ["Testq", a] yields Testq, while ["Testq"] or ["Cmpq", a]
	// throws with the serialized input.
	return x.Length == 2 && ("Testq" == (String_of_Value (x[0])))?X64instr.I_R64sM64s.Testq

	:new Func<X64instr.I_R64sM64s>(() =>
	{
	    throw new Exception(
		String.Format("JSON.parse error X64instr.I_R64sM64s {0}", Json.Serialize (x)));
	})();

	
	
    }

    
    // X64instr.InstrReg64Mem64

    public static    X64instr.I_R64sM64s I_R64sM64s_of_JSON (Value x)
    {
	
        // Table from constructor name to (declared argument count, case parser). It is a local, so
        // it is rebuilt on every call. A count of 2 makes the arity gate below demand three array
        // elements: the name plus two arguments.
        var UC_dict =
	    new Dictionary<String,Tuple<int,Func<Value,X64instr.I_R64sM64s>>>()
	    {
		{"Cmpq", Tuple.Create (2, (Func<Value,X64instr.I_R64sM64s>) 
		(av =>
		 {
		     // Repeats the length-3 and tag test that UC_check and UC_arity_check have already
		     // passed, and throws with the serialized array if either fails.
		     return av.Length == 3 && ("Cmpq" == (String_of_Value (av[0])))?X64instr.I_R64sM64s.Cmpq

		     :new Func<X64instr.I_R64sM64s>(() =>
		     {
			 throw new Exception(
			     String.Format("JSON.parse error X64instr.I_R64sM64s {0}", Json.Serialize (av)));
		     })();

		     

		 }))}		
	    ,
		
		{"Testq", Tuple.Create (2, (Func<Value,X64instr.I_R64sM64s>) 
		(av =>
		 {
		     // ["Testq", a, b] gives Testq whatever a and b hold, because the argument elements
		     // are never read.
		     return av.Length == 3 && ("Testq" == (String_of_Value (av[0])))?X64instr.I_R64sM64s.Testq

		     :new Func<X64instr.I_R64sM64s>(() =>
		     {
			 throw new Exception(
			     String.Format("JSON.parse error X64instr.I_R64sM64s {0}", Json.Serialize (av)));
		     })();

		     

		 }))}		
	    }
	    ;



	// Curried error builder taking the constructor name, the actual element count, the expected
	// element count and the value; it always throws. %A prints the value in F#'s structured form.
	Func<string,Func<int,Func<int,Func<Value,X64instr.I_R64sM64s>>>>
	    UC_arity_error =
	    message => alen => arity => axx =>
		{
			throw new Exception(
			Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen (
			    new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<int,Microsoft.FSharp.Core.FSharpFunc<int,Microsoft.FSharp.Core.FSharpFunc<Value,string>>>>,Microsoft.FSharp.Core.Unit,string,string>(
				"parse error X64instr.I_R64sM64s.%s: wrong arity: got %d expected %d (%A)" ))
			.Invoke (message).Invoke (alen).Invoke (arity).Invoke (axx));
		}
	    ;
		


	// Curried gate between lookup and case parser. A bare string passes only when the declared
	// count is 0, and an array passes when its length is count + 1, the extra slot holding the
	// name. Example: count 2 with ["Cmpq", r, m] has length 3 and calls f, while ["Cmpq", r]
	// reaches UC_arity_error reporting got 2, expected 3, since arity + 1 is what is reported.
	Func<Func<Value,X64instr.I_R64sM64s>,Func<int,Func<int,Func<Value,X64instr.I_R64sM64s>>>>
	    UC_arity_check =
	    f => alen => arity => axx =>
	    {
		return
		axx.IsString && arity == 0 || axx.Length == arity + 1
		? f (axx)
		: UC_arity_error (
		    (axx.IsString)?String_of_Value(axx):String_of_Value (axx [0])
			) (alen) (arity + 1) (axx)
		;
	    }

	    ;



	Func<Value,X64instr.I_R64sM64s>
	    UC_check = v => 
	    {
		// A constructor may come as a bare string or as an array headed by its name, and both
		// forms yield the lookup key here.
		string UC_name = (v.IsString)?String_of_Value(v):String_of_Value (v [0]);

		// The dictionary uses the default string comparer, so lookup is exact and case-sensitive:
		// "cmpq" counts as unknown.
		if (UC_dict.ContainsKey (UC_name))
		{
		    var pair = UC_dict [UC_name];
		    int UC_arity = pair.Item1;
		    Func<Value, X64instr.I_R64sM64s> UC_case_of_Value = pair.Item2;

		    // Passes v.Length as the actual count and the table's declared arity; the gate either
		    // runs the case parser on v or throws.
		    return
			UC_arity_check (UC_case_of_Value) (v.Length) (UC_arity)
			(v)
			;
		}
		else
		{
		    // Names missing from the table, such as "Addq", end here with the type name, the bad
		    // name and the whole value in the message.
		    throw new Exception(
			Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen (
			    new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<Value,string>>,Microsoft.FSharp.Core.Unit,string,string>(
				"unknown constructor: JSON.parse error X64instr.I_R64sM64s.%s (%A)"))
			.Invoke (UC_name).Invoke (v));
		}

	    }
	    ;
		
		

	// The whole conversion is this one call; the helpers above exist only to serve it.
	return UC_check(x);
    }






    // X64instr.Iargs_S_S<Reg64,Mem64>

    public static    Func<Value,X64instr.Iargs_S_S<X64instr.R64,X64instr.M64>> Iargs_S_S_of_JSON
	( Func<Value,X64instr.R64>  SourceParser
	, Func<Value,X64instr.M64>  TargetParser
	)
    {
	// Returns a parser rather than a result. Each application reads "S1" with the R64 reader and
	// then "S2" with the M64 reader, left to right, so a failure in S1 stops S2 from being read.
	return x => new X64instr.Iargs_S_S<X64instr.R64,X64instr.M64>
	    (
	     SourceParser (x["S1"])
	     ,
	     TargetParser (x["S2"])
	    );
    }





    // X64instr.InstrMem8Reg8

    public static    X64instr.I_M8sR8s I_M8sR8s_UC_5_of_JSON (Value x)
    {

	// Ignores x and returns Cmpb; no shape or tag test is made here.
	return X64instr.I_M8sR8s.Cmpb;
	
    }



    // X64instr.InstrMem8Reg8

    public static    X64instr.I_M8sR8s I_M8sR8s_UC_6_of_JSON (Value x)
    {

	// Like the Cmpb reader, returns Testb for any input.
	return X64instr.I_M8sR8s.Testb;
	
    }

    
    // X64instr.InstrMem8Reg8

    public static    X64instr.I_M8sR8s I_M8sR8s_of_JSON (Value x)
    {
	
        // Same table layout as the 64-bit dispatcher, but these case parsers ignore their
        // argument. Once UC_check accepts a three-element array headed by "Cmpb" or "Testb", the
        // tag follows directly.
        var UC_dict =
	    new Dictionary<String,Tuple<int,Func<Value,X64instr.I_M8sR8s>>>()
	    {
		{"Cmpb", Tuple.Create (2, (Func<Value,X64instr.I_M8sR8s>) 
		(av =>
		 {
		     return X64instr.I_M8sR8s.Cmpb;
		 }))}		
	    ,
		
		{"Testb", Tuple.Create (2, (Func<Value,X64instr.I_M8sR8s>) 
		(av =>
		 {
		     return X64instr.I_M8sR8s.Testb;
		 }))}		
	    }
	    ;



	// Same always-throwing message builder, naming I_M8sR8s in the text.
	Func<string,Func<int,Func<int,Func<Value,X64instr.I_M8sR8s>>>>
	    UC_arity_error =
	    message => alen => arity => axx =>
		{
			throw new Exception(
			Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen (
			    new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<int,Microsoft.FSharp.Core.FSharpFunc<int,Microsoft.FSharp.Core.FSharpFunc<Value,string>>>>,Microsoft.FSharp.Core.Unit,string,string>(
				"parse error X64instr.I_M8sR8s.%s: wrong arity: got %d expected %d (%A)" ))
			.Invoke (message).Invoke (alen).Invoke (arity).Invoke (axx));
		}
	    ;
		


	// Same gate: with a declared count of 2, ["Testb", m, r] passes, while ["Testb"] throws
	// reporting got 1, expected 3.
	Func<Func<Value,X64instr.I_M8sR8s>,Func<int,Func<int,Func<Value,X64instr.I_M8sR8s>>>>
	    UC_arity_check =
	    f => alen => arity => axx =>
	    {
		return
		axx.IsString && arity == 0 || axx.Length == arity + 1
		? f (axx)
		: UC_arity_error (
		    (axx.IsString)?String_of_Value(axx):String_of_Value (axx [0])
			) (alen) (arity + 1) (axx)
		;
	    }

	    ;



	Func<Value,X64instr.I_M8sR8s>
	    UC_check = v => 
	    {
		// Key taken from a bare string or from the array's first element, as in the 64-bit
		// dispatcher.
		string UC_name = (v.IsString)?String_of_Value(v):String_of_Value (v [0]);

		if (UC_dict.ContainsKey (UC_name))
		{
		    var pair = UC_dict [UC_name];
		    int UC_arity = pair.Item1;
		    Func<Value, X64instr.I_M8sR8s> UC_case_of_Value = pair.Item2;

		    return
			UC_arity_check (UC_case_of_Value) (v.Length) (UC_arity)
			(v)
			;
		}
		else
		{
		    // Reached for any name other than "Cmpb" or "Testb".
		    throw new Exception(
			Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen (
			    new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<Value,string>>,Microsoft.FSharp.Core.Unit,string,string>(
				"unknown constructor: JSON.parse error X64instr.I_M8sR8s.%s (%A)"))
			.Invoke (UC_name).Invoke (v));
		}

	    }
	    ;
		
		

	// Single entry into the local dispatch chain.
	return UC_check(x);
    }






    // X64instr.Iargs_S_S<ByteMemory,Reg8>

    public static    Func<Value,X64instr.Iargs_S_S<X64instr.M8,X64instr.R8>> Iargs_S_S_2_of_JSON
	( Func<Value,X64instr.R8>  SourceParser
	, Func<Value,X64instr.M8>  TargetParser
	)
    {
	// The type arguments put memory first, so "S1" is read with TargetParser, the M8 reader, and
	// "S2" with SourceParser, the R8 reader. The parameter order, register reader first, is the
	// reverse of the field order.
	return x => new X64instr.Iargs_S_S<X64instr.M8,X64instr.R8>
	    (
	     TargetParser (x["S1"])
	     ,
	     SourceParser (x["S2"])
	    );
    }





    // X64instr.InstrMem16Reg16

    public static    X64instr.I_M16sR16s I_M16sR16s_UC_7_of_JSON (Value x)
    {

	// Returns Cmpw without reading x.
	return X64instr.I_M16sR16s.Cmpw;
	
    }



    // X64instr.InstrMem16Reg16

    public static    X64instr.I_M16sR16s I_M16sR16s_UC_8_of_JSON (Value x)
    {

	// Returns Testw without reading x.
	return X64instr.I_M16sR16s.Testw;
	
    }

    
    // X64instr.InstrMem16Reg16

    public static    X64instr.I_M16sR16s I_M16sR16s_of_JSON (Value x)
    {
	
        // 16-bit table: both entries declare two arguments and return their tag without inspecting
        // the array.
        var UC_dict =
	    new Dictionary<String,Tuple<int,Func<Value,X64instr.I_M16sR16s>>>()
	    {
		{"Cmpw", Tuple.Create (2, (Func<Value,X64instr.I_M16sR16s>) 
		(av =>
		 {
		     return X64instr.I_M16sR16s.Cmpw;
		 }))}		
	    ,
		
		{"Testw", Tuple.Create (2, (Func<Value,X64instr.I_M16sR16s>) 
		(av =>
		 {
		     return X64instr.I_M16sR16s.Testw;
		 }))}		
	    }
	    ;



	Func<string,Func<int,Func<int,Func<Value,X64instr.I_M16sR16s>>>>
	    UC_arity_error =
	    message => alen => arity => axx =>
		{
			throw new Exception(
			Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen (
			    new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<int,Microsoft.FSharp.Core.FSharpFunc<int,Microsoft.FSharp.Core.FSharpFunc<Value,string>>>>,Microsoft.FSharp.Core.Unit,string,string>(
				"parse error X64instr.I_M16sR16s.%s: wrong arity: got %d expected %d (%A)" ))
			.Invoke (message).Invoke (alen).Invoke (arity).Invoke (axx));
		}
	    ;
		


	// Example: ["Cmpw", m, r] has length 3 = 2 + 1 and yields Cmpw, while a four-element array
	// throws reporting got 4, expected 3.
	Func<Func<Value,X64instr.I_M16sR16s>,Func<int,Func<int,Func<Value,X64instr.I_M16sR16s>>>>
	    UC_arity_check =
	    f => alen => arity => axx =>
	    {
		return
		axx.IsString && arity == 0 || axx.Length == arity + 1
		? f (axx)
		: UC_arity_error (
		    (axx.IsString)?String_of_Value(axx):String_of_Value (axx [0])
			) (alen) (arity + 1) (axx)
		;
	    }

	    ;



	Func<Value,X64instr.I_M16sR16s>
	    UC_check = v => 
	    {
		// Name lookup as in the other dispatchers: a string value is itself the key.
		string UC_name = (v.IsString)?String_of_Value(v):String_of_Value (v [0]);

		if (UC_dict.ContainsKey (UC_name))
		{
		    var pair = UC_dict [UC_name];
		    int UC_arity = pair.Item1;
		    Func<Value, X64instr.I_M16sR16s> UC_case_of_Value = pair.Item2;

		    return
			UC_arity_check (UC_case_of_Value) (v.Length) (UC_arity)
			(v)
			;
		}
		else
		{
		    // Any name other than "Cmpw" or "Testw" ends here.
		    throw new Exception(
			Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen (
			    new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<Value,string>>,Microsoft.FSharp.Core.Unit,string,string>(
				"unknown constructor: JSON.parse error X64instr.I_M16sR16s.%s (%A)"))
			.Invoke (UC_name).Invoke (v));
		}

	    }
	    ;
		
		

	return UC_check(x);
    }






    // X64instr.Iargs_S_S<Mem16,Reg16>

    public static    Func<Value,X64instr.Iargs_S_S<X64instr.M16,X64instr.R16>> Iargs_S_S_3_of_JSON
	( Func<Value,X64instr.R16>  SourceParser
	, Func<Value,X64instr.M16>  TargetParser
	)
    {
	// As in the 8-bit builder, "S1" holds memory and goes through TargetParser (M16), and "S2"
	// holds the register and goes through SourceParser (R16).
	return x => new X64instr.Iargs_S_S<X64instr.M16,X64instr.R16>
	    (
	     TargetParser (x["S1"])
	     ,
	     SourceParser (x["S2"])
	    );
    }





    // X64instr.InstrMem32Reg32

    public static    X64instr.I_M32sR32s I_M32sR32s_UC_9_of_JSON (Value x)
    {

	// Returns Cmpl without reading x.
	return X64instr.I_M32sR32s.Cmpl;
	
    }



    // X64instr.InstrMem32Reg32

    public static    X64instr.I_M32sR32s I_M32sR32s_UC_10_of_JSON (Value x)
    {

	// Returns Testl without reading x.
	return X64instr.I_M32sR32s.Testl;
	
    }

    
    // X64instr.InstrMem32Reg32

    public static    X64instr.I_M32sR32s I_M32sR32s_of_JSON (Value x)
    {
	
        // 32-bit table for "Cmpl" and "Testl", each declaring two arguments that the case parser
        // does not read.
        var UC_dict =
	    new Dictionary<String,Tuple<int,Func<Value,X64instr.I_M32sR32s>>>()
	    {
		{"Cmpl", Tuple.Create (2, (Func<Value,X64instr.I_M32sR32s>) 
		(av =>
		 {
		     return X64instr.I_M32sR32s.Cmpl;
		 }))}		
	    ,
		
		{"Testl", Tuple.Create (2, (Func<Value,X64instr.I_M32sR32s>) 
		(av =>
		 {
		     return X64instr.I_M32sR32s.Testl;
		 }))}		
	    }
	    ;



	Func<string,Func<int,Func<int,Func<Value,X64instr.I_M32sR32s>>>>
	    UC_arity_error =
	    message => alen => arity => axx =>
		{
			throw new Exception(
			Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen (
			    new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<int,Microsoft.FSharp.Core.FSharpFunc<int,Microsoft.FSharp.Core.FSharpFunc<Value,string>>>>,Microsoft.FSharp.Core.Unit,string,string>(
				"parse error X64instr.I_M32sR32s.%s: wrong arity: got %d expected %d (%A)" ))
			.Invoke (message).Invoke (alen).Invoke (arity).Invoke (axx));
		}
	    ;
		


	Func<Func<Value,X64instr.I_M32sR32s>,Func<int,Func<int,Func<Value,X64instr.I_M32sR32s>>>>
	    UC_arity_check =
	    f => alen => arity => axx =>
	    {
		// Same count-plus-one rule: ["Testl", m, r] passes and ["Testl", m] throws with got 2,
		// expected 3.
		return
		axx.IsString && arity == 0 || axx.Length == arity + 1
		? f (axx)
		: UC_arity_error (
		    (axx.IsString)?String_of_Value(axx):String_of_Value (axx [0])
			) (alen) (arity + 1) (axx)
		;
	    }

	    ;



	Func<Value,X64instr.I_M32sR32s>
	    UC_check = v => 
	    {
		// Key comes from the string or from the head element, as in the other widths.
		string UC_name = (v.IsString)?String_of_Value(v):String_of_Value (v [0]);

		if (UC_dict.ContainsKey (UC_name))
		{
		    var pair = UC_dict [UC_name];
		    int UC_arity = pair.Item1;
		    Func<Value, X64instr.I_M32sR32s> UC_case_of_Value = pair.Item2;

		    return
			UC_arity_check (UC_case_of_Value) (v.Length) (UC_arity)
			(v)
			;
		}
		else
		{
		    // Unknown 32-bit names, such as "Cmpq", fail here even though another dispatcher in
		    // this class accepts them.
		    throw new Exception(
			Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen (
			    new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<Value,string>>,Microsoft.FSharp.Core.Unit,string,string>(
				"unknown constructor: JSON.parse error X64instr.I_M32sR32s.%s (%A)"))
			.Invoke (UC_name).Invoke (v));
		}

	    }
	    ;
		
		

	// Single entry into the local dispatch chain for the 32-bit tags.
	return UC_check(x);
    }

}
