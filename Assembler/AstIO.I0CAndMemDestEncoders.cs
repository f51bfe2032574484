/*
 * Turns x64 instruction values, grouped by operand shape, into DataFormats.JSON.Value trees. Each
 * method tests the instruction against one case after another and returns on the first match.
 * Cases without data are recognised by reference identity against their shared static instances
 * and become a bare JSON string holding the exact case name. Cases with data are recognised
 * through their Is properties, cast to the case type, and become a JSON array whose first element
 * is the name string. Operand fields are passed to eke or EncodeExpr, so the output also depends
 * on those encoders. Each method ends by throwing MatchFailureException when nothing matches, so
 * any case added to a group must be added here as well.
 */
using System;
using Microsoft.FSharp.Core;
static public partial class AstIO {
    /// <summary>
    /// Encodes the X64instr.I_I0 group. Case names are written exactly as spelled, so Cltd becomes
    /// the JSON string "Cltd" and a decoder must compare case-sensitively. The field-less tests use
    /// Object.ReferenceEquals against the static instance for each case, so a match depends on
    /// instr being that very instance. No test depends on an earlier one failing, so reordering the
    /// tests changes only how many comparisons an input costs, not the result.
    /// </summary>
    internal  static DataFormats.JSON.Value I0ToJson(X64instr.I_I0 instr) { 
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Cltd))
         return DataFormats.JSON.Value.String("Cltd");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Cltq))
         return DataFormats.JSON.Value.String("Cltq");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Cbw))
         return DataFormats.JSON.Value.String("Cbw");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Cmpsl))
         return DataFormats.JSON.Value.String("Cmpsl");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Cmpsb))
         return DataFormats.JSON.Value.String("Cmpsb");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Cmpsq))
         return DataFormats.JSON.Value.String("Cmpsq");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Cmpsw))
         return DataFormats.JSON.Value.String("Cmpsw");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Clc))
         return DataFormats.JSON.Value.String("Clc");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Cld))
         return DataFormats.JSON.Value.String("Cld");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Cli))
         return DataFormats.JSON.Value.String("Cli");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Cmc))
         return DataFormats.JSON.Value.String("Cmc");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Cpuid))
         return DataFormats.JSON.Value.String("Cpuid");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Cqto))
         return DataFormats.JSON.Value.String("Cqto");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Cwtd))
         return DataFormats.JSON.Value.String("Cwtd");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Cwtl))
         return DataFormats.JSON.Value.String("Cwtl");
        // Enterq carries two fields, so it becomes a three-element array: the name, then eke of
        // Item1, then eke of Item2. For example, an Enterq with Item1 = 32 and Item2 = 0 becomes
        // ["Enterq", eke(32), eke(0)]. The locals are named c and d in reverse order of reading,
        // but the array follows Item1 then Item2, and a decoder must read it in that order.
        if (instr.IsEnterq) 
        {
            // The cast succeeds because IsEnterq was checked just above. Casting without that
            // check would throw InvalidCastException for any other case.
            var enterq = (X64instr.I_I0.Enterq)instr;
            var d = enterq.Item2;
            var c = enterq.Item1;
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Enterq"),eke(c),eke(d)});
        }
        // Int holds one field and becomes the two-element array ["Int", eke(Item)]. Int3, tested
        // next, has no field and stays a bare string, so the two are told apart by name and by the
        // JSON shape despite the shared prefix.
        if (instr.IsInt) 
        {
            var interrupt = (X64instr.I_I0.Int)instr;
            var b = interrupt.Item;
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Int"),eke(b)});
        }
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Int3))
         return DataFormats.JSON.Value.String("Int3");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Leaveq))
         return DataFormats.JSON.Value.String("Leaveq");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Lfence))
         return DataFormats.JSON.Value.String("Lfence");
        // Lock here, and Rep, Repe and Repne further down, are ordinary field-less cases of this
        // group, and each becomes its own string value like any other instruction.
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Lock))
         return DataFormats.JSON.Value.String("Lock");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Lodsl))
         return DataFormats.JSON.Value.String("Lodsl");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Lodsb))
         return DataFormats.JSON.Value.String("Lodsb");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Lodsq))
         return DataFormats.JSON.Value.String("Lodsq");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Lodsw))
         return DataFormats.JSON.Value.String("Lodsw");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Mfence))
         return DataFormats.JSON.Value.String("Mfence");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Movsl))
         return DataFormats.JSON.Value.String("Movsl");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Movsb))
         return DataFormats.JSON.Value.String("Movsb");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Movsq))
         return DataFormats.JSON.Value.String("Movsq");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Movsw))
         return DataFormats.JSON.Value.String("Movsw");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Nop))
         return DataFormats.JSON.Value.String("Nop");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Pause))
         return DataFormats.JSON.Value.String("Pause");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Popfq))
         return DataFormats.JSON.Value.String("Popfq");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Pushfq))
         return DataFormats.JSON.Value.String("Pushfq");
        // Pushq carries one field and is written as ["Pushq", eke(Item)], while Pushfq just above
        // is field-less and is written as the plain string "Pushfq".
        if (instr.IsPushq) 
        {
            var pushq = (X64instr.I_I0.Pushq)instr;
            var b = pushq.Item;
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Pushq"),eke(b)});
        }
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Rdpmc))
         return DataFormats.JSON.Value.String("Rdpmc");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Rdtsc))
         return DataFormats.JSON.Value.String("Rdtsc");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Rdtscp))
         return DataFormats.JSON.Value.String("Rdtscp");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Rep))
         return DataFormats.JSON.Value.String("Rep");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Repe))
         return DataFormats.JSON.Value.String("Repe");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Repne))
         return DataFormats.JSON.Value.String("Repne");
        // Retq is field-less and yields "Retq", while Ret, tested next, carries one field and
        // yields ["Ret", eke(Item)]. A decoder separates them by name and by whether the value is
        // a string or an array.
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Retq))
         return DataFormats.JSON.Value.String("Retq");
        if (instr.IsRet) 
        {
            var ret = (X64instr.I_I0.Ret)instr;
            var c = ret.Item;
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Ret"),eke(c)});
        }
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Scasl))
         return DataFormats.JSON.Value.String("Scasl");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Scasb))
         return DataFormats.JSON.Value.String("Scasb");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Scasq))
         return DataFormats.JSON.Value.String("Scasq");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Scasw))
         return DataFormats.JSON.Value.String("Scasw");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Sfence))
         return DataFormats.JSON.Value.String("Sfence");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Stc))
         return DataFormats.JSON.Value.String("Stc");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Std))
         return DataFormats.JSON.Value.String("Std");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Sti))
         return DataFormats.JSON.Value.String("Sti");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Stosl))
         return DataFormats.JSON.Value.String("Stosl");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Stosb))
         return DataFormats.JSON.Value.String("Stosb");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Stosq))
         return DataFormats.JSON.Value.String("Stosq");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Stosw))
         return DataFormats.JSON.Value.String("Stosw");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Ud2))
         return DataFormats.JSON.Value.String("Ud2");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Xlatb))
         return DataFormats.JSON.Value.String("Xlatb");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Wait))
         return DataFormats.JSON.Value.String("Wait");
        if (Object.ReferenceEquals(instr,X64instr.I_I0.Sahf))
         return DataFormats.JSON.Value.String("Sahf");
        {
            // The bare braces open a plain block that only scopes its last statements. Control
            // reaches it only after every earlier test has failed, and Lahf is the final case
            // tried.
            if (Object.ReferenceEquals(instr,X64instr.I_I0.Lahf))
             return DataFormats.JSON.Value.String("Lahf");
            // Reached when instr matches none of the listed cases. The exception is built with an
            // empty file name and zero line and column, so it carries no source position.
            throw new MatchFailureException("",0,0);
        }
    }
    /// <summary>
    /// Encodes the X64instr.I_C group, and every branch produces a bare name string, so no case
    /// here yields an array. Callq, Jmp, Jecxz, Jnz, Jo, Jp, Jrcxz, Js, Jz and the loop cases are
    /// matched by reference. Ja, Jc, Jg, Jl, Jna, Jnc, Jng, Jnl, Jno, Jnp and Jns are matched
    /// through their Is properties. For example, a value for which IsJa holds becomes "Ja".
    /// </summary>
    internal  static DataFormats.JSON.Value ControlFlowToJson(X64instr.I_C instr) { 
        if (Object.ReferenceEquals(instr,X64instr.I_C.Callq))
         return DataFormats.JSON.Value.String("Callq");
        if (Object.ReferenceEquals(instr,X64instr.I_C.Jmp))
         return DataFormats.JSON.Value.String("Jmp");
        // The two test styles alternate from here on, but both end the same way: the JSON string
        // holds the exact case name and nothing else from instr is read.
        if (instr.IsJa) 
        { 
            return DataFormats.JSON.Value.String("Ja");
        }
        if (instr.IsJc) 
        { 
            return DataFormats.JSON.Value.String("Jc");
        }
        // Jecxz, and Jrcxz further down, are separate cases and map to separate strings, so a
        // decoder must keep both names.
        if (Object.ReferenceEquals(instr,X64instr.I_C.Jecxz))
         return DataFormats.JSON.Value.String("Jecxz");
        if (instr.IsJg) 
        { 
            return DataFormats.JSON.Value.String("Jg");
        }
        if (instr.IsJl) 
        { 
            return DataFormats.JSON.Value.String("Jl");
        }
        if (instr.IsJna) 
        { 
            return DataFormats.JSON.Value.String("Jna");
        }
        if (instr.IsJnc) 
        { 
            return DataFormats.JSON.Value.String("Jnc");
        }
        if (instr.IsJng) 
        { 
            return DataFormats.JSON.Value.String("Jng");
        }
        if (instr.IsJnl) 
        { 
            return DataFormats.JSON.Value.String("Jnl");
        }
        if (instr.IsJno) 
        { 
            return DataFormats.JSON.Value.String("Jno");
        }
        if (instr.IsJnp) 
        { 
            return DataFormats.JSON.Value.String("Jnp");
        }
        if (instr.IsJns) 
        { 
            return DataFormats.JSON.Value.String("Jns");
        }
        if (Object.ReferenceEquals(instr,X64instr.I_C.Jnz))
         return DataFormats.JSON.Value.String("Jnz");
        if (Object.ReferenceEquals(instr,X64instr.I_C.Jo))
         return DataFormats.JSON.Value.String("Jo");
        if (Object.ReferenceEquals(instr,X64instr.I_C.Jp))
         return DataFormats.JSON.Value.String("Jp");
        if (Object.ReferenceEquals(instr,X64instr.I_C.Jrcxz))
         return DataFormats.JSON.Value.String("Jrcxz");
        if (Object.ReferenceEquals(instr,X64instr.I_C.Js))
         return DataFormats.JSON.Value.String("Js");
        if (Object.ReferenceEquals(instr,X64instr.I_C.Jz))
         return DataFormats.JSON.Value.String("Jz");
        // The six loop cases, Loopq, Loopeq, Loopel, Loopl, Loopne and Loopnel, are all matched by
        // reference and map one to one onto their names. Loopnel is the last case and is tested
        // inside the closing block.
        if (Object.ReferenceEquals(instr,X64instr.I_C.Loopq))
         return DataFormats.JSON.Value.String("Loopq");
        if (Object.ReferenceEquals(instr,X64instr.I_C.Loopeq))
         return DataFormats.JSON.Value.String("Loopeq");
        if (Object.ReferenceEquals(instr,X64instr.I_C.Loopel))
         return DataFormats.JSON.Value.String("Loopel");
        if (Object.ReferenceEquals(instr,X64instr.I_C.Loopl))
         return DataFormats.JSON.Value.String("Loopl");
        if (Object.ReferenceEquals(instr,X64instr.I_C.Loopne))
         return DataFormats.JSON.Value.String("Loopne");
        {
            if (Object.ReferenceEquals(instr,X64instr.I_C.Loopnel))
             return DataFormats.JSON.Value.String("Loopnel");
            // Any I_C value that is not one of the tested cases lands here, with the same empty
            // file name and zero position as the other throws.
            throw new MatchFailureException("",0,0);
        }
    }
    /// <summary>
    /// Encodes the X64instr.I_M8d group. Sixteen set cases, fifteen tested before Movb and Setsb
    /// after it, are matched by reference and become bare name strings. Movb becomes an array of
    /// its name and a one-member JSON object built from its payload.
    /// </summary>
    internal  static DataFormats.JSON.Value SetByteToJson(X64instr.I_M8d instr) { 
        if (Object.ReferenceEquals(instr,X64instr.I_M8d.Setab))
         return DataFormats.JSON.Value.String("Setab");
        if (Object.ReferenceEquals(instr,X64instr.I_M8d.Setcb))
         return DataFormats.JSON.Value.String("Setcb");
        if (Object.ReferenceEquals(instr,X64instr.I_M8d.Setgb))
         return DataFormats.JSON.Value.String("Setgb");
        if (Object.ReferenceEquals(instr,X64instr.I_M8d.Setlb))
         return DataFormats.JSON.Value.String("Setlb");
        if (Object.ReferenceEquals(instr,X64instr.I_M8d.Setnab))
         return DataFormats.JSON.Value.String("Setnab");
        if (Object.ReferenceEquals(instr,X64instr.I_M8d.Setncb))
         return DataFormats.JSON.Value.String("Setncb");
        if (Object.ReferenceEquals(instr,X64instr.I_M8d.Setngb))
         return DataFormats.JSON.Value.String("Setngb");
        if (Object.ReferenceEquals(instr,X64instr.I_M8d.Setnlb))
         return DataFormats.JSON.Value.String("Setnlb");
        if (Object.ReferenceEquals(instr,X64instr.I_M8d.Setnpb))
         return DataFormats.JSON.Value.String("Setnpb");
        if (Object.ReferenceEquals(instr,X64instr.I_M8d.Setpb))
         return DataFormats.JSON.Value.String("Setpb");
        if (Object.ReferenceEquals(instr,X64instr.I_M8d.Setzb))
         return DataFormats.JSON.Value.String("Setzb");
        if (Object.ReferenceEquals(instr,X64instr.I_M8d.Setnzb))
         return DataFormats.JSON.Value.String("Setnzb");
        if (Object.ReferenceEquals(instr,X64instr.I_M8d.Setnob))
         return DataFormats.JSON.Value.String("Setnob");
        if (Object.ReferenceEquals(instr,X64instr.I_M8d.Setnsb))
         return DataFormats.JSON.Value.String("Setnsb");
        if (Object.ReferenceEquals(instr,X64instr.I_M8d.Setob))
         return DataFormats.JSON.Value.String("Setob");
        // Only the K member of Movb's payload is written, through EncodeExpr, under the key "K".
        // The result has the shape ["Movb", {"K": EncodeExpr(K)}], so a decoder must expect an
        // object here, not the positional array that Enterq uses.
        if (instr.IsMovb) 
        {
            // The cast depends on IsMovb having been true. If the check were removed, any set case
            // reaching this point would throw InvalidCastException instead of being matched.
            var movb = (X64instr.I_M8d.Movb)instr;
            var b = movb.Item;
            // Assoc takes name/value pairs, so the encoded K is wrapped in a Tuple whose first
            // item is the JSON key. Writing a further field would mean adding another tuple to the
            // array passed to Assoc.
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(b.K));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Movb"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        {
            // Setsb is checked after Movb rather than alongside the other set cases. Each test
            // matches a distinct case, so this position does not change the result.
            if (Object.ReferenceEquals(instr,X64instr.I_M8d.Setsb))
             return DataFormats.JSON.Value.String("Setsb");
            throw new MatchFailureException("",0,0);
        }
    }
    /// <summary>
    /// Encodes X64instr.I_M16d values and handles two cases: Popw, emitted as the bare string
    /// "Popw", and Movw, emitted as ["Movw", {"K": EncodeExpr(K)}]. The first step reads
    /// instr.IsPopw, so a null instr raises NullReferenceException before the final throw is
    /// reached.
    /// </summary>
    internal  static DataFormats.JSON.Value MoveWordToJson(X64instr.I_M16d instr) { 
        if (instr.IsPopw) 
        { 
            return DataFormats.JSON.Value.String("Popw");
        }
        // Movw uses the same one-key object layout as Movb, with only the name string changed.
        if (instr.IsMovw) 
        {
            var movw = (X64instr.I_M16d.Movw)instr;
            var b = movw.Item;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(b.K));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Movw"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        // Every I_M16d case other than Popw and Movw ends here, so this method supports exactly
        // those two.
        throw new MatchFailureException("",0,0);
    }
    /// <summary>
    /// Handles three X64instr.I_M32d cases. Movl is written like Movw with a one-key "K" object,
    /// while Stmxcsr and Vstmxcsr are written as bare names. Stmxcsr is found through its Is
    /// property and Vstmxcsr by reference, and both produce only a string.
    /// </summary>
    internal  static DataFormats.JSON.Value MoveDwordToJson(X64instr.I_M32d instr) { 
        if (instr.IsMovl) 
        {
            var movl = (X64instr.I_M32d.Movl)instr;
            var b = movl.Item;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(b.K));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Movl"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsStmxcsr) 
        { 
            return DataFormats.JSON.Value.String("Stmxcsr");
        }
        {
            // Vstmxcsr is the last case tried. It sits in a plain scoping block in front of the
            // throw, and the braces do not change control flow.
            if (Object.ReferenceEquals(instr,X64instr.I_M32d.Vstmxcsr))
             return DataFormats.JSON.Value.String("Vstmxcsr");
            throw new MatchFailureException("",0,0);
        }
    }
    /// <summary>
    /// Follows the same pattern as MoveWordToJson, but for X64instr.I_M64d: Popq gives "Popq", Movq
    /// gives ["Movq", {"K": EncodeExpr(K)}], and any other case throws.
    /// </summary>
    internal  static DataFormats.JSON.Value MoveQwordToJson(X64instr.I_M64d instr) { 
        if (instr.IsPopq) 
        { 
            return DataFormats.JSON.Value.String("Popq");
        }
        if (instr.IsMovq) 
        {
            var movq = (X64instr.I_M64d.Movq)instr;
            var b = movq.Item;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(b.K));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Movq"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        throw new MatchFailureException("",0,0);
    }
    /// <summary>
    /// Encodes the X64instr.I_M8ds group. Fourteen cases, Adcb, Addb, Andb, Orb, Rclb, Rcrb, Rolb,
    /// Rorb, Sarb, Sbbb, Shlb, Shrb, Subb and Xorb, read their payload's K, pass it through
    /// EncodeExpr and produce [name, {"K": ...}]. The four cases Decb, Incb, Negb and Notb produce
    /// only their name.
    /// </summary>
    internal  static DataFormats.JSON.Value ByteOpToJson(X64instr.I_M8ds instr) { 
        if (instr.IsAdcb) 
        {
            // For an Addb whose payload K is an expression e, the result is ["Addb", {"K":
            // EncodeExpr(e)}]. Only the name string differs between the fourteen branches of this
            // shape, so any change to the object layout must be made in each of them.
            var adcb = (X64instr.I_M8ds.Adcb)instr;
            var b = adcb.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Adcb"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsAddb) 
        {
            var addb = (X64instr.I_M8ds.Addb)instr;
            var b = addb.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Addb"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsAndb) 
        {
            var andb = (X64instr.I_M8ds.Andb)instr;
            var b = andb.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Andb"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        // Decb, Incb, Negb and Notb are matched by Is property but yield only the name string, for
        // example "Decb". This group therefore mixes strings and arrays, and a decoder has to
        // accept both.
        if (instr.IsDecb) 
        { 
            return DataFormats.JSON.Value.String("Decb");
        }
        if (instr.IsIncb) 
        { 
            return DataFormats.JSON.Value.String("Incb");
        }
        if (instr.IsNegb) 
        { 
            return DataFormats.JSON.Value.String("Negb");
        }
        if (instr.IsNotb) 
        { 
            return DataFormats.JSON.Value.String("Notb");
        }
        if (instr.IsOrb) 
        {
            var orb = (X64instr.I_M8ds.Orb)instr;
            var b = orb.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Orb"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        // The rotate and shift cases Rclb, Rcrb, Rolb, Rorb, Sarb, Shlb and Shrb use the identical
        // two-element layout, and all that is written for them is their K.
        if (instr.IsRclb) 
        {
            var rclb = (X64instr.I_M8ds.Rclb)instr;
            var b = rclb.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rclb"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsRcrb) 
        {
            var rcrb = (X64instr.I_M8ds.Rcrb)instr;
            var b = rcrb.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rcrb"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsRolb) 
        {
            var rolb = (X64instr.I_M8ds.Rolb)instr;
            var b = rolb.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rolb"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsRorb) 
        {
            var rorb = (X64instr.I_M8ds.Rorb)instr;
            var b = rorb.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rorb"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsSarb) 
        {
            var sarb = (X64instr.I_M8ds.Sarb)instr;
            var b = sarb.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Sarb"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsSbbb) 
        {
            var sbbb = (X64instr.I_M8ds.Sbbb)instr;
            var b = sbbb.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Sbbb"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsShlb) 
        {
            var shlb = (X64instr.I_M8ds.Shlb)instr;
            var b = shlb.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Shlb"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsShrb) 
        {
            var shrb = (X64instr.I_M8ds.Shrb)instr;
            var b = shrb.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Shrb"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsSubb) 
        {
            var subb = (X64instr.I_M8ds.Subb)instr;
            var b = subb.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Subb"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        {
            // Xorb, the last case, is tested inside a plain block in front of the throw. The extra
            // braces only scope its locals.
            if (instr.IsXorb)
             {
                var xorb = (X64instr.I_M8ds.Xorb)instr;
                var b = xorb.Item;
                var k = b.K;
                var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Xorb"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
            }
            // Reached by any I_M8ds case not listed above.
            throw new MatchFailureException("",0,0);
        }
    }
    /// <summary>
    /// Uses the same scheme as ByteOpToJson, but for X64instr.I_M16ds. It adds Btcw, Btrw and Btsw,
    /// which have no counterpart in the byte group. Seventeen cases emit [name, {"K":
    /// EncodeExpr(K)}], and Decw, Incw, Negw and Notw emit bare names.
    /// </summary>
    internal  static DataFormats.JSON.Value WordOpToJson(X64instr.I_M16ds instr) { 
        if (instr.IsAdcw) 
        {
            var adcw = (X64instr.I_M16ds.Adcw)instr;
            var b = adcw.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Adcw"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsAddw) 
        {
            var addw = (X64instr.I_M16ds.Addw)instr;
            var b = addw.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Addw"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsAndw) 
        {
            var andw = (X64instr.I_M16ds.Andw)instr;
            var b = andw.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Andw"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        // Btcw, Btrw and Btsw follow the same single-key object layout, and their K goes through
        // EncodeExpr like every other operand in this method.
        if (instr.IsBtcw) 
        {
            var btcw = (X64instr.I_M16ds.Btcw)instr;
            var b = btcw.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Btcw"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsBtrw) 
        {
            var btrw = (X64instr.I_M16ds.Btrw)instr;
            var b = btrw.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Btrw"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsBtsw) 
        {
            var btsw = (X64instr.I_M16ds.Btsw)instr;
            var b = btsw.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Btsw"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        // As in the byte group, Decw, Incw, Negw and Notw are tested by Is property yet produce a
        // plain string such as "Decw", not an array.
        if (instr.IsDecw) 
        { 
            return DataFormats.JSON.Value.String("Decw");
        }
        if (instr.IsIncw) 
        { 
            return DataFormats.JSON.Value.String("Incw");
        }
        if (instr.IsNegw) 
        { 
            return DataFormats.JSON.Value.String("Negw");
        }
        if (instr.IsNotw) 
        { 
            return DataFormats.JSON.Value.String("Notw");
        }
        if (instr.IsOrw) 
        {
            var orw = (X64instr.I_M16ds.Orw)instr;
            var b = orw.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Orw"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsRclw) 
        {
            var rclw = (X64instr.I_M16ds.Rclw)instr;
            var b = rclw.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rclw"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsRcrw) 
        {
            var rcrw = (X64instr.I_M16ds.Rcrw)instr;
            var b = rcrw.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rcrw"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsRolw) 
        {
            var rolw = (X64instr.I_M16ds.Rolw)instr;
            var b = rolw.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rolw"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsRorw) 
        {
            var rorw = (X64instr.I_M16ds.Rorw)instr;
            var b = rorw.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rorw"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsSarw) 
        {
            var sarw = (X64instr.I_M16ds.Sarw)instr;
            var b = sarw.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Sarw"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsSbbw) 
        {
            var sbbw = (X64instr.I_M16ds.Sbbw)instr;
            var b = sbbw.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Sbbw"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsShlw) 
        {
            var shlw = (X64instr.I_M16ds.Shlw)instr;
            var b = shlw.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Shlw"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsShrw) 
        {
            var shrw = (X64instr.I_M16ds.Shrw)instr;
            var b = shrw.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Shrw"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        if (instr.IsSubw) 
        {
            var subw = (X64instr.I_M16ds.Subw)instr;
            var b = subw.Item;
            var k = b.K;
            var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Subw"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
        }
        {
            // Xorw is the final case tried. It sits in a scoping block whose braces do not affect
            // which path is taken.
            if (instr.IsXorw)
             {
                var xorw = (X64instr.I_M16ds.Xorw)instr;
                var b = xorw.Item;
                var k = b.K;
                var source = new Tuple<string, DataFormats.JSON.Value>("K",EncodeExpr(k));
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Xorw"),DataFormats.JSON.Value.Assoc(new Tuple<string, DataFormats.JSON.Value>[]{source})});
            }
            // Any I_M16ds case other than the twenty-one tested above ends here with
            // MatchFailureException.
            throw new MatchFailureException("",0,0);
        }
    }
}
