/*
 * Generates F# source text that turns a parsed assembler line, meaning a mnemonic plus an Ast.Item
 * list, into an X64instr.Instr option. emit___Instr_of_ELine walks the descriptor table in
 * opTypes. For each descriptor, AddTypeMnemonics reflects over the record fields of the optional
 * argument type and over the union cases of the operand type. AddCaseMnemonics expands each case
 * into its name and aliases, and AddMnemonicEntry formats one match arm per name into a dictionary
 * keyed by lowercase mnemonic. That dictionary is the only mutable state; it is passed down the
 * chain during a single emit call and then printed as handler functions, a capacity-sized Hdict,
 * the Hinit registrations and a lookup closure, in that order.
 */
using System;

[Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
public static partial class Generate_InstrIO
{
  /// <summary>
  /// Descriptor tuples are a name, an operand union type and an optional record type of extra
  /// arguments, the same shape CaseToOpType builds. The getter reads
  /// InstrGen.InstrTables.Descriptors on every access, so each read in emit___Instr_of_ELine goes
  /// back to that table.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static Tuple<string, global::System.Type, Microsoft.FSharp.Core.FSharpOption<global::System.Type>>[] opTypes
  {
    get
    {
      return InstrGen.InstrTables.Descriptors;
    }
  }
  
  /// <summary>
  /// Exposes InstrGen.InstrTables.InstrCases as it stands, without copying or filtering.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  internal static Microsoft.FSharp.Reflection.UnionCaseInfo[] OpUnionCases
  {
    get
    {
      return InstrGen.InstrTables.InstrCases;
    }
  }
  
  /// <summary>
  /// Builds the descriptor shape from a union case: its name, the type of its first field, and Some
  /// of the second field's type when there are at least two fields. A case with no fields makes
  /// fields[0] throw IndexOutOfRangeException, and fields past the second are ignored. Example: a
  /// case carrying (op, args) gives (name, typeof op, Some typeof args).
  /// </summary>
  internal static Tuple<string, global::System.Type, Microsoft.FSharp.Core.FSharpOption<global::System.Type>> CaseToOpType(Microsoft.FSharp.Reflection.UnionCaseInfo uc)
  {
    global::System.Reflection.PropertyInfo[] fields = uc.GetFields();
    string caseName = uc.Name;
    global::System.Type opType = fields[0].PropertyType;
    Microsoft.FSharp.Core.FSharpOption<global::System.Type> argsType;
    if (fields.Length > 1)
    {
      argsType = Microsoft.FSharp.Core.FSharpOption<global::System.Type>.Some(fields[1].PropertyType);
    }
    else
    {
      // FSharpOption represents None as null, which is why AddTypeMnemonics tests argsoption
      // against null.
      argsType = null;
    }
    return new Tuple<string, global::System.Type, Microsoft.FSharp.Core.FSharpOption<global::System.Type>>(caseName, opType, argsType);
  }
  
  /// <summary>
  /// Exposes InstrGen.InstrTables.FieldCases unchanged.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  internal static Microsoft.FSharp.Reflection.UnionCaseInfo[] ExtraUnionCases
  {
    get
    {
      return InstrGen.InstrTables.FieldCases;
    }
  }
  
  /// <summary>
  /// Count taken directly from InstrGen.InstrTables.InstrCount, not recomputed from any array here.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  internal static global::System.Int32 OpCount
  {
    get
    {
      return InstrGen.InstrTables.InstrCount;
    }
  }
  
  /// <summary>
  /// Exposes InstrGen.InstrTables.DescriptorBuffer, which has the same tuple shape as opTypes.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  internal static Tuple<string, global::System.Type, Microsoft.FSharp.Core.FSharpOption<global::System.Type>>[] ExtraOpTypes
  {
    get
    {
      return InstrGen.InstrTables.DescriptorBuffer;
    }
  }
  
  /// <summary>
  /// Maps an operand sub-type to the pair of helper names that generated code uses for matching and
  /// extracting it. For example, X64instr.M gives ("Match_M","Item_of_M"). Types are compared with
  /// F# generic equality in a fixed order, and only these four are recognised.
  /// </summary>
  public static Tuple<string, string> instrOpIO(global::System.Type t)
  {
    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::System.Type>(t, typeof(X64instr.Lit)))
    {
      return new Tuple<string, string>("Match_Lit", "Item_of_Lit");
    }
    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::System.Type>(t, typeof(X64instr.M)))
    {
      return new Tuple<string, string>("Match_M", "Item_of_M");
    }
    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::System.Type>(t, typeof(X64instr.NM64)))
    {
      return new Tuple<string, string>("Match_NM64", "Item_of_NM64");
    }
    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::System.Type>(t, typeof(X64instr.NR64)))
    {
      return new Tuple<string, string>("Match_NR64", "Item_of_NR64");
    }
    // Any other type is formatted with %A into the message and handed to MessageThrower; whatever
    // that continuation yields is returned as the result.
    return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Tuple<string, string>, Microsoft.FSharp.Core.FSharpFunc<global::System.Type, Tuple<string, string>>>(new Generate_InstrIO.MessageThrower(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<global::System.Type, Tuple<string, string>>, Microsoft.FSharp.Core.Unit, string, Tuple<string, string>, global::System.Type>("GenerateModule_InstrIO.instrOpIO: unsupported sub-type `%A'")).Invoke(t);
  }
  
  /// <summary>
  /// Reads the AttPosAttribute of a property, including inherited attributes. Exactly one attribute
  /// gives its GetValue. None, or more than one, throws a plain Exception that carries only the
  /// method name, so every property passed in must carry exactly one.
  /// </summary>
  public static global::System.Int32 AttPos_of_PropertyInfo(global::System.Reflection.PropertyInfo @field)
  {
    object[] attributes = @field.GetCustomAttributes(typeof(X64instr.AttPosAttribute), true);
    bool hasSingle;
    if (attributes != null)
    {
      hasSingle = attributes.Length == 1;
    }
    else
    {
      hasSingle = false;
    }
    if (hasSingle)
    {
      return ((X64instr.AttPosAttribute)attributes[0]).GetValue;
    }
    throw new global::System.Exception("GenerateModule_InstrIO.AttPos_of_PropertyInfo");
  }
  
  /// <summary>
  /// Renders one match arm of the form [patterns] -&gt; Some(Instr.name(Type.Case(values),{args}))
  /// and prepends it to the list stored under the lowercased mnemonic. The case fields feed both
  /// the pattern list and the value tuple. The already sorted args feed the rest of the pattern
  /// list and the braced record.
  /// </summary>
  internal static void AddMnemonicEntry(global::System.Collections.Generic.Dictionary<string, Microsoft.FSharp.Collections.FSharpList<string>> dict, global::System.Type ty, string name, Tuple<global::System.Int32, Tuple<string, string>>[] args, Microsoft.FSharp.Reflection.UnionCaseInfo uc, global::System.Reflection.PropertyInfo[] fields, string mnemonic)
  {
    global::System.IO.StringWriter text = new global::System.IO.StringWriter();
    // The seven holes are filled in order: field patterns and arg patterns (both %t writers,
    // inside the brackets), instruction name, short type name, case name, then field values and
    // arg record (both %t writers).
    Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit>>>>>>> printer = Microsoft.FSharp.Core.PrintfModule.PrintFormatToTextWriter<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit>>>>>>>>(text, new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit>>>>>>>, global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Tuple<Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, string, string, string, Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>>>("[%t%t] -> Some(Instr.%s(%s.%s%t%t))"));
    Generate_InstrIO.DoubleWriterThreeLabelCurry curried = new Generate_InstrIO.DoubleWriterThreeLabelCurry(printer);
    string open = "";
    string separator = ";";
    string close = ";";
    // Field patterns are written with no opener, ";" between items and ";" after the last item.
    // This keeps them separated from the argument patterns written next into the same bracket.
    Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>>> fieldWriter = new Generate_InstrIO.FieldIndexWriter();
    global::System.Reflection.PropertyInfo[] fieldArray = fields;
    Generate_InstrIO.FieldListWriter fieldPatterns = new Generate_InstrIO.FieldListWriter(open, separator, close, fieldWriter, fieldArray);
    // Reassigning these locals leaves the writer built above unchanged, because its constructor
    // received the string values; each writer keeps the delimiters it was constructed with.
    open = "";
    separator = ";";
    close = "";
    Microsoft.FSharp.Core.FSharpFunc<Tuple<global::System.Int32, Tuple<string, string>>, Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>> argWriter = new Generate_InstrIO.ArgWriter();
    Tuple<global::System.Int32, Tuple<string, string>>[] argArray = args;
    Generate_InstrIO.ArgsListWriter argPatterns = new Generate_InstrIO.ArgsListWriter(open, separator, close, argWriter, argArray);
    string instrName = name;
    string typeName = ty.Name;
    string caseName = uc.Name;
    // Field values are joined as a parenthesised tuple such as "(a,b)" placed directly after
    // Type.Case.
    open = "(";
    separator = ",";
    close = ")";
    fieldWriter = new Generate_InstrIO.LabelWriter();
    fieldArray = fields;
    Generate_InstrIO.FieldsWriter fieldValues = new Generate_InstrIO.FieldsWriter(open, separator, close, fieldWriter, fieldArray);
    // Arguments are written as a record "{x;y}" preceded by a comma, so the record follows the
    // case value as a further constructor argument.
    open = ",{";
    separator = ";";
    close = "}";
    argWriter = new Generate_InstrIO.ArgsEntryWriter();
    argArray = args;
    Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit> argValues = new Generate_InstrIO.BracedArgsWriter(open, separator, close, argWriter, argArray);
    Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit> fieldValuesWriter = fieldValues;
    // Applies the curried printer to the seven pieces in format order. Afterwards text holds the
    // finished arm with no trailing newline, because the non-line PrintFormatToTextWriter was
    // used.
    Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>>.InvokeFast<Microsoft.FSharp.Core.Unit>(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>>.InvokeFast<string, string, string, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit>>>(curried, fieldPatterns, argPatterns, instrName, typeName, caseName), fieldValuesWriter, argValues);
    // Keys are lowercased, so "MOV" and "mov" share one list. The generated Hdict uses the default
    // ordinal comparer, so anything calling the generated function must pass lowercase mnemonics
    // to get a match.
    string key = mnemonic.ToLower();
    Microsoft.FSharp.Collections.FSharpList<string> existing = null;
    Tuple<bool, Microsoft.FSharp.Collections.FSharpList<string>> lookup = new Tuple<bool, Microsoft.FSharp.Collections.FSharpList<string>>(dict.TryGetValue(key, out existing), existing);
    existing = lookup.Item2;
    bool found = lookup.Item1;
    global::System.Collections.Generic.Dictionary<string, Microsoft.FSharp.Collections.FSharpList<string>> target = dict;
    string targetKey = key;
    string entry = text.ToString();
    Microsoft.FSharp.Collections.FSharpList<string> tail;
    // A new mnemonic starts from an empty list, while an existing one keeps its arms and gets the
    // new arm consed in front. Each list therefore holds arms in reverse order of addition, and a
    // mnemonic shared by several cases or types accumulates arms rather than overwriting.
    if (found)
    {
      tail = existing;
    }
    else
    {
      tail = Microsoft.FSharp.Collections.FSharpList<string>.Empty;
    }
    target[targetKey] = Microsoft.FSharp.Collections.FSharpList<string>.Cons(entry, tail);
  }
  
  /// <summary>
  /// Emits one arm for the case name and one for every alias listed in its AKAAttribute values.
  /// Example: a case "Push" with AKA values "pushq,pushl" and ",x" gives
  /// ["Push","pushq","pushl","x"], because splitting on commas drops empty pieces. That produces
  /// entries under push, pushq, pushl and x.
  /// </summary>
  internal static void AddCaseMnemonics(global::System.Collections.Generic.Dictionary<string, Microsoft.FSharp.Collections.FSharpList<string>> dict, global::System.Type ty, string name, Tuple<global::System.Int32, Tuple<string, string>>[] args, Microsoft.FSharp.Reflection.UnionCaseInfo uc)
  {
    global::System.Reflection.PropertyInfo[] fields = uc.GetFields();
    string[] mnemonics;
    string[] aliases;
    string[][] splitAliases;
    // The null check and ArgumentNullException("array") match how the F# array functions behave on
    // a null array; the same guard recurs before each loop below.
    object[] attributes = uc.GetCustomAttributes(typeof(X64instr.AKAAttribute));
    if (attributes != null)
    {
    }
    else
    {
      throw new global::System.ArgumentNullException("array");
    }
    // The guard skips everything when count is zero, and the do/while then walks indices
    // 0..count-1 exactly once each; every loop in this file follows this shape.
    global::System.Int32 count = attributes.Length;
    string[][] parts = new string[count][];
    global::System.Int32 last;
    global::System.Int32 index = 0;
    last = count - 1;
    if (last >= index)
    {
      do
      {
        string[][] target = parts;
        global::System.Int32 slot = index;
        object attribute = attributes[index];
        target[slot] = ((X64instr.AKAAttribute)attribute).GetValue.Split(new char[] {','}, global::System.StringSplitOptions.RemoveEmptyEntries);
        index = index + 1;
      } while (index != last + 1);
    }
    splitAliases = parts;
    // Alias arrays are flattened in attribute order, and the case name is prepended so it is
    // always processed first.
    aliases = Microsoft.FSharp.Collections.ArrayModule.Concat<string>(splitAliases);
    mnemonics = Microsoft.FSharp.Collections.ArrayModule.Append<string>(new string[] {uc.Name}, aliases);
    if (mnemonics != null)
    {
    }
    else
    {
      throw new global::System.ArgumentNullException("array");
    }
    // Every name gets the same fields and args; only the dictionary key changes. The arm text
    // always uses uc.Name, so each alias builds the same constructor.
    count = mnemonics.Length;
    index = 0;
    last = count - 1;
    if (last >= index)
    {
      do
      {
        AddMnemonicEntry(dict, ty, name, args, uc, fields, mnemonics[index]);
        index = index + 1;
      } while (index != last + 1);
    }
  }
  
  /// <summary>
  /// Builds the argument pattern array once per descriptor and shares it across every union case of
  /// ty. When argsoption is Some, each record field goes through FieldToArg to an (int,
  /// (string,string)) entry, and the entries are then sorted by the int that IndexSelector picks.
  /// None gives an empty array.
  /// </summary>
  internal static void AddTypeMnemonics(global::System.Collections.Generic.Dictionary<string, Microsoft.FSharp.Collections.FSharpList<string>> dict, string name, global::System.Type ty, Microsoft.FSharp.Core.FSharpOption<global::System.Type> argsoption)
  {
    Tuple<global::System.Int32, Tuple<string, string>>[] sortedArgs;
    Microsoft.FSharp.Core.FSharpOption<global::System.Type> someArgs;
    global::System.Type argsType;
    global::System.Reflection.PropertyInfo[] argFields;
    global::System.Int32 count;
    Tuple<global::System.Int32, Tuple<string, string>>[] unsorted;
    Microsoft.FSharp.Core.FSharpFunc<Tuple<global::System.Int32, Tuple<string, string>>, global::System.Int32> selector;
    global::System.Int32 last;
    global::System.Int32 index;
    Tuple<global::System.Int32, Tuple<string, string>>[] result;
    if (argsoption != null)
    {
      someArgs = argsoption;
      argsType = someArgs.Value;
      Generate_InstrIO.IndexSelector positionOf = new Generate_InstrIO.IndexSelector();
      // Passing null binding flags uses the FSharpType default. The field order returned here does
      // not decide the output, because the sort below reorders the entries by their integer keys.
      argFields = Microsoft.FSharp.Reflection.FSharpType.GetRecordFields(argsType, null);
      if (argFields != null)
      {
      }
      else
      {
        throw new global::System.ArgumentNullException("array");
      }
      count = argFields.Length;
      unsorted = new Tuple<global::System.Int32, Tuple<string, string>>[count];
      selector = positionOf;
      index = 0;
      last = count - 1;
      if (last >= index)
      {
        do
        {
          unsorted[index] = FieldToArg(argFields[index]);
          index = index + 1;
        } while (index != last + 1);
      }
      result = Microsoft.FSharp.Collections.ArrayModule.SortBy<Tuple<global::System.Int32, Tuple<string, string>>, global::System.Int32>(selector, unsorted);
    }
    else
    {
      result = new Tuple<global::System.Int32, Tuple<string, string>>[] {};
    }
    sortedArgs = result;
    // FSharpType.GetUnionCases requires ty to be an F# union type; every case found gets its
    // mnemonics added.
    Microsoft.FSharp.Reflection.UnionCaseInfo[] cases = Microsoft.FSharp.Reflection.FSharpType.GetUnionCases(ty, null);
    if (cases != null)
    {
    }
    else
    {
      throw new global::System.ArgumentNullException("array");
    }
    count = cases.Length;
    index = 0;
    last = count - 1;
    if (last >= index)
    {
      do
      {
        AddCaseMnemonics(dict, ty, name, sortedArgs, cases[index]);
        index = index + 1;
      } while (index != last + 1);
    }
  }
  
  /// <summary>
  /// Converts a dictionary pair to a tuple so later passes can read the key as Item1 and the arm
  /// list as Item2.
  /// </summary>
  internal static Tuple<string, Microsoft.FSharp.Collections.FSharpList<string>> PairToTuple(global::System.Collections.Generic.KeyValuePair<string, Microsoft.FSharp.Collections.FSharpList<string>> entry)
  {
    return new Tuple<string, Microsoft.FSharp.Collections.FSharpList<string>>(entry.Key, entry.Value);
  }
  
  /// <summary>
  /// Writes one line that registers handler H_&lt;mnemonic&gt; under the key "&lt;mnemonic&gt;".
  /// MnemonicPrinter is applied with the same string for both holes, so "mov" gives
  /// Hdict.Add("mov", H_mov) and each handler name must match what EmitHandler defined for that
  /// key.
  /// </summary>
  internal static void EmitHdictEntry(global::System.IO.TextWriter w, string mnemonic, Microsoft.FSharp.Collections.FSharpList<string> handlers)
  {
    Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>> printer = Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>>(w, ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>, global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>)((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>, global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Tuple<string, string>>)new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>, global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Tuple<string, string>>("    Hdict.Add(\"%s\", H_%s)"))));
    Microsoft.FSharp.Core.FSharpFunc<string, string>.InvokeFast<Microsoft.FSharp.Core.Unit>(new Generate_InstrIO.MnemonicPrinter(printer), mnemonic, mnemonic);
  }
  
  /// <summary>
  /// Fills a fresh dictionary from every descriptor, then prints the whole generated Instr_of_ELine
  /// binding. Because the dictionary is local, repeated calls do not accumulate arms from earlier
  /// calls.
  /// </summary>
  public static void emit___Instr_of_ELine(global::System.IO.TextWriter w)
  {
    global::System.Collections.Generic.Dictionary<string, Microsoft.FSharp.Collections.FSharpList<string>> handlers = new global::System.Collections.Generic.Dictionary<string, Microsoft.FSharp.Collections.FSharpList<string>>();
    if (opTypes != null)
    {
    }
    else
    {
      throw new global::System.ArgumentNullException("array");
    }
    global::System.Int32 count = opTypes.Length;
    global::System.Int32 last;
    global::System.Int32 index = 0;
    last = count - 1;
    Tuple<string, global::System.Type, Microsoft.FSharp.Core.FSharpOption<global::System.Type>> opType;
    if (last >= index)
    {
      do
      {
        opType = opTypes[index];
        AddTypeMnemonics(handlers, opType.Item1, opType.Item2, opType.Item3);
        index = index + 1;
      } while (index != last + 1);
    }
    Tuple<string, Microsoft.FSharp.Collections.FSharpList<string>>[] entries;
    // The dictionary is snapshotted once, and both passes below read the same entries array. As a
    // result, handler definitions and Hdict.Add lines come out for the same mnemonics in the same
    // order.
    global::System.Collections.Generic.KeyValuePair<string, Microsoft.FSharp.Collections.FSharpList<string>>[] pairs = CyteNia.Aux.ArrayMisc.array_of_collection<global::System.Collections.Generic.KeyValuePair<string, Microsoft.FSharp.Collections.FSharpList<string>>>((System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<string, Microsoft.FSharp.Collections.FSharpList<string>>>)handlers);
    if (pairs != null)
    {
    }
    else
    {
      throw new global::System.ArgumentNullException("array");
    }
    count = pairs.Length;
    Tuple<string, Microsoft.FSharp.Collections.FSharpList<string>>[] converted = new Tuple<string, Microsoft.FSharp.Collections.FSharpList<string>>[count];
    index = 0;
    last = count - 1;
    if (last >= index)
    {
      do
      {
        converted[index] = PairToTuple(pairs[index]);
        index = index + 1;
      } while (index != last + 1);
    }
    entries = converted;
    // Output order matters: handlers are printed first, then Hdict is declared, then Hinit adds to
    // it by referring to the handlers by name. Moving a section would leave names undefined in the
    // generated code.
    Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<Microsoft.FSharp.Core.Unit>(w, (Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.Unit, global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>)new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.Unit, global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>("let Instr_of_ELine ="));
    if (entries != null)
    {
    }
    else
    {
      throw new global::System.ArgumentNullException("array");
    }
    count = entries.Length;
    index = 0;
    last = count - 1;
    Tuple<string, Microsoft.FSharp.Collections.FSharpList<string>> entry;
    if (last >= index)
    {
      do
      {
        entry = entries[index];
        // EmitHandler receives the lowercase mnemonic and its accumulated arms, which are newest
        // first.
        EmitHandler(w, entry.Item1, entry.Item2);
        index = index + 1;
      } while (index != last + 1);
    }
    // The capacity equals the number of distinct lowercase mnemonics, so Hdict need not grow while
    // Hinit fills it.
    Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, Microsoft.FSharp.Core.Unit>>(w, new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, Microsoft.FSharp.Core.Unit>, global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, global::System.Int32>("  let Hdict = new System.Collections.Generic.Dictionary<string,(Ast.Item list -> X64instr.Instr option)>(%d)")).Invoke(handlers.Count);
    Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<Microsoft.FSharp.Core.Unit>(w, (Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.Unit, global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>)new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.Unit, global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>("  let Hinit ="));
    if (entries != null)
    {
    }
    else
    {
      throw new global::System.ArgumentNullException("array");
    }
    count = entries.Length;
    index = 0;
    last = count - 1;
    if (last >= index)
    {
      do
      {
        entry = entries[index];
        EmitHdictEntry(w, entry.Item1, entry.Item2);
        index = index + 1;
      } while (index != last + 1);
    }
    // The generated lookup returns None for an unknown mnemonic; otherwise it returns whatever
    // that mnemonic's handler gives for the argument list.
    Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<Microsoft.FSharp.Core.Unit>(w, (Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.Unit, global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>)new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.Unit, global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>("  fun(mnemonic,args) -> let(found,f) = Hdict.TryGetValue(mnemonic) in if found then f(args) else None"));
  }
  
  /// <summary>
  /// Writes one arm of the form | Type.Case(...) -&gt; ("mnemonic",[...]), which maps a union case
  /// back to a lowercase mnemonic and a list written from its fields by FieldTypeWriter. The binder
  /// text after the case name comes from CyteNia.Aux.IOMisc.string_aI, given "(", ")" and the field
  /// count.
  /// </summary>
  internal static void EmitMatchCase(global::System.IO.TextWriter w, string tName, Microsoft.FSharp.Reflection.UnionCaseInfo uc)
  {
    global::System.Reflection.PropertyInfo[] fields = uc.GetFields();
    Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit>>>>> printer = Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit>>>>>>(w, new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit>>>>>, global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Tuple<string, string, string, string, Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>>>("  | %s.%s%s -> (\"%s\",[%t])"));
    Generate_InstrIO.CasePrinter casePrinter = new Generate_InstrIO.CasePrinter(printer);
    string typeName = tName;
    string caseName = uc.Name;
    string arity = CyteNia.Aux.IOMisc.string_aI("(", ")", fields.Length);
    // Apostrophes are stripped before lowercasing, so cases named "Mov'" and "Mov" both print the
    // mnemonic "mov".
    string caseMnemonic = uc.Name.Replace("'", "").ToLower();
    string open = "";
    string separator = ";";
    string close = "";
    // Field items are joined with ";" and have no outer delimiters, because the format already
    // supplies the surrounding brackets.
    Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>>> fieldWriter = new Generate_InstrIO.FieldTypeWriter();
    global::System.Reflection.PropertyInfo[] fieldArray = fields;
    Microsoft.FSharp.Core.FSharpFunc<string, string>.InvokeFast<string, string, Microsoft.FSharp.Core.FSharpFunc<global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit>(casePrinter, typeName, caseName, arity, caseMnemonic, new Generate_InstrIO.FieldListWriter(open, separator, close, fieldWriter, fieldArray));
  }
}
