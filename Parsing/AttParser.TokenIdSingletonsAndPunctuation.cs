    public static partial class AttParser
    {
        public partial class tokenId : System.IEquatable<AttParser.tokenId>, System.Collections.IStructuralEquatable, System.IComparable<AttParser.tokenId>, System.IComparable, System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Holds the one shared instance for tag 0. The fields below get consecutive tags 0
            /// through 46 in declaration order, and their static initializers run in that textual
            /// order during type initialization, so each field is set before any accessor in this
            /// class reads it. The debugger attribute hides each field from variable windows,
            /// leaving the public accessors as what a debugging session shows.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_L_OR = new AttParser.tokenId(0);
            /// <summary>
            /// Tag 1. Tags are plain ints passed by hand to the constructor, so inserting a field
            /// in the middle means renumbering every later tag together with its CompilationMapping
            /// index and Is check; otherwise two cases would share a number and their Is checks
            /// could not tell them apart.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_L_AND = new AttParser.tokenId(1);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_L_LEQ = new AttParser.tokenId(2);
            /// <summary>
            /// Tags 3 and 4 here and 2 above sit next to each other; each field must keep a number
            /// no other field uses, since the Is checks compare numbers only.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_L_GEQ = new AttParser.tokenId(3);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_L_LT = new AttParser.tokenId(4);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_L_GT = new AttParser.tokenId(5);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_L_NEQ = new AttParser.tokenId(6);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_L_EQ = new AttParser.tokenId(7);
            /// <summary>
            /// Tag 8; the accessor and Is check for any case must agree with the number chosen
            /// here, or a case would report false for its own instance.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_PIPE = new AttParser.tokenId(8);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_AMPERSAND = new AttParser.tokenId(9);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_HAT = new AttParser.tokenId(10);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_BANG = new AttParser.tokenId(11);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_TILDE = new AttParser.tokenId(12);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_PLUS = new AttParser.tokenId(13);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_MINUS = new AttParser.tokenId(14);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_STAR = new AttParser.tokenId(15);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_SLASH = new AttParser.tokenId(16);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_PERCENT = new AttParser.tokenId(17);
            /// <summary>
            /// Tag 18, first of three consecutive A_ cases (18, 19, 20). Their numbers matter only
            /// as distinct identifiers; nothing in this class depends on their relative order.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_A_SHL = new AttParser.tokenId(18);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_A_SHR = new AttParser.tokenId(19);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_A_NOT = new AttParser.tokenId(20);
            /// <summary>
            /// Tags 21 through 26 cover the six reg cases, YMMreg through R8reg, in a descending
            /// run that ends just before TOKEN_STR at 27.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_YMMreg = new AttParser.tokenId(21);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_XMMreg = new AttParser.tokenId(22);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_R64reg = new AttParser.tokenId(23);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_R32reg = new AttParser.tokenId(24);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_R16reg = new AttParser.tokenId(25);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_R8reg = new AttParser.tokenId(26);
            /// <summary>
            /// Tag 27. From here down to 33 the cases are STR, ID, IDeol, LABEL, FLOAT, INT and
            /// LIT; FLOAT (31) and INT (32) are the first cases whose accessors appear in this
            /// class.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_STR = new AttParser.tokenId(27);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_ID = new AttParser.tokenId(28);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_IDeol = new AttParser.tokenId(29);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_LABEL = new AttParser.tokenId(30);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_FLOAT = new AttParser.tokenId(31);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_INT = new AttParser.tokenId(32);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_LIT = new AttParser.tokenId(33);
            /// <summary>
            /// Tag 34. EOF and EOL (35) are separate cases with separate tags, so IsTOKEN_EOF on
            /// the EOL instance compares 35 with 34 and yields false.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_EOF = new AttParser.tokenId(34);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_EOL = new AttParser.tokenId(35);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_AT = new AttParser.tokenId(36);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_DOLLAR = new AttParser.tokenId(37);
            /// <summary>
            /// Tags 38 and 39 for the parenthesis cases; the accessor for LPAREN returns this
            /// field, and IsTOKEN_LPAREN matches it because both use 38.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_LPAREN = new AttParser.tokenId(38);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_RPAREN = new AttParser.tokenId(39);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_COMMA = new AttParser.tokenId(40);
            /// <summary>
            /// Tags 41 through 44 cover R32ip, R64ip, R32iz and R64iz, in that order; each has its
            /// own accessor and Is check further down.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_R32ip = new AttParser.tokenId(41);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_R64ip = new AttParser.tokenId(42);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_R32iz = new AttParser.tokenId(43);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_R64iz = new AttParser.tokenId(44);
            /// <summary>
            /// Tag 45, and 46 on the next field, are the two highest tags; accessors for both
            /// appear first below.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_end_of_input = new AttParser.tokenId(45);
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly AttParser.tokenId _unique_TOKEN_error = new AttParser.tokenId(46);
            /// <summary>
            /// Stores the case number that every Is check compares against. Being internal, it
            /// cannot be called from outside the assembly, so outside code reaches instances only
            /// through members such as the static accessors.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tokenId(int _tag)
            {
                // Any int is accepted without a range check, including values outside 0..46; an
                // instance built with, say, 47 would make every Is check in this class return
                // false, since none compares against 47.
                this._tag = _tag;
            }

            /// <summary>
            /// Returns the cached field instead of allocating, so repeated reads give the same
            /// reference. The FSharp.Core CompilationMappingAttribute on the getter marks it as
            /// union case 46, matching the tag the field was built with.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static AttParser.tokenId TOKEN_error { [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 46)] get { return _unique_TOKEN_error; } }
            /// <summary>
            /// Compares Tag with 46 rather than comparing references, so it is also true for any
            /// other instance created with tag 46 through the internal constructor.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsTOKEN_error { [System.Diagnostics.DebuggerNonUserCodeAttribute()] get { return Tag == 46; } }
            /// <summary>
            /// Returns the tag-45 instance; its mapping index 45 must stay equal to the constructor
            /// argument of the backing field.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static AttParser.tokenId TOKEN_end_of_input { [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 45)] get { return _unique_TOKEN_end_of_input; } }
            /// <summary>
            /// True only when Tag is 45; on the error instance (46) it returns false, which is the
            /// only thing separating the last two cases.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsTOKEN_end_of_input { [System.Diagnostics.DebuggerNonUserCodeAttribute()] get { return Tag == 45; } }
            /// <summary>
            /// Returns the single shared tag-44 instance; every call yields the same object because
            /// the field is readonly and assigned once.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static AttParser.tokenId TOKEN_R64iz { [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 44)] get { return _unique_TOKEN_R64iz; } }
            /// <summary>
            /// Tag 44 check. With the R32iz check at 43 just below, a value with tag 43 fails this
            /// test, because 43 is not 44.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsTOKEN_R64iz { [System.Diagnostics.DebuggerNonUserCodeAttribute()] get { return Tag == 44; } }
            /// <summary>
            /// Shared tag-43 instance; mapping index and field tag both read 43.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static AttParser.tokenId TOKEN_R32iz { [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 43)] get { return _unique_TOKEN_R32iz; } }
            /// <summary>
            /// True only for Tag 43; the check has no side effects and reads only the tag.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsTOKEN_R32iz { [System.Diagnostics.DebuggerNonUserCodeAttribute()] get { return Tag == 43; } }
            /// <summary>
            /// Returns the tag-42 instance; R64ip and R64iz differ only in tag (42 versus 44) as
            /// far as this class shows.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static AttParser.tokenId TOKEN_R64ip { [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 42)] get { return _unique_TOKEN_R64ip; } }
            /// <summary>
            /// Tag 42 check; for the R64iz instance it evaluates 44 == 42 and returns false.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsTOKEN_R64ip { [System.Diagnostics.DebuggerNonUserCodeAttribute()] get { return Tag == 42; } }
            /// <summary>
            /// Shared tag-41 instance, the lowest of the four ip/iz cases.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static AttParser.tokenId TOKEN_R32ip { [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 41)] get { return _unique_TOKEN_R32ip; } }
            /// <summary>
            /// True only when Tag is 41.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsTOKEN_R32ip { [System.Diagnostics.DebuggerNonUserCodeAttribute()] get { return Tag == 41; } }
            /// <summary>
            /// Returns the field built with 40; mapping index 40 matches it.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static AttParser.tokenId TOKEN_COMMA { [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 40)] get { return _unique_TOKEN_COMMA; } }
            /// <summary>
            /// Worked case: calling this on the RPAREN instance evaluates 39 == 40 and returns
            /// false, while on the COMMA instance it evaluates 40 == 40 and returns true.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsTOKEN_COMMA { [System.Diagnostics.DebuggerNonUserCodeAttribute()] get { return Tag == 40; } }
            /// <summary>
            /// Shared tag-39 instance for RPAREN.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static AttParser.tokenId TOKEN_RPAREN { [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 39)] get { return _unique_TOKEN_RPAREN; } }
            /// <summary>
            /// Tag 39 check; pairs with the LPAREN check at 38 below, so the two parenthesis cases
            /// never both report true for one value.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsTOKEN_RPAREN { [System.Diagnostics.DebuggerNonUserCodeAttribute()] get { return Tag == 39; } }
            /// <summary>
            /// Returns the tag-38 instance; accessors run from the highest tag downward in this
            /// class, so this getter follows the one for 39.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static AttParser.tokenId TOKEN_LPAREN { [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 38)] get { return _unique_TOKEN_LPAREN; } }
            /// <summary>
            /// True only when Tag is 38.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsTOKEN_LPAREN { [System.Diagnostics.DebuggerNonUserCodeAttribute()] get { return Tag == 38; } }
            /// <summary>
            /// Shared tag-37 instance, built once during type initialization.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static AttParser.tokenId TOKEN_DOLLAR { [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 37)] get { return _unique_TOKEN_DOLLAR; } }
            /// <summary>
            /// Tag 37 check; one integer comparison, no allocation.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsTOKEN_DOLLAR { [System.Diagnostics.DebuggerNonUserCodeAttribute()] get { return Tag == 37; } }
            /// <summary>
            /// Returns the tag-36 instance; index 36 in the mapping attribute matches the field.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static AttParser.tokenId TOKEN_AT { [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 36)] get { return _unique_TOKEN_AT; } }
            /// <summary>
            /// True only when Tag is 36; the DOLLAR instance (37) fails it.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsTOKEN_AT { [System.Diagnostics.DebuggerNonUserCodeAttribute()] get { return Tag == 36; } }
            /// <summary>
            /// Shared tag-35 instance for EOL.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static AttParser.tokenId TOKEN_EOL { [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 35)] get { return _unique_TOKEN_EOL; } }
            /// <summary>
            /// Tag 35 check; an EOF value (34) fails it, so end of line and end of file remain
            /// distinct outcomes for callers that test both.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsTOKEN_EOL { [System.Diagnostics.DebuggerNonUserCodeAttribute()] get { return Tag == 35; } }
            /// <summary>
            /// Returns the tag-34 instance; note that end_of_input at 45 is a separate case with
            /// its own tag, so this instance and that one are different objects.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static AttParser.tokenId TOKEN_EOF { [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 34)] get { return _unique_TOKEN_EOF; } }
            /// <summary>
            /// True only when Tag is 34; on the end_of_input instance it compares 45 with 34 and
            /// returns false.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsTOKEN_EOF { [System.Diagnostics.DebuggerNonUserCodeAttribute()] get { return Tag == 34; } }
            /// <summary>
            /// Shared tag-33 instance for LIT, the highest-numbered case in the STR-to-LIT run.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static AttParser.tokenId TOKEN_LIT { [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 33)] get { return _unique_TOKEN_LIT; } }
            /// <summary>
            /// Tag 33 check.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsTOKEN_LIT { [System.Diagnostics.DebuggerNonUserCodeAttribute()] get { return Tag == 33; } }
            /// <summary>
            /// Returns the tag-32 instance; as with every accessor here, the getter body only reads
            /// the static field, so it is as cheap as the field access.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static AttParser.tokenId TOKEN_INT { [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 32)] get { return _unique_TOKEN_INT; } }
            /// <summary>
            /// True only when Tag is 32; FLOAT at 31 sits next to it and fails the test, since 31
            /// is not 32.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsTOKEN_INT { [System.Diagnostics.DebuggerNonUserCodeAttribute()] get { return Tag == 32; } }
            /// <summary>
            /// Returns the tag-31 instance, the lowest tag with an accessor in this class; mapping
            /// index and field tag both read 31, and changing one without the other breaks the
            /// match.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static AttParser.tokenId TOKEN_FLOAT { [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 31)] get { return _unique_TOKEN_FLOAT; } }
            /// <summary>
            /// True only when Tag is 31; for the INT instance it evaluates 32 == 31 and returns
            /// false.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsTOKEN_FLOAT { [System.Diagnostics.DebuggerNonUserCodeAttribute()] get { return Tag == 31; } }
        }
    }
