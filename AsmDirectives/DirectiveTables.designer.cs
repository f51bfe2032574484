using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.CodeDom;

namespace AsmDirectives {
    static class DirectiveTables {
        internal readonly static Dictionary<string,string> AliasSource;
        internal readonly static Dictionary<string,string> DirectiveAliases = new Dictionary<string,string>();
        internal readonly static string[] DataSizeDirectives = new string[] {"byte", "short", "long", "quad", "single", "double", "tfloat"};
        internal readonly static Microsoft.FSharp.Core.FSharpFunc<string,bool> IsDataDirective = Ast.makeHashedTest(Ast.DataDirectives);
        internal readonly static string[] AttributeDirectiveNames = new string[] {"type", "global", "dim", "line", "scl", "size", "tag", "weak", "desc", "stabd", "stabn", "stabs"};
        internal readonly static Microsoft.FSharp.Core.FSharpFunc<string,bool> IsAttributeDirective = Ast.makeHashedTest(Ast.AttributeDirectives);
        internal readonly static string[] UnsupportedDirectiveNames = new string[] {"altmacro", "endr", "equ", "equiv", "file", "incbin", "include", "popsection", "previous", "pushsection", "rept", "set", "struct", "subsection"};
        internal readonly static Microsoft.FSharp.Core.FSharpFunc<string,bool> IsUnsupportedDirective = Ast.makeHashedTest(Ast.UnsupportedDirectives);
        internal readonly static string[] IgnoredDirectiveNames = new string[] {"abort", "eject", "extern", "file", "ident", "line", "ln", "loc", "loc_mark_labels", "mri", "noaltmacro", "cfi_adjust_cfa_offset", "cfi_escape", "cfi_lsda", "cfi_def_cfa", "cfi_def_cfa_offset", "cfi_def_cfa_register", "cfi_endproc", "cfi_offset", "cfi_personality", "cfi_register", "cfi_rel_offset", "cfi_remember_state", "cfi_restore", "cfi_return_column", "cfi_same_value", "cfi_signal_frame", "cfi_startproc", "cfi_undefined", "cfi_window_save"};
        internal readonly static Microsoft.FSharp.Core.FSharpFunc<string,bool> IsIgnoredDirective = Ast.makeHashedTest(Ast.IgnoredDirectives);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int InitCount = 0;

        static DirectiveTables() {
            Microsoft.FSharp.Collections.ListModule.Iterate<Tuple<string,string>>(new Ast.DirectiveAliasAdder(), Microsoft.FSharp.Collections.ListModule.OfArray(new Tuple<string,string>[] {new Tuple<string,string>("float", "single"), new Tuple<string,string>("int", "long"), new Tuple<string,string>("hword", "short"), new Tuple<string,string>("2byte", "short"), new Tuple<string,string>("4byte", "long"), new Tuple<string,string>("8byte", "quad"), new Tuple<string,string>("globl", "global"), new Tuple<string,string>("skip", "space"), new Tuple<string,string>("align", "balign")}));
            AliasSource = Ast.DirectiveAliases;
        }
    }
}
