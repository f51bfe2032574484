/// The instruction model: x86-64 registers, memory operands, expressions and instructions.
/// The union shapes are what the C# parts compile against (T.NewC, T.Tags.C, T.C, x.Item1);
/// case order is the encoders' tag order. ToString gives AT&T text as GNU as reads it.
module X64instr

open System

// ---- attributes read through reflection by the InstrIO generator (InstrGen) -------------------------

/// Another AT&T spelling of an opcode case (comma-separated).
[<AttributeUsage(AttributeTargets.All, AllowMultiple = true)>]
type AKAAttribute(v: string) =
    inherit Attribute()
    member _.GetValue = v

/// Position of an operand field in AT&T operand order (0 = first).
[<AttributeUsage(AttributeTargets.All, AllowMultiple = false)>]
type AttPosAttribute(v: int) =
    inherit Attribute()
    member _.GetValue = v

/// Operand field that is read (S), written (D), or read and written (DS).
type SAttribute() = inherit Attribute()
type DAttribute() = inherit Attribute()
type DSAttribute() = inherit Attribute()

/// Registers (Rs, Rds, Rd), xmm (Xs, Xds, Xd), ymm (Ys, Yds, Yd) registers and flags (Fs, Fd)
/// that an opcode case reads or writes implicitly; comma-separated.
[<AttributeUsage(AttributeTargets.All, AllowMultiple = true)>]
type RsAttribute(v: string) = inherit Attribute() member _.GetValue = v
[<AttributeUsage(AttributeTargets.All, AllowMultiple = true)>]
type RdsAttribute(v: string) = inherit Attribute() member _.GetValue = v
[<AttributeUsage(AttributeTargets.All, AllowMultiple = true)>]
type RdAttribute(v: string) = inherit Attribute() member _.GetValue = v
[<AttributeUsage(AttributeTargets.All, AllowMultiple = true)>]
type XsAttribute(v: string) = inherit Attribute() member _.GetValue = v
[<AttributeUsage(AttributeTargets.All, AllowMultiple = true)>]
type XdsAttribute(v: string) = inherit Attribute() member _.GetValue = v
[<AttributeUsage(AttributeTargets.All, AllowMultiple = true)>]
type XdAttribute(v: string) = inherit Attribute() member _.GetValue = v
[<AttributeUsage(AttributeTargets.All, AllowMultiple = true)>]
type YsAttribute(v: string) = inherit Attribute() member _.GetValue = v
[<AttributeUsage(AttributeTargets.All, AllowMultiple = true)>]
type YdsAttribute(v: string) = inherit Attribute() member _.GetValue = v
[<AttributeUsage(AttributeTargets.All, AllowMultiple = true)>]
type YdAttribute(v: string) = inherit Attribute() member _.GetValue = v
[<AttributeUsage(AttributeTargets.All, AllowMultiple = true)>]
type FsAttribute(v: string) = inherit Attribute() member _.GetValue = v
[<AttributeUsage(AttributeTargets.All, AllowMultiple = true)>]
type FdAttribute(v: string) = inherit Attribute() member _.GetValue = v

/// Flags on opcode cases: uses fixed memory, may raise an exception, is a prefix, returns from a
/// function, does nothing, is a vector instruction, jumps (Jthru: may fall through; Jfollow: never
/// falls through), may be repeated by a rep prefix.
type MemAttribute() = inherit Attribute()
type ExnAttribute() = inherit Attribute()
type PfxAttribute() = inherit Attribute()
type RetAttribute() = inherit Attribute()
type NopAttribute() = inherit Attribute()
type VecAttribute() = inherit Attribute()
type JthruAttribute() = inherit Attribute()
type JfollowAttribute() = inherit Attribute()
type RepAttribute() = inherit Attribute()

// ---- registers (hardware numbering: 0 = rax, 1 = rcx, 2 = rdx, 3 = rbx, 4 = rsp, 5 = rbp, ...) --

let private names64 = [| "rax"; "rcx"; "rdx"; "rbx"; "rsp"; "rbp"; "rsi"; "rdi" |]
let private name64 n = if n < 8 then names64.[n] else sprintf "r%d" n
let private name32 n = if n < 8 then "e" + names64.[n].Substring 1 else sprintf "r%dd" n
let private name16 n = if n < 8 then names64.[n].Substring 1 else sprintf "r%dw" n
let private name8 n =
    if n < 4 then names64.[n].Substring(1, 1) + "l"
    elif n < 8 then names64.[n].Substring 1 + "l"
    else sprintf "r%db" n

/// Byte register: Lo n = al, cl, dl, bl, spl, bpl, sil, dil, r8b..r15b; Hi n = ah, ch, dh, bh.
type R8 =
    | Lo of int
    | Hi of int
    override this.ToString() =
        match this with
        | Lo n -> "%" + name8 n
        | Hi n -> "%" + names64.[n].Substring(1, 1) + "h"

type R16 =
    | W of int
    override this.ToString() = let (W n) = this in "%" + name16 n

type R32 =
    | L of int
    override this.ToString() = let (L n) = this in "%" + name32 n

type R64 =
    | Q of int
    override this.ToString() = let (Q n) = this in "%" + name64 n

/// The 16 xmm registers.
type X =
    | X128 of int
    override this.ToString() = let (X128 n) = this in sprintf "%%xmm%d" n
    static member All : X list = List.init 16 X128

type Y =
    | Y256 of int
    override this.ToString() = let (Y256 n) = this in sprintf "%%ymm%d" n

/// A general register of any width.
type R =
    | Rbyte of R8
    | Rword of R16
    | Rlong of R32
    | Rquad of R64
    override this.ToString() =
        match this with
        | Rbyte r -> string r
        | Rword r -> string r
        | Rlong r -> string r
        | Rquad r -> string r

// ---- expressions (GNU as syntax) -----------------------------------------------------------------

type IunaryOp =
    | A_NEG
    | B_NEG

type IbinaryOp =
    | A_ADD | A_DIV | A_MUL | A_REM | A_SHL | A_SHR | A_SUB
    | B_AND | B_IOR | B_XOR | B_ORNOT
    | L_AND | L_EQ | L_GEQ | L_GT | L_LEQ | L_LT | L_NEQ | L_OR

type Id =
    { Name: string }
    override this.ToString() = this.Name

/// An assembler expression: symbols, integers, and the operators of GNU as.
type Iexpr =
    | Unary of IunaryOp * Iexpr
    | Binary of IbinaryOp * Iexpr * Iexpr
    | Id of Id
    | Int of bigint
    override this.ToString() = Iexpr.Show this
    /// GNU as precedence: 5 = * / % << >>, 4 = | & ^ !, 3 = + -, 2 = comparisons, 1 = &&, 0 = ||.
    static member private Prec op =
        match op with
        | A_MUL | A_DIV | A_REM | A_SHL | A_SHR -> 5
        | B_IOR | B_AND | B_XOR | B_ORNOT -> 4
        | A_ADD | A_SUB -> 3
        | L_EQ | L_NEQ | L_LT | L_GT | L_LEQ | L_GEQ -> 2
        | L_AND -> 1
        | L_OR -> 0
    static member private Symbol op =
        match op with
        | A_ADD -> "+" | A_SUB -> "-" | A_MUL -> "*" | A_DIV -> "/" | A_REM -> "%"
        | A_SHL -> "<<" | A_SHR -> ">>" | B_AND -> "&" | B_IOR -> "|" | B_XOR -> "^" | B_ORNOT -> "!"
        | L_AND -> "&&" | L_OR -> "||" | L_EQ -> "==" | L_NEQ -> "!=" | L_LT -> "<" | L_GT -> ">"
        | L_LEQ -> "<=" | L_GEQ -> ">="
    static member private Show(e: Iexpr) =
        let paren p (x: Iexpr) =
            match x with
            | Binary(op, _, _) when Iexpr.Prec op < p -> "(" + Iexpr.Show x + ")"
            | _ -> Iexpr.Show x
        match e with
        | Int n -> n.ToString()
        | Id id -> id.Name
        | Unary(op, x) ->
            let s = match x with
                    | Binary _ -> "(" + Iexpr.Show x + ")"
                    | Int n when n.Sign < 0 -> "(" + Iexpr.Show x + ")"
                    | _ -> Iexpr.Show x
            (match op with A_NEG -> "-" | B_NEG -> "~") + s
        | Binary(op, a, b) ->
            let p = Iexpr.Prec op
            paren p a + Iexpr.Symbol op + paren (p + 1) b
    /// The expression with its operations on constants folded as GNU as evaluates them
    /// (a comparison gives -1 or 0, && and || give 1 or 0); symbols and division by 0 stay.
    member this.Simplify : Iexpr =
        match this with
        | Unary(op, x) ->
            match x.Simplify with
            | Int n -> Int(match op with A_NEG -> -n | B_NEG -> -n - 1I)
            | x -> Unary(op, x)
        | Binary(op, a, b) ->
            match a.Simplify, b.Simplify with
            | Int x, Int y when not ((op = A_DIV || op = A_REM) && y.IsZero) ->
                let cmp c = if c then -1I else 0I
                let logic c = if c then 1I else 0I
                Int(match op with
                    | A_ADD -> x + y | A_SUB -> x - y | A_MUL -> x * y | A_DIV -> x / y | A_REM -> x % y
                    | A_SHL -> x <<< int y | A_SHR -> x >>> int y | B_IOR -> x ||| y | B_AND -> x &&& y
                    | B_XOR -> x ^^^ y | B_ORNOT -> x ||| (-y - 1I)
                    | L_AND -> logic (not x.IsZero && not y.IsZero) | L_OR -> logic (not x.IsZero || not y.IsZero)
                    | L_EQ -> cmp (x = y) | L_NEQ -> cmp (x <> y) | L_LT -> cmp (x < y) | L_GT -> cmp (x > y)
                    | L_LEQ -> cmp (x <= y) | L_GEQ -> cmp (x >= y))
            | a, b -> Binary(op, a, b)
        | _ -> this

/// An immediate operand ($K in AT&T).
type Lit =
    { K: Iexpr }
    override this.ToString() = "$" + string this.K

// ---- memory ----------------------------------------------------------------------------------------

type EAbase<'r> = { Base: 'r }
type EAscaledIndex<'r> = { Index: 'r; Scale: int64 }

/// A memory operand: an absolute address, an eip/rip-relative one, or displacement(base,index,scale).
type M =
    | K of Iexpr
    | K32eip of Iexpr
    | K64rip of Iexpr
    | EA32 of Iexpr * EAbase<R32> option * EAscaledIndex<R32> option
    | EA64 of Iexpr * EAbase<R64> option * EAscaledIndex<R64> option
    override this.ToString() =
        let ea (d: Iexpr) (b: string option) (i: (string * int64) option) =
            let disp = match d, b, i with
                       | Int n, Some _, _ | Int n, _, Some _ when n.IsZero -> ""
                       | _ -> string d
            let bs = defaultArg b ""
            match i with
            | Some(r, 1L) -> sprintf "%s(%s,%s)" disp bs r
            | Some(r, s) -> sprintf "%s(%s,%s,%d)" disp bs r s
            | None when b.IsSome -> sprintf "%s(%s)" disp bs
            | None -> disp
        match this with
        | K e -> string e
        | K32eip e -> string e + "(%eip)"
        | K64rip e -> string e + "(%rip)"
        | EA32(d, b, i) -> ea d (b |> Option.map (fun x -> string x.Base)) (i |> Option.map (fun x -> string x.Index, x.Scale))
        | EA64(d, b, i) -> ea d (b |> Option.map (fun x -> string x.Base)) (i |> Option.map (fun x -> string x.Index, x.Scale))

type M8 = | S of M with override this.ToString() = let (S m) = this in string m
type M16 = | S of M with override this.ToString() = let (S m) = this in string m
type M32 = | S of M with override this.ToString() = let (S m) = this in string m
type M64 = | S of M with override this.ToString() = let (S m) = this in string m
type M128 = | S of M with override this.ToString() = let (S m) = this in string m
type M256 = | S of M with override this.ToString() = let (S m) = this in string m

/// Targets of an indirect jump or call (printed with '*' by Ast).
type NR64 = { S: R64 }
type NM64 = { S: M64 }

// ---- operand records of the instruction forms, fields in AT&T order --------------------------------

type Iargs_S<'T1> = { [<S; AttPos 0>] S: 'T1 }
type Iargs_D<'T1> = { [<D; AttPos 0>] D: 'T1 }
type Iargs_DS<'T1> = { [<DS; AttPos 0>] DS: 'T1 }
type Iargs_S_D<'T1, 'T2> = { [<S; AttPos 0>] S: 'T1; [<D; AttPos 1>] D: 'T2 }
type Iargs_S_DS<'T1, 'T2> = { [<S; AttPos 0>] S: 'T1; [<DS; AttPos 1>] DS: 'T2 }
type Iargs_S_S<'T1, 'T2> = { [<S; AttPos 0>] S1: 'T1; [<S; AttPos 1>] S2: 'T2 }
type Iargs_DS_DS<'T1, 'T2> = { [<DS; AttPos 0>] DS1: 'T1; [<DS; AttPos 1>] DS2: 'T2 }
type Iargs_S_S_D<'T1, 'T2, 'T3> = { [<S; AttPos 0>] S1: 'T1; [<S; AttPos 1>] S2: 'T2; [<D; AttPos 2>] D: 'T3 }
type Iargs_S_S_DS<'T1, 'T2, 'T3> = { [<S; AttPos 0>] S1: 'T1; [<S; AttPos 1>] S2: 'T2; [<DS; AttPos 2>] DS: 'T3 }
type Iargs_S_S_S_D<'T1, 'T2, 'T3, 'T4> =
    { [<S; AttPos 0>] S1: 'T1; [<S; AttPos 1>] S2: 'T2; [<S; AttPos 2>] S3: 'T3; [<D; AttPos 3>] D: 'T4 }

// ---- opcode unions, one per instruction form (generated from the catalogue) -------------------------

type I_C =
  | [<AKA "call"; Rds "rsp"; Mem; Jthru>] Callq
  | [<AKA "jnbe"; Fs "CF,ZF"; Jthru>] Ja
  | [<AKA "jb,jnae"; Fs "CF"; Jthru>] Jc
  | [<Rs "ecx"; Jthru>] Jecxz
  | [<AKA "jnle"; Fs "ZF,SF,OF"; Jthru>] Jg
  | [<AKA "jnge"; Fs "SF,OF"; Jthru>] Jl
  | [<AKA "jmpq"; Jfollow>] Jmp
  | [<AKA "jbe"; Fs "CF,ZF"; Jthru>] Jna
  | [<AKA "jnb,jae"; Fs "CF"; Jthru>] Jnc
  | [<AKA "jle"; Fs "ZF,SF,OF"; Jthru>] Jng
  | [<AKA "jge"; Fs "SF,OF"; Jthru>] Jnl
  | [<Fs "OF"; Jthru>] Jno
  | [<AKA "jpo"; Fs "PF"; Jthru>] Jnp
  | [<Fs "SF"; Jthru>] Jns
  | [<AKA "jne"; Fs "ZF"; Jthru>] Jnz
  | [<Fs "OF"; Jthru>] Jo
  | [<AKA "jpe"; Fs "PF"; Jthru>] Jp
  | [<Rs "rcx"; Jthru>] Jrcxz
  | [<Fs "SF"; Jthru>] Js
  | [<AKA "je"; Fs "ZF"; Jthru>] Jz
  | [<Rds "ecx"; Fs "ZF"; Jthru>] Loopel
  | [<Rds "rcx"; Fs "ZF"; Jthru>] Loopeq
  | [<Rds "ecx"; Jthru>] Loopl
  | [<Rds "rcx"; Fs "ZF"; Jthru>] Loopne
  | [<Rds "ecx"; Fs "ZF"; Jthru>] Loopnel
  | [<Rds "rcx"; Jthru>] Loopq
and I_I0 =
  | [<AKA "cbtw"; Rs "al"; Rd "ax">] Cbw
  | [<Fd "CF">] Clc
  | [<Fd "DF">] Cld
  | [<Fd "IF">] Cli
  | [<AKA "cdq"; Rs "eax"; Rd "edx">] Cltd
  | [<AKA "cdqe"; Rs "eax"; Rd "rax">] Cltq
  | [<Fs "CF"; Fd "CF">] Cmc
  | [<Rds "rsi,rdi"; Fs "DF"; Fd "CF,PF,AF,ZF,SF,OF"; Mem; Rep>] Cmpsb
  | [<Rds "rsi,rdi"; Fs "DF"; Fd "CF,PF,AF,ZF,SF,OF"; Mem; Rep>] Cmpsl
  | [<Rds "rsi,rdi"; Fs "DF"; Fd "CF,PF,AF,ZF,SF,OF"; Mem; Rep>] Cmpsq
  | [<Rds "rsi,rdi"; Fs "DF"; Fd "CF,PF,AF,ZF,SF,OF"; Mem; Rep>] Cmpsw
  | [<Rds "eax,ecx"; Rd "ebx,edx">] Cpuid
  | [<AKA "cqo"; Rs "rax"; Rd "rdx">] Cqto
  | [<AKA "cwd"; Rs "ax"; Rd "dx">] Cwtd
  | [<AKA "cwde"; Rs "ax"; Rd "eax">] Cwtl
  | [<AKA "enter"; Rds "rsp,rbp"; Mem>] Enterq of Lit * Lit
  | [<Exn>] Int of Lit
  | [<Exn>] Int3
  | [<Rd "ah"; Fs "CF,PF,AF,ZF,SF,OF">] Lahf
  | [<AKA "leave"; Rds "rsp,rbp"; Mem>] Leaveq
  | [<Mem>] Lfence
  | [<Pfx>] Lock
  | [<Rds "rsi"; Rd "al"; Fs "DF"; Mem; Rep>] Lodsb
  | [<Rds "rsi"; Rd "eax"; Fs "DF"; Mem; Rep>] Lodsl
  | [<Rds "rsi"; Rd "rax"; Fs "DF"; Mem; Rep>] Lodsq
  | [<Rds "rsi"; Rd "ax"; Fs "DF"; Mem; Rep>] Lodsw
  | [<Mem>] Mfence
  | [<Rds "rsi,rdi"; Fs "DF"; Mem; Rep>] Movsb
  | [<Rds "rsi,rdi"; Fs "DF"; Mem; Rep>] Movsl
  | [<Rds "rsi,rdi"; Fs "DF"; Mem; Rep>] Movsq
  | [<Rds "rsi,rdi"; Fs "DF"; Mem; Rep>] Movsw
  | [<Nop>] Nop
  | Pause
  | [<AKA "popf"; Rds "rsp"; Fd "CF,PF,AF,ZF,SF,OF,DF"; Mem>] Popfq
  | [<AKA "pushf"; Rds "rsp"; Fs "CF,PF,AF,ZF,SF,OF,DF"; Mem>] Pushfq
  | [<AKA "push"; Rds "rsp"; Mem>] Pushq of Lit
  | [<Rs "ecx"; Rd "eax,edx">] Rdpmc
  | [<Rd "eax,edx">] Rdtsc
  | [<Rd "eax,edx,ecx">] Rdtscp
  | [<Rds "rcx"; Pfx>] Rep
  | [<AKA "repz"; Rds "rcx"; Fs "ZF"; Pfx>] Repe
  | [<AKA "repnz"; Rds "rcx"; Fs "ZF"; Pfx>] Repne
  | [<AKA "retq"; Rds "rsp"; Mem; Ret; Jfollow>] Ret of Lit
  | [<AKA "ret"; Rds "rsp"; Mem; Ret; Jfollow>] Retq
  | [<Rs "ah"; Fd "CF,PF,AF,ZF,SF,OF">] Sahf
  | [<Rs "al"; Rds "rdi"; Fs "DF"; Fd "CF,PF,AF,ZF,SF,OF"; Mem; Rep>] Scasb
  | [<Rs "eax"; Rds "rdi"; Fs "DF"; Fd "CF,PF,AF,ZF,SF,OF"; Mem; Rep>] Scasl
  | [<Rs "rax"; Rds "rdi"; Fs "DF"; Fd "CF,PF,AF,ZF,SF,OF"; Mem; Rep>] Scasq
  | [<Rs "ax"; Rds "rdi"; Fs "DF"; Fd "CF,PF,AF,ZF,SF,OF"; Mem; Rep>] Scasw
  | [<Mem>] Sfence
  | [<Fd "CF">] Stc
  | [<Fd "DF">] Std
  | [<Fd "IF">] Sti
  | [<Rs "al"; Rds "rdi"; Fs "DF"; Mem; Rep>] Stosb
  | [<Rs "eax"; Rds "rdi"; Fs "DF"; Mem; Rep>] Stosl
  | [<Rs "rax"; Rds "rdi"; Fs "DF"; Mem; Rep>] Stosq
  | [<Rs "ax"; Rds "rdi"; Fs "DF"; Mem; Rep>] Stosw
  | [<Exn>] Ud2
  | [<AKA "fwait"; Exn>] Wait
  | [<AKA "xlat"; Rs "rbx"; Rds "al"; Mem>] Xlatb
and I_M128ds =
  | [<Rds "rdx,rax"; Rs "rcx,rbx"; Fd "ZF">] Cmpxchg16b
and I_M128sXd =
  | [<Vec>] Cvtdq2pd
  | [<Vec>] Cvtdq2ps
  | [<Vec>] Cvtpd2dq
  | [<Vec>] Cvtpd2ps
  | [<Vec>] Cvtps2dq
  | [<Vec>] Cvtps2pd
  | [<Vec>] Cvttpd2dq
  | [<Vec>] Cvttps2dq
  | [<Vec>] Movapd
  | [<Vec>] Movaps
  | [<Vec>] Movdqa
  | [<Vec>] Movdqu
  | [<Vec>] Movupd
  | [<Vec>] Movups
  | [<Vec>] Pshufd of Lit
  | [<Vec>] Pshufhw of Lit
  | [<Vec>] Pshuflw of Lit
  | [<Vec>] Rcpps
  | [<Vec>] Rsqrtps
  | [<Vec>] Sqrtpd
  | [<Vec>] Sqrtps
  | [<Vec>] Aesimc
  | [<Vec>] Aeskeygenassist of Lit
  | [<Vec>] Vcvtdq2pd
  | [<Vec>] Vcvtdq2ps
  | [<Vec>] Vcvtpd2dq
  | [<Vec>] Vcvtpd2ps
  | [<Vec>] Vcvtps2dq
  | [<Vec>] Vcvtps2pd
  | [<Vec>] Vcvttpd2dq
  | [<Vec>] Vcvttps2dq
  | [<Vec>] Vlddqu
  | [<Vec>] Vmovapd
  | [<Vec>] Vmovaps
  | [<Vec>] Vmovdqa
  | [<Vec>] Vmovdqu
  | [<Vec>] Vmovupd
  | [<Vec>] Vmovups
  | [<Vec>] Vpabsb
  | [<Vec>] Vpabsd
  | [<Vec>] Vpabsw
  | [<Vec>] Vphminposuw
  | [<Vec>] Vpshufd of Lit
  | [<Vec>] Vpshufhw of Lit
  | [<Vec>] Vpshuflw of Lit
  | [<Vec>] Vrcpps
  | [<Vec>] Vroundpd of Lit
  | [<Vec>] Vroundps of Lit
  | [<Vec>] Vrsqrtps
  | [<Vec>] Vsqrtpd
  | [<Vec>] Vsqrtps
  | [<Vec>] Vaesimc
  | [<Vec>] Vaeskeygenassist of Lit
  | [<Vec>] Lddqu
  | [<Vec>] Phminposuw
  | [<Vec>] Roundpd of Lit
  | [<Vec>] Roundps of Lit
  | [<Vec>] Pabsb
  | [<Vec>] Pabsd
  | [<Vec>] Pabsw
  | [<Vec>] Vfrczpd
  | [<Vec>] Vfrczps
  | [<Vec>] Vfrczsd
  | [<Vec>] Vfrczss
  | [<Vec>] Vphaddbd
  | [<Vec>] Vphaddbq
  | [<Vec>] Vphaddbw
  | [<Vec>] Vphadddq
  | [<Vec>] Vphaddubd
  | [<Vec>] Vphaddubq
  | [<Vec>] Vphaddubw
  | [<Vec>] Vphaddudq
  | [<Vec>] Vphadduwd
  | [<Vec>] Vphadduwq
  | [<Vec>] Vphaddwd
  | [<Vec>] Vphaddwq
  | [<Vec>] Vphsubbw
  | [<Vec>] Vphsubdq
  | [<Vec>] Vphsubwd
  | [<Vec>] Vprotb of Lit
  | [<Vec>] Vprotd of Lit
  | [<Vec>] Vprotq of Lit
  | [<Vec>] Vprotw of Lit
and I_M128sXds =
  | [<Vec>] Xorps
  | [<Vec>] Addpd
  | [<Vec>] Addps
  | [<Vec>] Addsubpd
  | [<Vec>] Addsubps
  | [<Vec>] Aesdec
  | [<Vec>] Aesdeclast
  | [<Vec>] Aesenc
  | [<Vec>] Aesenclast
  | [<Vec>] Andnpd
  | [<Vec>] Andnps
  | [<Vec>] Andpd
  | [<Vec>] Andps
  | [<Vec>] Blendpd of Lit
  | [<Vec>] Blendps of Lit
  | [<Xs "xmm0"; Vec>] Blendvpd
  | [<Xs "xmm0"; Vec>] Blendvps
  | [<Vec>] Cmppd of Lit
  | [<Vec>] Cmpps of Lit
  | [<Vec>] Divpd
  | [<Vec>] Divps
  | [<Vec>] Dppd of Lit
  | [<Vec>] Dpps of Lit
  | [<Vec>] Haddpd
  | [<Vec>] Haddps
  | [<Vec>] Hsubpd
  | [<Vec>] Hsubps
  | [<Vec>] Maxpd
  | [<Vec>] Maxps
  | [<Vec>] Minpd
  | [<Vec>] Minps
  | [<Vec>] Mpsadbw of Lit
  | [<Vec>] Mulpd
  | [<Vec>] Mulps
  | [<Vec>] Orpd
  | [<Vec>] Orps
  | [<Vec>] Packssdw
  | [<Vec>] Packsswb
  | [<Vec>] Packusdw
  | [<Vec>] Packuswb
  | [<Vec>] Paddb
  | [<Vec>] Paddd
  | [<Vec>] Paddq
  | [<Vec>] Paddsb
  | [<Vec>] Paddsw
  | [<Vec>] Paddusb
  | [<Vec>] Paddusw
  | [<Vec>] Paddw
  | [<Vec>] Pand
  | [<Vec>] Pandn
  | [<Vec>] Pavgb
  | [<Vec>] Pavgw
  | [<Xs "xmm0"; Vec>] Pblendvb
  | [<Vec>] Pblendw of Lit
  | [<Vec>] Pclmulqdq of Lit
  | [<Vec>] Pcmpeqb
  | [<Vec>] Pcmpeqd
  | [<Vec>] Pcmpeqq
  | [<Vec>] Pcmpeqw
  | [<Vec>] Pcmpgtb
  | [<Vec>] Pcmpgtd
  | [<Vec>] Pcmpgtq
  | [<Vec>] Pcmpgtw
  | [<Vec>] Phaddd
  | [<Vec>] Phaddsw
  | [<Vec>] Phaddw
  | [<Vec>] Phsubd
  | [<Vec>] Phsubsw
  | [<Vec>] Phsubw
  | [<Vec>] Pmaddubsw
  | [<Vec>] Pmaddwd
  | [<Vec>] Pmaxsb
  | [<Vec>] Pmaxsd
  | [<Vec>] Pmaxsw
  | [<Vec>] Pmaxub
  | [<Vec>] Pmaxud
  | [<Vec>] Pmaxuw
  | [<Vec>] Pminsb
  | [<Vec>] Pminsd
  | [<Vec>] Pminsw
  | [<Vec>] Pminub
  | [<Vec>] Pminud
  | [<Vec>] Pminuw
  | [<Vec>] Pmuldq
  | [<Vec>] Pmulhrsw
  | [<Vec>] Pmulhuw
  | [<Vec>] Pmulhw
  | [<Vec>] Pmulld
  | [<Vec>] Pmullw
  | [<Vec>] Pmuludq
  | [<Vec>] Por
  | [<Vec>] Psadbw
  | [<Vec>] Pshufb
  | [<Vec>] Psignb
  | [<Vec>] Psignd
  | [<Vec>] Psignw
  | [<Vec>] Pslld
  | [<Vec>] Psllq
  | [<Vec>] Psllw
  | [<Vec>] Psrad
  | [<Vec>] Psraw
  | [<Vec>] Psrld
  | [<Vec>] Psrlq
  | [<Vec>] Psrlw
  | [<Vec>] Psubb
  | [<Vec>] Psubd
  | [<Vec>] Psubq
  | [<Vec>] Psubsb
  | [<Vec>] Psubsw
  | [<Vec>] Psubusb
  | [<Vec>] Psubusw
  | [<Vec>] Psubw
  | [<Vec>] Punpckhbw
  | [<Vec>] Punpckhdq
  | [<Vec>] Punpckhqdq
  | [<Vec>] Punpckhwd
  | [<Vec>] Punpcklbw
  | [<Vec>] Punpckldq
  | [<Vec>] Punpcklqdq
  | [<Vec>] Punpcklwd
  | [<Vec>] Pxor
  | [<Vec>] Shufpd of Lit
  | [<Vec>] Shufps of Lit
  | [<Vec>] Subpd
  | [<Vec>] Subps
  | [<Vec>] Unpckhpd
  | [<Vec>] Unpckhps
  | [<Vec>] Unpcklpd
  | [<Vec>] Unpcklps
  | [<Vec>] Xorpd
and I_M128sXs =
  | [<Rs "eax,edx"; Rd "ecx"; Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Pcmpestri
  | [<Rs "eax,edx"; Xd "xmm0"; Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Pcmpestrm
  | [<Rd "ecx"; Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Pcmpistri
  | [<Xd "xmm0"; Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Pcmpistrm
  | [<Rs "eax,edx"; Rd "ecx"; Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vpcmpestri
  | [<Rs "eax,edx"; Xd "xmm0"; Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vpcmpestrm
  | [<Rd "ecx"; Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vpcmpistri
  | [<Xd "xmm0"; Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vpcmpistrm
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Ptest
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vptest
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vtestpd
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vtestps
and I_M128sXsXd =
  | [<Vec>] Vaddpd
  | [<Vec>] Vaddps
  | [<Vec>] Vaddsubpd
  | [<Vec>] Vaddsubps
  | [<Vec>] Vaesdec
  | [<Vec>] Vaesdeclast
  | [<Vec>] Vaesenc
  | [<Vec>] Vaesenclast
  | [<Vec>] Vandnpd
  | [<Vec>] Vandnps
  | [<Vec>] Vandpd
  | [<Vec>] Vandps
  | [<Vec>] Vblendpd of Lit
  | [<Vec>] Vblendps of Lit
  | [<Vec>] Vcmppd of Lit
  | [<Vec>] Vcmpps of Lit
  | [<Vec>] Vdivpd
  | [<Vec>] Vdivps
  | [<Vec>] Vdppd of Lit
  | [<Vec>] Vdpps of Lit
  | [<Vec>] Vhaddpd
  | [<Vec>] Vhaddps
  | [<Vec>] Vhsubpd
  | [<Vec>] Vhsubps
  | [<Vec>] Vmaskmovpd
  | [<Vec>] Vmaskmovps
  | [<Vec>] Vmaxpd
  | [<Vec>] Vmaxps
  | [<Vec>] Vminpd
  | [<Vec>] Vminps
  | [<Vec>] Vmpsadbw of Lit
  | [<Vec>] Vmulpd
  | [<Vec>] Vmulps
  | [<Vec>] Vorpd
  | [<Vec>] Vorps
  | [<Vec>] Vpackssdw
  | [<Vec>] Vpacksswb
  | [<Vec>] Vpackusdw
  | [<Vec>] Vpackuswb
  | [<Vec>] Vpaddb
  | [<Vec>] Vpaddd
  | [<Vec>] Vpaddq
  | [<Vec>] Vpaddsb
  | [<Vec>] Vpaddsw
  | [<Vec>] Vpaddusb
  | [<Vec>] Vpaddusw
  | [<Vec>] Vpaddw
  | [<Vec>] Vpalignr of Lit
  | [<Vec>] Vpand
  | [<Vec>] Vpandn
  | [<Vec>] Vpavgb
  | [<Vec>] Vpavgw
  | [<Vec>] Vpclmulqdq of Lit
  | [<Vec>] Vpcmpeqb
  | [<Vec>] Vpcmpeqd
  | [<Vec>] Vpcmpeqq
  | [<Vec>] Vpcmpeqw
  | [<Vec>] Vpcmpgtb
  | [<Vec>] Vpcmpgtd
  | [<Vec>] Vpcmpgtq
  | [<Vec>] Vpcmpgtw
  | [<Vec>] Vpcomb of Lit
  | [<Vec>] Vpcomd of Lit
  | [<Vec>] Vpcomq of Lit
  | [<Vec>] Vpcomub of Lit
  | [<Vec>] Vpcomud of Lit
  | [<Vec>] Vpcomuq of Lit
  | [<Vec>] Vpcomuw of Lit
  | [<Vec>] Vpcomw of Lit
  | [<Vec>] Vpermilpd
  | [<Vec>] Vpermilps
  | [<Vec>] Vphaddd
  | [<Vec>] Vphaddsw
  | [<Vec>] Vphaddw
  | [<Vec>] Vphsubd
  | [<Vec>] Vphsubsw
  | [<Vec>] Vphsubw
  | [<Vec>] Vpmaddubsw
  | [<Vec>] Vpmaddwd
  | [<Vec>] Vpmaxsb
  | [<Vec>] Vpmaxsd
  | [<Vec>] Vpmaxsw
  | [<Vec>] Vpmaxub
  | [<Vec>] Vpmaxud
  | [<Vec>] Vpmaxuw
  | [<Vec>] Vpminsb
  | [<Vec>] Vpminsd
  | [<Vec>] Vpminsw
  | [<Vec>] Vpminub
  | [<Vec>] Vpminud
  | [<Vec>] Vpminuw
  | [<Vec>] Vpmuldq
  | [<Vec>] Vpmulhrsw
  | [<Vec>] Vpmulhuw
  | [<Vec>] Vpmulhw
  | [<Vec>] Vpmulld
  | [<Vec>] Vpmullw
  | [<Vec>] Vpmuludq
  | [<Vec>] Vpor
  | [<Vec>] Vprotb
  | [<Vec>] Vprotd
  | [<Vec>] Vprotq
  | [<Vec>] Vprotw
  | [<Vec>] Vpsadbw
  | [<Vec>] Vpshab
  | [<Vec>] Vpshad
  | [<Vec>] Vpshaq
  | [<Vec>] Vpshaw
  | [<Vec>] Vpshlb
  | [<Vec>] Vpshld
  | [<Vec>] Vpshlq
  | [<Vec>] Vpshlw
  | [<Vec>] Vpshufb
  | [<Vec>] Vpsignb
  | [<Vec>] Vpsignd
  | [<Vec>] Vpsignw
  | [<Vec>] Vpsubb
  | [<Vec>] Vpsubd
  | [<Vec>] Vpsubq
  | [<Vec>] Vpsubsb
  | [<Vec>] Vpsubsw
  | [<Vec>] Vpsubusb
  | [<Vec>] Vpsubusw
  | [<Vec>] Vpsubw
  | [<Vec>] Vpunpckhbw
  | [<Vec>] Vpunpckhdq
  | [<Vec>] Vpunpckhqdq
  | [<Vec>] Vpunpckhwd
  | [<Vec>] Vpunpcklbw
  | [<Vec>] Vpunpckldq
  | [<Vec>] Vpunpcklqdq
  | [<Vec>] Vpunpcklwd
  | [<Vec>] Vpxor
  | [<Vec>] Vshufpd of Lit
  | [<Vec>] Vshufps of Lit
  | [<Vec>] Vsubpd
  | [<Vec>] Vsubps
  | [<Vec>] Vunpckhpd
  | [<Vec>] Vunpckhps
  | [<Vec>] Vunpcklpd
  | [<Vec>] Vunpcklps
  | [<Vec>] Vxorpd
  | [<Vec>] Vxorps
  | [<Vec>] Vpslld
  | [<Vec>] Vpsllq
  | [<Vec>] Vpsllw
  | [<Vec>] Vpsrad
  | [<Vec>] Vpsraw
  | [<Vec>] Vpsrld
  | [<Vec>] Vpsrlq
  | [<Vec>] Vpsrlw
and I_M128sXsXsXd =
  | [<Vec>] Vfmaddpd
  | [<Vec>] Vfmaddps
  | [<Vec>] Vfmaddsubpd
  | [<Vec>] Vfmaddsubps
  | [<Vec>] Vfmsubaddpd
  | [<Vec>] Vfmsubaddps
  | [<Vec>] Vfmsubpd
  | [<Vec>] Vfmsubps
  | [<Vec>] Vfnmaddpd
  | [<Vec>] Vfnmaddps
  | [<Vec>] Vfnmsubpd
  | [<Vec>] Vfnmsubps
  | [<Vec>] Vpermil2pd of Lit
  | [<Vec>] Vpermil2ps of Lit
  | [<Vec>] Vpperm
and I_M128sYd =
  | [<Vec>] Vbroadcastf128
and I_M16d =
  | [<Rds "rsp"; Mem>] Popw
  | Movw of Lit
and I_M16ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Adcw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Addw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Andw of Lit
  | [<Fd "CF">] Btcw of Lit
  | [<Fd "CF">] Btrw of Lit
  | [<Fd "CF">] Btsw of Lit
  | [<Fd "PF,AF,ZF,SF,OF">] Decw
  | [<Fd "PF,AF,ZF,SF,OF">] Incw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Negw
  | Notw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Orw of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rclw of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rcrw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rolw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rorw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Sarw of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Sbbw of Lit
  | [<AKA "salw"; Fd "CF,PF,AF,ZF,SF,OF">] Shlw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Subw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xorw of Lit
and I_M16dsR16ds =
  | Xchgw
and I_M16s =
  | [<Nop>] Nopw
  | [<Fd "CF">] Btw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Cmpw of Lit
  | [<Rds "ax,dx"; Fd "CF,PF,AF,ZF,SF,OF"; Exn>] Divw
  | [<Rds "ax,dx"; Fd "CF,PF,AF,ZF,SF,OF"; Exn>] Idivw
  | [<Rds "ax"; Rd "dx"; Fd "CF,PF,AF,ZF,SF,OF">] Imulw
  | [<Rds "ax"; Rd "dx"; Fd "CF,PF,AF,ZF,SF,OF">] Mulw
  | [<Rds "rsp"; Mem>] Pushw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Testw of Lit
and I_M16sR16d =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Bsfw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Bsrw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Imulw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Lzcntw
  | Movw
  | Movbew
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Popcntw
and I_M16sR16ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Adcw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Addw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Andw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Imulw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Orw
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Sbbw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Subw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xorw
  | Crc32w
and I_M16sR16s =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Cmpw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Testw
and I_M16sR32d =
  | Movswl
  | Movzwl
and I_M16sR64d =
  | Movswq
  | Movzwq
and I_M16sXd =
  | [<Vec>] Pmovsxbq
  | [<Vec>] Pmovzxbq
  | [<Vec>] Vpmovsxbq
  | [<Vec>] Vpmovzxbq
and I_M16sXds =
  | [<Vec>] Pinsrw of Lit
and I_M16sXsXd =
  | [<Vec>] Vpinsrw of Lit
and I_M256sYd =
  | [<Vec>] Vlddqu
  | [<Vec>] Vmovapd
  | [<Vec>] Vmovaps
  | [<Vec>] Vmovdqa
  | [<Vec>] Vmovdqu
  | [<Vec>] Vmovupd
  | [<Vec>] Vmovups
  | [<Vec>] Vmovddup
  | [<Vec>] Vrcpps
  | [<Vec>] Vroundpd of Lit
  | [<Vec>] Vroundps of Lit
  | [<Vec>] Vrsqrtps
  | [<Vec>] Vpermilpd of Lit
  | [<Vec>] Vpermilps of Lit
and I_M256sYsYd =
  | [<Vec>] Vperm2f128 of Lit
  | [<Vec>] Vpermilpd
  | [<Vec>] Vpermilps
  | [<Vec>] Vaddpd
  | [<Vec>] Vaddps
  | [<Vec>] Vaddsubpd
  | [<Vec>] Vaddsubps
  | [<Vec>] Vandnpd
  | [<Vec>] Vandnps
  | [<Vec>] Vandpd
  | [<Vec>] Vandps
  | [<Vec>] Vblendpd of Lit
  | [<Vec>] Vblendps of Lit
  | [<Vec>] Vcmppd of Lit
  | [<Vec>] Vcmpps of Lit
  | [<Vec>] Vdivpd
  | [<Vec>] Vdivps
  | [<Vec>] Vdppd of Lit
  | [<Vec>] Vdpps of Lit
  | [<Vec>] Vhaddpd
  | [<Vec>] Vhaddps
  | [<Vec>] Vhsubpd
  | [<Vec>] Vhsubps
  | [<Vec>] Vmaxpd
  | [<Vec>] Vmaxps
  | [<Vec>] Vminpd
  | [<Vec>] Vminps
  | [<Vec>] Vmulpd
  | [<Vec>] Vmulps
  | [<Vec>] Vorpd
  | [<Vec>] Vorps
  | [<Vec>] Vshufpd of Lit
  | [<Vec>] Vshufps of Lit
  | [<Vec>] Vsubpd
  | [<Vec>] Vsubps
  | [<Vec>] Vunpckhpd
  | [<Vec>] Vunpckhps
  | [<Vec>] Vunpcklpd
  | [<Vec>] Vunpcklps
  | [<Vec>] Vxorpd
  | [<Vec>] Vxorps
and I_M32d =
  | Movl of Lit
  | [<Vec>] Stmxcsr
  | [<Vec>] Vstmxcsr
and I_M32ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Adcl of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Addl of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Andl of Lit
  | [<Fd "CF">] Btcl of Lit
  | [<Fd "CF">] Btrl of Lit
  | [<Fd "CF">] Btsl of Lit
  | [<Fd "PF,AF,ZF,SF,OF">] Decl
  | [<Fd "PF,AF,ZF,SF,OF">] Incl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Negl
  | Notl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Orl of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rcll of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rcrl of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Roll of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rorl of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Sarl of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Sbbl of Lit
  | [<AKA "sall"; Fd "CF,PF,AF,ZF,SF,OF">] Shll of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrl of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Subl of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xorl of Lit
and I_M32dsR32ds =
  | Xchgl
and I_M32s =
  | [<Nop>] Nopl
  | [<Fd "CF">] Btl of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Cmpl of Lit
  | [<Rds "eax,edx"; Fd "CF,PF,AF,ZF,SF,OF"; Exn>] Divl
  | [<Rds "eax,edx"; Fd "CF,PF,AF,ZF,SF,OF"; Exn>] Idivl
  | [<Rds "eax"; Rd "edx"; Fd "CF,PF,AF,ZF,SF,OF">] Imull
  | [<Vec>] Ldmxcsr
  | [<Vec>] Vldmxcsr
  | [<Rds "eax"; Rd "edx"; Fd "CF,PF,AF,ZF,SF,OF">] Mull
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Testl of Lit
and I_M32sR32d =
  | [<Vec>] Cvtsd2sil
  | [<Vec>] Cvttsd2sil
  | [<Vec>] Cvtss2sil
  | [<Vec>] Cvttss2sil
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Bsfl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Bsrl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Imull of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Lzcntl
  | Movl
  | Movbel
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Popcntl
and I_M32sR32ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Adcl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Addl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Andl
  | [<AKA "cmovnbel,cmova,cmovnbe"; Fs "CF,ZF">] Cmoval
  | [<AKA "cmovbl,cmovnael,cmovc,cmovb,cmovnae"; Fs "CF">] Cmovcl
  | [<AKA "cmovnlel,cmovg,cmovnle"; Fs "ZF,SF,OF">] Cmovgl
  | [<AKA "cmovngel,cmovl,cmovnge"; Fs "SF,OF">] Cmovll
  | [<AKA "cmovbel,cmovna,cmovbe"; Fs "CF,ZF">] Cmovnal
  | [<AKA "cmovnbl,cmovael,cmovnc,cmovnb,cmovae"; Fs "CF">] Cmovncl
  | [<AKA "cmovlel,cmovng,cmovle"; Fs "ZF,SF,OF">] Cmovngl
  | [<AKA "cmovgel,cmovnl,cmovge"; Fs "SF,OF">] Cmovnll
  | [<AKA "cmovno"; Fs "OF">] Cmovnol
  | [<AKA "cmovpol,cmovnp,cmovpo"; Fs "PF">] Cmovnpl
  | [<AKA "cmovns"; Fs "SF">] Cmovnsl
  | [<AKA "cmovnel,cmovnz,cmovne"; Fs "ZF">] Cmovnzl
  | [<AKA "cmovo"; Fs "OF">] Cmovol
  | [<AKA "cmovpel,cmovp,cmovpe"; Fs "PF">] Cmovpl
  | [<AKA "cmovs"; Fs "SF">] Cmovsl
  | [<AKA "cmovel,cmovz,cmove"; Fs "ZF">] Cmovzl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Imull
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Orl
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Sbbl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Subl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xorl
  | Crc32l
and I_M32sR32s =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Cmpl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Testl
and I_M32sR64d =
  | Movslq
and I_M32sXd =
  | [<Vec>] Movd
  | [<Vec>] Movss
  | [<Vec>] Pmovsxbd
  | [<Vec>] Pmovsxwq
  | [<Vec>] Pmovzxbd
  | [<Vec>] Pmovzxwq
  | [<Vec>] Vbroadcastss
  | [<Vec>] Vmovd
  | [<Vec>] Vmovss
  | [<Vec>] Vpmovsxbd
  | [<Vec>] Vpmovsxwq
  | [<Vec>] Vpmovzxbd
  | [<Vec>] Vpmovzxwq
and I_M32sXds =
  | [<Vec>] Pinsrd of Lit
  | [<Vec>] Cvtsi2sdl
  | [<Vec>] Cvtss2sd
  | [<Vec>] Cvtsi2ssl
  | [<Vec>] Addss
  | [<Vec>] Cmpss of Lit
  | [<Vec>] Divss
  | [<Vec>] Insertps of Lit
  | [<Vec>] Maxss
  | [<Vec>] Minss
  | [<Vec>] Mulss
  | [<Vec>] Roundss of Lit
  | [<Vec>] Rsqrtss
  | [<Vec>] Sqrtss
  | [<Vec>] Subss
and I_M32sXs =
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Comiss
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Ucomiss
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vcomiss
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vucomiss
and I_M32sXsXd =
  | [<Vec>] Vaddss
  | [<Vec>] Vcmpss of Lit
  | [<Vec>] Vdivss
  | [<Vec>] Vmaxss
  | [<Vec>] Vminss
  | [<Vec>] Vmulss
  | [<Vec>] Vrcpss
  | [<Vec>] Vroundss of Lit
  | [<Vec>] Vrsqrtss
  | [<Vec>] Vsqrtss
  | [<Vec>] Vsubss
  | [<Vec>] Vinsertps of Lit
  | [<Vec>] Vpinsrd of Lit
  | [<Vec>] Vcvtsi2sdl
  | [<Vec>] Vcvtss2sd
  | [<Vec>] Vcvtsi2ssl
and I_M32sXsXsXd =
  | [<Vec>] Vfmaddss
  | [<Vec>] Vfmsubss
  | [<Vec>] Vfnmaddss
  | [<Vec>] Vfnmsubss
and I_M32sYd =
  | [<Vec>] Vbroadcastss
and I_M64d =
  | [<Rds "rsp"; Mem>] Popq
  | Movq of Lit
and I_M64ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Adcq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Addq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Andq of Lit
  | [<Fd "CF">] Btcq of Lit
  | [<Fd "CF">] Btrq of Lit
  | [<Fd "CF">] Btsq of Lit
  | [<Rds "edx,eax"; Rs "ecx,ebx"; Fd "ZF">] Cmpxchg8b
  | [<Fd "PF,AF,ZF,SF,OF">] Decq
  | [<Fd "PF,AF,ZF,SF,OF">] Incq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Negq
  | Notq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Orq of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rclq of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rcrq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rolq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rorq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Sarq of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Sbbq of Lit
  | [<AKA "salq"; Fd "CF,PF,AF,ZF,SF,OF">] Shlq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Subq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xorq of Lit
and I_M64dsR64ds =
  | Xchgq
and I_M64s =
  | [<Nop>] Nopq
  | [<Fd "CF">] Btq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Cmpq of Lit
  | [<Rds "rax,rdx"; Fd "CF,PF,AF,ZF,SF,OF"; Exn>] Divq
  | [<Rds "rax,rdx"; Fd "CF,PF,AF,ZF,SF,OF"; Exn>] Idivq
  | [<Rds "rax"; Rd "rdx"; Fd "CF,PF,AF,ZF,SF,OF">] Imulq
  | [<Rds "rax"; Rd "rdx"; Fd "CF,PF,AF,ZF,SF,OF">] Mulq
  | [<Rds "rsp"; Mem>] Pushq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Testq of Lit
and I_M64sR64d =
  | [<Vec>] Cvtsd2siq
  | [<Vec>] Cvttsd2siq
  | [<Vec>] Cvtss2siq
  | [<Vec>] Cvttss2siq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Bsfq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Bsrq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Imulq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Lzcntq
  | Movq
  | Movbeq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Popcntq
and I_M64sR64ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Adcq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Addq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Andq
  | [<AKA "cmovnbeq,cmova,cmovnbe"; Fs "CF,ZF">] Cmovaq
  | [<AKA "cmovbq,cmovnaeq,cmovc,cmovb,cmovnae"; Fs "CF">] Cmovcq
  | [<AKA "cmovnleq,cmovg,cmovnle"; Fs "ZF,SF,OF">] Cmovgq
  | [<AKA "cmovngeq,cmovl,cmovnge"; Fs "SF,OF">] Cmovlq
  | [<AKA "cmovbeq,cmovna,cmovbe"; Fs "CF,ZF">] Cmovnaq
  | [<AKA "cmovnbq,cmovaeq,cmovnc,cmovnb,cmovae"; Fs "CF">] Cmovncq
  | [<AKA "cmovleq,cmovng,cmovle"; Fs "ZF,SF,OF">] Cmovngq
  | [<AKA "cmovgeq,cmovnl,cmovge"; Fs "SF,OF">] Cmovnlq
  | [<AKA "cmovno"; Fs "OF">] Cmovnoq
  | [<AKA "cmovpoq,cmovnp,cmovpo"; Fs "PF">] Cmovnpq
  | [<AKA "cmovns"; Fs "SF">] Cmovnsq
  | [<AKA "cmovneq,cmovnz,cmovne"; Fs "ZF">] Cmovnzq
  | [<AKA "cmovo"; Fs "OF">] Cmovoq
  | [<AKA "cmovpeq,cmovp,cmovpe"; Fs "PF">] Cmovpq
  | [<AKA "cmovs"; Fs "SF">] Cmovsq
  | [<AKA "cmoveq,cmovz,cmove"; Fs "ZF">] Cmovzq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Imulq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Orq
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Sbbq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Subq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xorq
  | Crc32q
and I_M64sR64s =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Cmpq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Testq
and I_M64sXd =
  | [<Vec>] Cvtpi2pd
  | [<Vec>] Movddup
  | [<Vec>] Movq
  | [<Vec>] Movsd
  | [<Vec>] Pmovsxbw
  | [<Vec>] Pmovsxdq
  | [<Vec>] Pmovsxwd
  | [<Vec>] Pmovzxbw
  | [<Vec>] Pmovzxdq
  | [<Vec>] Pmovzxwd
  | [<Vec>] Vmovddup
  | [<Vec>] Vmovq
  | [<Vec>] Vmovsd
  | [<Vec>] Vpmovsxbw
  | [<Vec>] Vpmovsxdq
  | [<Vec>] Vpmovsxwd
  | [<Vec>] Vpmovzxbw
  | [<Vec>] Vpmovzxdq
  | [<Vec>] Vpmovzxwd
and I_M64sXds =
  | [<Vec>] Cvtpi2ps
  | [<Vec>] Cvtsd2ss
  | [<Vec>] Cvtsi2sdq
  | [<Vec>] Cvtsi2ssq
  | [<Vec>] Addsd
  | [<Vec>] Cmpsd of Lit
  | [<Vec>] Divsd
  | [<Vec>] Maxsd
  | [<Vec>] Minsd
  | [<Vec>] Movhpd
  | [<Vec>] Movhps
  | [<Vec>] Movlpd
  | [<Vec>] Movlps
  | [<Vec>] Mulsd
  | [<Vec>] Roundsd of Lit
  | [<Vec>] Sqrtsd
  | [<Vec>] Subsd
  | [<Vec>] Pinsrq of Lit
and I_M64sXs =
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Comisd
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Ucomisd
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vcomisd
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vucomisd
and I_M64sXsXd =
  | [<Vec>] Vaddsd
  | [<Vec>] Vcmpsd of Lit
  | [<Vec>] Vdivsd
  | [<Vec>] Vmaxsd
  | [<Vec>] Vminsd
  | [<Vec>] Vmulsd
  | [<Vec>] Vmovlps
  | [<Vec>] Vmovlpd
  | [<Vec>] Vmovhps
  | [<Vec>] Vmovhpd
  | [<Vec>] Vroundsd of Lit
  | [<Vec>] Vsqrtsd
  | [<Vec>] Vsubsd
  | [<Vec>] Vpinsrq of Lit
  | [<Vec>] Vcvtsd2ss
  | [<Vec>] Vcvtsi2sdq
  | [<Vec>] Vcvtsi2ssq
and I_M64sXsXsXd =
  | [<Vec>] Vfmaddsd
  | [<Vec>] Vfmsubsd
  | [<Vec>] Vfnmaddsd
  | [<Vec>] Vfnmsubsd
and I_M64sYd =
  | [<Vec>] Vbroadcastsd
and I_M8d =
  | Movb of Lit
  | [<AKA "seta,setnbe"; Fs "CF,ZF">] Setab
  | [<AKA "setc,setb,setnae"; Fs "CF">] Setcb
  | [<AKA "setg,setnle"; Fs "ZF,SF,OF">] Setgb
  | [<AKA "setl,setnge"; Fs "SF,OF">] Setlb
  | [<AKA "setna,setbe"; Fs "CF,ZF">] Setnab
  | [<AKA "setnc,setnb,setae"; Fs "CF">] Setncb
  | [<AKA "setng,setle"; Fs "ZF,SF,OF">] Setngb
  | [<AKA "setnl,setge"; Fs "SF,OF">] Setnlb
  | [<AKA "setno"; Fs "OF">] Setnob
  | [<AKA "setnp,setpo"; Fs "PF">] Setnpb
  | [<AKA "setns"; Fs "SF">] Setnsb
  | [<AKA "setnz,setne"; Fs "ZF">] Setnzb
  | [<AKA "seto"; Fs "OF">] Setob
  | [<AKA "setp,setpe"; Fs "PF">] Setpb
  | [<AKA "sets"; Fs "SF">] Setsb
  | [<AKA "setz,sete"; Fs "ZF">] Setzb
and I_M8ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Adcb of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Addb of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Andb of Lit
  | [<Fd "PF,AF,ZF,SF,OF">] Decb
  | [<Fd "PF,AF,ZF,SF,OF">] Incb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Negb
  | Notb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Orb of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rclb of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rcrb of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rolb of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rorb of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Sarb of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Sbbb of Lit
  | [<AKA "salb"; Fd "CF,PF,AF,ZF,SF,OF">] Shlb of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrb of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Subb of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xorb of Lit
and I_M8dsR8ds =
  | Xchgb
and I_M8s =
  | Clflush
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Cmpb of Lit
  | [<Rds "ax"; Fd "CF,PF,AF,ZF,SF,OF"; Exn>] Divb
  | [<Rds "ax"; Fd "CF,PF,AF,ZF,SF,OF"; Exn>] Idivb
  | [<Rs "al"; Rd "ax"; Fd "CF,PF,AF,ZF,SF,OF">] Imulb
  | [<Rs "al"; Rd "ax"; Fd "CF,PF,AF,ZF,SF,OF">] Mulb
  | Prefetch
  | Prefetchnta
  | Prefetcht0
  | Prefetcht1
  | Prefetcht2
  | Prefetchw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Testb of Lit
and I_M8sR16d =
  | Movsbw
  | Movzbw
and I_M8sR32d =
  | Movsbl
  | Movzbl
and I_M8sR64d =
  | Movsbq
  | Movzbq
and I_M8sR8d =
  | Movb
and I_M8sR8ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Adcb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Addb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Andb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Orb
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Sbbb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Subb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xorb
  | Crc32b
and I_M8sR8s =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Cmpb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Testb
and I_M8sXds =
  | [<Vec>] Pinsrb of Lit
and I_M8sXsXd =
  | [<Vec>] Vpinsrb of Lit
and I_NM64s =
  | [<AKA "call"; Rds "rsp"; Mem; Jthru>] Callq
  | [<AKA "jmp"; Jfollow>] Jmpq
and I_NR64s =
  | [<AKA "call"; Rds "rsp"; Mem; Jthru>] Callq
  | [<AKA "jmp"; Jfollow>] Jmpq
and I_R16d =
  | [<Rds "rsp"; Mem>] Popw
  | Movw of Lit
and I_R16ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Adcw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Addw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Andw of Lit
  | [<Fd "CF">] Btcw of Lit
  | [<Fd "CF">] Btrw of Lit
  | [<Fd "CF">] Btsw of Lit
  | [<Fd "PF,AF,ZF,SF,OF">] Decw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Imulw of Lit
  | [<Fd "PF,AF,ZF,SF,OF">] Incw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Negw
  | Notw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Orw of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rclw of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rcrw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rolw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rorw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Sarw of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Sbbw of Lit
  | [<AKA "salw"; Fd "CF,PF,AF,ZF,SF,OF">] Shlw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Subw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xorw of Lit
and I_R16dsM16ds =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xaddw
  | Xchgw
and I_R16dsR16ds =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xaddw
  | Xchgw
and I_R16s =
  | [<Fd "CF">] Btw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Cmpw of Lit
  | [<Rds "ax,dx"; Fd "CF,PF,AF,ZF,SF,OF"; Exn>] Divw
  | [<Rds "ax,dx"; Fd "CF,PF,AF,ZF,SF,OF"; Exn>] Idivw
  | [<Rds "ax"; Rd "dx"; Fd "CF,PF,AF,ZF,SF,OF">] Imulw
  | [<Rds "ax"; Rd "dx"; Fd "CF,PF,AF,ZF,SF,OF">] Mulw
  | [<Rds "rsp"; Mem>] Pushw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Testw of Lit
  | [<Nop>] Nopw
and I_R16sM16d =
  | Movbew
  | Movw
and I_R16sM16ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Adcw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Addw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Andw
  | [<Fd "CF">] Btcw
  | [<Fd "CF">] Btrw
  | [<Fd "CF">] Btsw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Orw
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rclw
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rcrw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rolw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rorw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Sarw
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Sbbw
  | [<AKA "salw"; Fd "CF,PF,AF,ZF,SF,OF">] Shlw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shldw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrdw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Subw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xorw
and I_R16sM16s =
  | [<Fd "CF">] Btw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Cmpw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Testw
and I_R16sR16d =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Bsfw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Bsrw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Imulw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Lzcntw
  | Movw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Popcntw
and I_R16sR16ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Adcw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Addw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Andw
  | [<Fd "CF">] Btcw
  | [<Fd "CF">] Btrw
  | [<Fd "CF">] Btsw
  | Crc32w
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Imulw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Orw
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Sbbw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shldw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrdw of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Subw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xorw
and I_R16sR16s =
  | [<Fd "CF">] Btw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Cmpw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Testw
and I_R16sR32d =
  | Movswl
  | Movzwl
and I_R16sR64d =
  | Movswq
  | Movzwq
and I_R16sXds =
  | [<Vec>] Pinsrw of Lit
and I_R16sXsXd =
  | [<Vec>] Vpinsrw of Lit
and I_R32d =
  | Movl of Lit
  | Leal of M
and I_R32ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Adcl of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Addl of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Andl of Lit
  | [<AKA "bswap">] Bswapl
  | [<Fd "CF">] Btcl of Lit
  | [<Fd "CF">] Btrl of Lit
  | [<Fd "CF">] Btsl of Lit
  | [<Fd "PF,AF,ZF,SF,OF">] Decl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Imull of Lit
  | [<Fd "PF,AF,ZF,SF,OF">] Incl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Negl
  | Notl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Orl of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rcll of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rcrl of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Roll of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rorl of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Sarl of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Sbbl of Lit
  | [<AKA "sall"; Fd "CF,PF,AF,ZF,SF,OF">] Shll of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrl of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Subl of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xorl of Lit
and I_R32dsM32ds =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xaddl
  | Xchgl
and I_R32dsR32ds =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xaddl
  | Xchgl
and I_R32s =
  | [<Fd "CF">] Btl of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Cmpl of Lit
  | [<Rds "eax,edx"; Fd "CF,PF,AF,ZF,SF,OF"; Exn>] Divl
  | [<Rds "eax,edx"; Fd "CF,PF,AF,ZF,SF,OF"; Exn>] Idivl
  | [<Rds "eax"; Rd "edx"; Fd "CF,PF,AF,ZF,SF,OF">] Imull
  | [<Rds "eax"; Rd "edx"; Fd "CF,PF,AF,ZF,SF,OF">] Mull
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Testl of Lit
  | [<Nop>] Nopl
and I_R32sM32d =
  | Movl
  | Movbel
  | Movntil
and I_R32sM32ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Adcl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Addl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Andl
  | [<Fd "CF">] Btcl
  | [<Fd "CF">] Btrl
  | [<Fd "CF">] Btsl
  | [<Rds "eax"; Fd "CF,PF,AF,ZF,SF,OF">] Cmpxchgl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Orl
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rcll
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rcrl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Roll
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rorl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Sarl
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Sbbl
  | [<AKA "sall"; Fd "CF,PF,AF,ZF,SF,OF">] Shll
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shldl of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrdl of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Subl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xorl
and I_R32sM32s =
  | [<Fd "CF">] Btl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Cmpl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Testl
and I_R32sR32d =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Bsfl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Bsrl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Imull of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Lzcntl
  | Movl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Popcntl
and I_R32sR32ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Adcl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Addl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Andl
  | [<Fd "CF">] Btcl
  | [<Fd "CF">] Btrl
  | [<Fd "CF">] Btsl
  | Crc32l
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Imull
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Orl
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Sbbl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shldl of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrdl of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Subl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xorl
  | [<AKA "cmovnbel,cmova,cmovnbe"; Fs "CF,ZF">] Cmoval
  | [<AKA "cmovbl,cmovnael,cmovc,cmovb,cmovnae"; Fs "CF">] Cmovcl
  | [<AKA "cmovnlel,cmovg,cmovnle"; Fs "ZF,SF,OF">] Cmovgl
  | [<AKA "cmovngel,cmovl,cmovnge"; Fs "SF,OF">] Cmovll
  | [<AKA "cmovbel,cmovna,cmovbe"; Fs "CF,ZF">] Cmovnal
  | [<AKA "cmovnbl,cmovael,cmovnc,cmovnb,cmovae"; Fs "CF">] Cmovncl
  | [<AKA "cmovlel,cmovng,cmovle"; Fs "ZF,SF,OF">] Cmovngl
  | [<AKA "cmovgel,cmovnl,cmovge"; Fs "SF,OF">] Cmovnll
  | [<AKA "cmovpol,cmovnp,cmovpo"; Fs "PF">] Cmovnpl
  | [<AKA "cmovpel,cmovp,cmovpe"; Fs "PF">] Cmovpl
  | [<AKA "cmovel,cmovz,cmove"; Fs "ZF">] Cmovzl
  | [<AKA "cmovnel,cmovnz,cmovne"; Fs "ZF">] Cmovnzl
  | [<AKA "cmovno"; Fs "OF">] Cmovnol
  | [<AKA "cmovns"; Fs "SF">] Cmovnsl
  | [<AKA "cmovo"; Fs "OF">] Cmovol
  | [<AKA "cmovs"; Fs "SF">] Cmovsl
and I_R32sR32s =
  | [<Fd "CF">] Btl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Cmpl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Testl
and I_R32sR64d =
  | Movslq
and I_R32sXd =
  | [<Vec>] Movd
  | [<Vec>] Vmovd
and I_R32sXds =
  | [<Vec>] Cvtsi2sdl
  | [<Vec>] Cvtsi2ssl
  | [<Vec>] Pinsrd of Lit
and I_R32sXsXd =
  | [<Vec>] Vcvtsi2sdl
  | [<Vec>] Vcvtsi2ssl
  | [<Vec>] Vpinsrd of Lit
and I_R64d =
  | Leaq of M
  | Movq of Lit
  | Movabsq of Lit
  | [<Rds "rsp"; Mem>] Popq
and I_R64ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Adcq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Addq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Andq of Lit
  | [<AKA "bswap">] Bswapq
  | [<Fd "CF">] Btcq of Lit
  | [<Fd "CF">] Btrq of Lit
  | [<Fd "CF">] Btsq of Lit
  | [<Fd "PF,AF,ZF,SF,OF">] Decq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Imulq of Lit
  | [<Fd "PF,AF,ZF,SF,OF">] Incq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Negq
  | Notq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Orq of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rclq of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rcrq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rolq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rorq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Sarq of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Sbbq of Lit
  | [<AKA "salq"; Fd "CF,PF,AF,ZF,SF,OF">] Shlq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Subq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xorq of Lit
and I_R64dsM64ds =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xaddq
  | Xchgq
and I_R64dsR64ds =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xaddq
  | Xchgq
and I_R64s =
  | [<Fd "CF">] Btq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Cmpq of Lit
  | [<Rds "rax,rdx"; Fd "CF,PF,AF,ZF,SF,OF"; Exn>] Divq
  | [<Rds "rax,rdx"; Fd "CF,PF,AF,ZF,SF,OF"; Exn>] Idivq
  | [<Rds "rax"; Rd "rdx"; Fd "CF,PF,AF,ZF,SF,OF">] Imulq
  | [<Rds "rax"; Rd "rdx"; Fd "CF,PF,AF,ZF,SF,OF">] Mulq
  | [<Rds "rsp"; Mem>] Pushq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Testq of Lit
  | [<Nop>] Nopq
and I_R64sM64d =
  | Movq
  | Movbeq
  | Movntiq
and I_R64sM64ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Adcq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Addq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Andq
  | [<Fd "CF">] Btcq
  | [<Fd "CF">] Btrq
  | [<Fd "CF">] Btsq
  | [<Rds "rax"; Fd "CF,PF,AF,ZF,SF,OF">] Cmpxchgq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Orq
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rclq
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rcrq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rolq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rorq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Sarq
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Sbbq
  | [<AKA "salq"; Fd "CF,PF,AF,ZF,SF,OF">] Shlq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shldq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrdq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Subq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xorq
and I_R64sM64s =
  | [<Fd "CF">] Btq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Cmpq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Testq
and I_R64sR64d =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Bsfq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Bsrq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Imulq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Lzcntq
  | Movq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Popcntq
and I_R64sR64ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Adcq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Addq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Andq
  | [<Fd "CF">] Btcq
  | [<Fd "CF">] Btrq
  | [<Fd "CF">] Btsq
  | Crc32q
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Imulq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Orq
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Sbbq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shldq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrdq of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Subq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xorq
  | [<AKA "cmovnbeq,cmova,cmovnbe"; Fs "CF,ZF">] Cmovaq
  | [<AKA "cmovbq,cmovnaeq,cmovc,cmovb,cmovnae"; Fs "CF">] Cmovcq
  | [<AKA "cmovnleq,cmovg,cmovnle"; Fs "ZF,SF,OF">] Cmovgq
  | [<AKA "cmovngeq,cmovl,cmovnge"; Fs "SF,OF">] Cmovlq
  | [<AKA "cmovbeq,cmovna,cmovbe"; Fs "CF,ZF">] Cmovnaq
  | [<AKA "cmovnbq,cmovaeq,cmovnc,cmovnb,cmovae"; Fs "CF">] Cmovncq
  | [<AKA "cmovleq,cmovng,cmovle"; Fs "ZF,SF,OF">] Cmovngq
  | [<AKA "cmovgeq,cmovnl,cmovge"; Fs "SF,OF">] Cmovnlq
  | [<AKA "cmovpoq,cmovnp,cmovpo"; Fs "PF">] Cmovnpq
  | [<AKA "cmovpeq,cmovp,cmovpe"; Fs "PF">] Cmovpq
  | [<AKA "cmoveq,cmovz,cmove"; Fs "ZF">] Cmovzq
  | [<AKA "cmovneq,cmovnz,cmovne"; Fs "ZF">] Cmovnzq
  | [<AKA "cmovno"; Fs "OF">] Cmovnoq
  | [<AKA "cmovns"; Fs "SF">] Cmovnsq
  | [<AKA "cmovo"; Fs "OF">] Cmovoq
  | [<AKA "cmovs"; Fs "SF">] Cmovsq
and I_R64sR64s =
  | [<Fd "CF">] Btq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Cmpq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Testq
and I_R64sXd =
  | [<Vec>] Movd
  | [<Vec>] Movq
  | [<Vec>] Vmovd
  | [<Vec>] Vmovq
and I_R64sXds =
  | [<Vec>] Cvtsi2sdq
  | [<Vec>] Cvtsi2ssq
  | [<Vec>] Pinsrq of Lit
and I_R64sXsXd =
  | [<Vec>] Vcvtsi2sdq
  | [<Vec>] Vcvtsi2ssq
  | [<Vec>] Vpinsrq of Lit
and I_R8d =
  | Movb of Lit
  | [<AKA "seta,setnbe"; Fs "CF,ZF">] Setab
  | [<AKA "setc,setb,setnae"; Fs "CF">] Setcb
  | [<AKA "setg,setnle"; Fs "ZF,SF,OF">] Setgb
  | [<AKA "setl,setnge"; Fs "SF,OF">] Setlb
  | [<AKA "setna,setbe"; Fs "CF,ZF">] Setnab
  | [<AKA "setnc,setnb,setae"; Fs "CF">] Setncb
  | [<AKA "setng,setle"; Fs "ZF,SF,OF">] Setngb
  | [<AKA "setnl,setge"; Fs "SF,OF">] Setnlb
  | [<AKA "setnp,setpo"; Fs "PF">] Setnpb
  | [<AKA "setp,setpe"; Fs "PF">] Setpb
  | [<AKA "setz,sete"; Fs "ZF">] Setzb
  | [<AKA "setnz,setne"; Fs "ZF">] Setnzb
  | [<AKA "setno"; Fs "OF">] Setnob
  | [<AKA "setns"; Fs "SF">] Setnsb
  | [<AKA "seto"; Fs "OF">] Setob
  | [<AKA "sets"; Fs "SF">] Setsb
and I_R8ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Adcb of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Addb of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Andb of Lit
  | [<Fd "PF,AF,ZF,SF,OF">] Decb
  | [<Fd "PF,AF,ZF,SF,OF">] Incb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Negb
  | Notb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Orb of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rclb of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rcrb of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rolb of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rorb of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Sarb of Lit
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Sbbb of Lit
  | [<AKA "salb"; Fd "CF,PF,AF,ZF,SF,OF">] Shlb of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrb of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Subb of Lit
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xorb of Lit
and I_R8dsM8ds =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xaddb
  | Xchgb
and I_R8dsR8ds =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xaddb
  | Xchgb
and I_R8s =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Cmpb of Lit
  | [<Rds "ax"; Fd "CF,PF,AF,ZF,SF,OF"; Exn>] Divb
  | [<Rds "ax"; Fd "CF,PF,AF,ZF,SF,OF"; Exn>] Idivb
  | [<Rs "al"; Rd "ax"; Fd "CF,PF,AF,ZF,SF,OF">] Imulb
  | [<Rs "al"; Rd "ax"; Fd "CF,PF,AF,ZF,SF,OF">] Mulb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Testb of Lit
and I_R8sM8d =
  | Movb
and I_R8sM8ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Adcb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Addb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Andb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Orb
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rclb
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rcrb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rolb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rorb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Sarb
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Sbbb
  | [<AKA "salb"; Fd "CF,PF,AF,ZF,SF,OF">] Shlb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Subb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Xorb
and I_R8sM8s =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Cmpb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Testb
and I_R8sR16d =
  | Movsbw
  | Movzbw
and I_R8sR16ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rclw
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rcrw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rolw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rorw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Sarw
  | [<AKA "salw"; Fd "CF,PF,AF,ZF,SF,OF">] Shlw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrw
and I_R8sR16sM16ds =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shldw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrdw
and I_R8sR16sR16ds =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shldw
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrdw
and I_R8sR32d =
  | Movsbl
  | Movzbl
and I_R8sR32ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rcll
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rcrl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Roll
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rorl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Sarl
  | [<AKA "sall"; Fd "CF,PF,AF,ZF,SF,OF">] Shll
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrl
and I_R8sR32sM32ds =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shldl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrdl
and I_R8sR32sR32ds =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shldl
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrdl
and I_R8sR64d =
  | Movsbq
  | Movzbq
and I_R8sR64ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rclq
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rcrq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rolq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rorq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Sarq
  | [<AKA "salq"; Fd "CF,PF,AF,ZF,SF,OF">] Shlq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrq
and I_R8sR64sM64ds =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shldq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrdq
and I_R8sR64sR64ds =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shldq
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Shrdq
and I_R8sR8d =
  | Movb
and I_R8sR8ds =
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Adcb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Addb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Andb
  | Crc32b
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Orb
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rclb
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Rcrb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rolb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Rorb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Sarb
  | [<Fs "CF"; Fd "CF,PF,AF,ZF,SF,OF">] Sbbb
  | [<AKA "salb"; Fd "CF,PF,AF,ZF,SF,OF">] Shlb
  | [<AKA "shrb"; Fd "CF,PF,AF,ZF,SF,OF">] Shr
  | [<AKA "subb"; Fd "CF,PF,AF,ZF,SF,OF">] Sub
  | [<AKA "xorb"; Fd "CF,PF,AF,ZF,SF,OF">] Xor
and I_R8sR8s =
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Cmpb
  | [<Fd "CF,PF,AF,ZF,SF,OF">] Testb
and I_R8sXds =
  | [<Vec>] Pinsrb of Lit
and I_R8sXsXd =
  | [<Vec>] Vpinsrb of Lit
and I_V0 =
  | [<Yd "ymm0,ymm1,ymm2,ymm3,ymm4,ymm5,ymm6,ymm7,ymm8,ymm9,ymm10,ymm11,ymm12,ymm13,ymm14,ymm15"; Vec>] Vzeroall
  | [<Yds "ymm0,ymm1,ymm2,ymm3,ymm4,ymm5,ymm6,ymm7,ymm8,ymm9,ymm10,ymm11,ymm12,ymm13,ymm14,ymm15"; Vec>] Vzeroupper
and I_Xds =
  | [<Vec>] Psrlw of Lit
  | [<Vec>] Extrq of Lit * Lit
  | [<Vec>] Pslld of Lit
  | [<Vec>] Pslldq of Lit
  | [<Vec>] Psllq of Lit
  | [<Vec>] Psllw of Lit
  | [<Vec>] Psrad of Lit
  | [<Vec>] Psraw of Lit
  | [<Vec>] Psrld of Lit
  | [<Vec>] Psrldq of Lit
  | [<Vec>] Psrlq of Lit
and I_XsM128d =
  | [<Vec>] Movapd
  | [<Vec>] Movaps
  | [<Vec>] Movdqa
  | [<Vec>] Movdqu
  | [<Vec>] Movntdq
  | [<Vec>] Movntdqa
  | [<Vec>] Movntpd
  | [<Vec>] Movntps
  | [<Vec>] Movupd
  | [<Vec>] Movups
  | [<Vec>] Vmovapd
  | [<Vec>] Vmovaps
  | [<Vec>] Vmovdqa
  | [<Vec>] Vmovdqu
  | [<Vec>] Vmovntdq
  | [<Vec>] Vmovntdqa
  | [<Vec>] Vmovntpd
  | [<Vec>] Vmovntps
  | [<Vec>] Vmovupd
  | [<Vec>] Vmovups
and I_XsM128sXd =
  | [<Vec>] Vprotb
  | [<Vec>] Vprotd
  | [<Vec>] Vprotq
  | [<Vec>] Vprotw
  | [<Vec>] Vpshab
  | [<Vec>] Vpshad
  | [<Vec>] Vpshaq
  | [<Vec>] Vpshaw
  | [<Vec>] Vpshlb
  | [<Vec>] Vpshld
  | [<Vec>] Vpshlq
  | [<Vec>] Vpshlw
and I_XsM128sXsXd =
  | [<Vec>] Vblendvpd
  | [<Vec>] Vblendvps
  | [<Vec>] Vfmaddpd
  | [<Vec>] Vfmaddps
  | [<Vec>] Vfmaddsubpd
  | [<Vec>] Vfmaddsubps
  | [<Vec>] Vfmsubaddpd
  | [<Vec>] Vfmsubaddps
  | [<Vec>] Vfmsubpd
  | [<Vec>] Vfmsubps
  | [<Vec>] Vfnmaddpd
  | [<Vec>] Vfnmaddps
  | [<Vec>] Vfnmsubpd
  | [<Vec>] Vfnmsubps
  | [<Vec>] Vpblendvb
  | [<Vec>] Vpblendw of Lit
  | [<Vec>] Vpcmov
  | [<Vec>] Vpermil2pd of Lit
  | [<Vec>] Vpermil2ps of Lit
  | [<Vec>] Vpmacsdd
  | [<Vec>] Vpmacsdqh
  | [<Vec>] Vpmacsdql
  | [<Vec>] Vpmacssdd
  | [<Vec>] Vpmacssdqh
  | [<Vec>] Vpmacssdql
  | [<Vec>] Vpmacsswd
  | [<Vec>] Vpmacssww
  | [<Vec>] Vpmacswd
  | [<Vec>] Vpmacsww
  | [<Vec>] Vpmadcsswd
  | [<Vec>] Vpmadcswd
  | [<Vec>] Vpperm
and I_XsM16d =
  | [<Vec>] Pextrw of Lit
  | [<Vec>] Vpextrw of Lit
and I_XsM32d =
  | [<Vec>] Extractps of Lit
  | [<Vec>] Vextractps of Lit
  | [<Vec>] Movd
  | [<Vec>] Vmovd
  | [<Vec>] Movntss
  | [<Vec>] Movss
  | [<Vec>] Vmovss
  | [<Vec>] Pextrd of Lit
  | [<Vec>] Vpextrd of Lit
and I_XsM32sXsXd =
  | [<Vec>] Vfmaddss
  | [<Vec>] Vfmsubss
  | [<Vec>] Vfnmaddss
  | [<Vec>] Vfnmsubss
and I_XsM64d =
  | [<Vec>] Movhpd
  | [<Vec>] Movhps
  | [<Vec>] Movlpd
  | [<Vec>] Movlps
  | [<Vec>] Movq
  | [<Vec>] Movsd
  | [<Vec>] Vmovhpd
  | [<Vec>] Vmovhps
  | [<Vec>] Vmovlpd
  | [<Vec>] Vmovlps
  | [<Vec>] Movntsd
  | [<Vec>] Vmovq
  | [<Vec>] Vmovsd
  | [<Vec>] Pextrq of Lit
  | [<Vec>] Vpextrq of Lit
and I_XsM64sXsXd =
  | [<Vec>] Vfmaddsd
  | [<Vec>] Vfmsubsd
  | [<Vec>] Vfnmaddsd
  | [<Vec>] Vfnmsubsd
and I_XsM8d =
  | [<Vec>] Pextrb of Lit
  | [<Vec>] Vpextrb of Lit
and I_XsR32d =
  | [<Vec>] Cvtsd2sil
  | [<Vec>] Cvtss2sil
  | [<Vec>] Cvttsd2sil
  | [<Vec>] Cvttss2sil
  | [<Vec>] Extractpsl of Lit
  | [<Vec>] Movd
  | [<Vec>] Movmskpdl
  | [<Vec>] Movmskpsl
  | [<Vec>] Pextrb of Lit
  | [<Vec>] Pextrd of Lit
  | [<Vec>] Pextrw of Lit
  | [<Vec>] Pmovmskbl
  | [<Vec>] Vcvtsd2sil
  | [<Vec>] Vcvtss2sil
  | [<Vec>] Vcvttsd2sil
  | [<Vec>] Vcvttss2sil
  | [<Vec>] Vextractpsl of Lit
  | [<Vec>] Vmovd
  | [<Vec>] Vmovmskpdl
  | [<Vec>] Vmovmskpsl
  | [<Vec>] Vpextrb of Lit
  | [<Vec>] Vpextrd of Lit
  | [<Vec>] Vpextrw of Lit
  | [<Vec>] Vpmovmskbl
and I_XsR64d =
  | [<Vec>] Cvtsd2siq
  | [<Vec>] Cvtss2siq
  | [<Vec>] Cvttsd2siq
  | [<Vec>] Cvttss2siq
  | [<Vec>] Extractpsq of Lit
  | [<Vec>] Movd
  | [<Vec>] Movmskpdq
  | [<Vec>] Movmskpsq
  | [<Vec>] Movq
  | [<Vec>] Pextrb of Lit
  | [<Vec>] Pextrq of Lit
  | [<Vec>] Pextrw of Lit
  | [<Vec>] Pmovmskbq
  | [<Vec>] Vcvtsd2siq
  | [<Vec>] Vcvtss2siq
  | [<Vec>] Vcvttsd2siq
  | [<Vec>] Vcvttss2siq
  | [<Vec>] Vextractpsq of Lit
  | [<Vec>] Vmovd
  | [<Vec>] Vmovmskpdq
  | [<Vec>] Vmovmskpsq
  | [<Vec>] Vmovq
  | [<Vec>] Vpextrb of Lit
  | [<Vec>] Vpextrq of Lit
  | [<Vec>] Vpextrw of Lit
  | [<Vec>] Vpmovmskbq
and I_XsXd =
  | [<Vec>] Cvtdq2pd
  | [<Vec>] Cvtdq2ps
  | [<Vec>] Cvtpd2dq
  | [<Vec>] Cvtpd2ps
  | [<Vec>] Cvtps2dq
  | [<Vec>] Cvtps2pd
  | [<Vec>] Cvttpd2dq
  | [<Vec>] Cvttps2dq
  | [<Vec>] Movapd
  | [<Vec>] Movaps
  | [<Vec>] Movdqa
  | [<Vec>] Movdqu
  | [<Vec>] Movq
  | [<Vec>] Movupd
  | [<Vec>] Movups
  | [<Vec>] Pshufd of Lit
  | [<Vec>] Pshufhw of Lit
  | [<Vec>] Pshuflw of Lit
  | [<Vec>] Rcpps
  | [<Vec>] Rsqrtps
  | [<Vec>] Sqrtpd
  | [<Vec>] Sqrtps
  | [<Vec>] Aesimc
  | [<Vec>] Aeskeygenassist of Lit
  | [<Vec>] Vcvtdq2pd
  | [<Vec>] Vcvtdq2ps
  | [<Vec>] Vcvtpd2dq
  | [<Vec>] Vcvtpd2ps
  | [<Vec>] Vcvtps2dq
  | [<Vec>] Vcvtps2pd
  | [<Vec>] Vcvttpd2dq
  | [<Vec>] Vcvttps2dq
  | [<Vec>] Vmovapd
  | [<Vec>] Vmovaps
  | [<Vec>] Vmovddup
  | [<Vec>] Vmovdqa
  | [<Vec>] Vmovdqu
  | [<Vec>] Vmovq
  | [<Vec>] Vmovshdup
  | [<Vec>] Vmovsldup
  | [<Vec>] Vmovupd
  | [<Vec>] Vmovups
  | [<Vec>] Vpabsb
  | [<Vec>] Vpabsd
  | [<Vec>] Vpabsw
  | [<Vec>] Vpermilpd of Lit
  | [<Vec>] Vpermilps of Lit
  | [<Vec>] Vphminposuw
  | [<Vec>] Vpmovsxbd
  | [<Vec>] Vpmovsxbq
  | [<Vec>] Vpmovsxbw
  | [<Vec>] Vpmovsxdq
  | [<Vec>] Vpmovsxwd
  | [<Vec>] Vpmovsxwq
  | [<Vec>] Vpmovzxbd
  | [<Vec>] Vpmovzxbq
  | [<Vec>] Vpmovzxbw
  | [<Vec>] Vpmovzxdq
  | [<Vec>] Vpmovzxwd
  | [<Vec>] Vpmovzxwq
  | [<Vec>] Vpshufd of Lit
  | [<Vec>] Vpshufhw of Lit
  | [<Vec>] Vpshuflw of Lit
  | [<Vec>] Vpslld of Lit
  | [<Vec>] Vpslldq of Lit
  | [<Vec>] Vpsllq of Lit
  | [<Vec>] Vpsllw of Lit
  | [<Vec>] Vpsrad of Lit
  | [<Vec>] Vpsraw of Lit
  | [<Vec>] Vpsrld of Lit
  | [<Vec>] Vpsrldq of Lit
  | [<Vec>] Vpsrlq of Lit
  | [<Vec>] Vpsrlw of Lit
  | [<Vec>] Vrcpps
  | [<Vec>] Vroundpd of Lit
  | [<Vec>] Vroundps of Lit
  | [<Vec>] Vrsqrtps
  | [<Vec>] Vsqrtpd
  | [<Vec>] Vsqrtps
  | [<Vec>] Vaesimc
  | [<Vec>] Vaeskeygenassist of Lit
  | [<Vec>] Movddup
  | [<Vec>] Movshdup
  | [<Vec>] Movsldup
  | [<Vec>] Phminposuw
  | [<Vec>] Pmovsxbd
  | [<Vec>] Pmovsxbq
  | [<Vec>] Pmovsxbw
  | [<Vec>] Pmovsxdq
  | [<Vec>] Pmovsxwd
  | [<Vec>] Pmovsxwq
  | [<Vec>] Pmovzxbd
  | [<Vec>] Pmovzxbq
  | [<Vec>] Pmovzxbw
  | [<Vec>] Pmovzxdq
  | [<Vec>] Pmovzxwd
  | [<Vec>] Pmovzxwq
  | [<Vec>] Roundpd of Lit
  | [<Vec>] Roundps of Lit
  | [<Vec>] Pabsb
  | [<Vec>] Pabsd
  | [<Vec>] Pabsw
  | [<Vec>] Vfrczpd
  | [<Vec>] Vfrczps
  | [<Vec>] Vfrczsd
  | [<Vec>] Vfrczss
  | [<Vec>] Vphaddbd
  | [<Vec>] Vphaddbq
  | [<Vec>] Vphaddbw
  | [<Vec>] Vphadddq
  | [<Vec>] Vphaddubd
  | [<Vec>] Vphaddubq
  | [<Vec>] Vphaddubw
  | [<Vec>] Vphaddudq
  | [<Vec>] Vphadduwd
  | [<Vec>] Vphadduwq
  | [<Vec>] Vphaddwd
  | [<Vec>] Vphaddwq
  | [<Vec>] Vphsubbw
  | [<Vec>] Vphsubdq
  | [<Vec>] Vphsubwd
  | [<Vec>] Vprotb of Lit
  | [<Vec>] Vprotd of Lit
  | [<Vec>] Vprotq of Lit
  | [<Vec>] Vprotw of Lit
and I_XsXds =
  | [<Vec>] Addpd
  | [<Vec>] Addps
  | [<Vec>] Addsd
  | [<Vec>] Addss
  | [<Vec>] Andnpd
  | [<Vec>] Andnps
  | [<Vec>] Andpd
  | [<Vec>] Andps
  | [<Vec>] Cmppd of Lit
  | [<Vec>] Cmpps of Lit
  | [<Vec>] Cmpsd of Lit
  | [<Vec>] Cmpss of Lit
  | [<Vec>] Cvtsd2ss
  | [<Vec>] Cvtss2sd
  | [<Vec>] Divpd
  | [<Vec>] Divps
  | [<Vec>] Divsd
  | [<Vec>] Divss
  | [<Vec>] Maxpd
  | [<Vec>] Maxps
  | [<Vec>] Maxsd
  | [<Vec>] Maxss
  | [<Vec>] Minpd
  | [<Vec>] Minps
  | [<Vec>] Minsd
  | [<Vec>] Minss
  | [<Vec>] Movhlps
  | [<Vec>] Movlhps
  | [<Vec>] Movsd
  | [<Vec>] Movss
  | [<Vec>] Mulpd
  | [<Vec>] Mulps
  | [<Vec>] Mulsd
  | [<Vec>] Mulss
  | [<Vec>] Orpd
  | [<Vec>] Orps
  | [<Vec>] Packssdw
  | [<Vec>] Packsswb
  | [<Vec>] Packuswb
  | [<Vec>] Paddb
  | [<Vec>] Paddd
  | [<Vec>] Paddq
  | [<Vec>] Paddsb
  | [<Vec>] Paddsw
  | [<Vec>] Paddusb
  | [<Vec>] Paddusw
  | [<Vec>] Paddw
  | [<Vec>] Pand
  | [<Vec>] Pandn
  | [<Vec>] Pavgb
  | [<Vec>] Pavgw
  | [<Vec>] Pcmpeqb
  | [<Vec>] Pcmpeqd
  | [<Vec>] Pcmpeqw
  | [<Vec>] Pcmpgtb
  | [<Vec>] Pcmpgtd
  | [<Vec>] Pcmpgtw
  | [<Vec>] Pmaddwd
  | [<Vec>] Pmaxsw
  | [<Vec>] Pmaxub
  | [<Vec>] Pminsw
  | [<Vec>] Pminub
  | [<Vec>] Pmulhuw
  | [<Vec>] Pmulhw
  | [<Vec>] Pmullw
  | [<Vec>] Pmuludq
  | [<Vec>] Por
  | [<Vec>] Psadbw
  | [<Vec>] Pslld
  | [<Vec>] Psllq
  | [<Vec>] Psllw
  | [<Vec>] Psrad
  | [<Vec>] Psraw
  | [<Vec>] Psrld
  | [<Vec>] Psrlq
  | [<Vec>] Psrlw
  | [<Vec>] Psubb
  | [<Vec>] Psubd
  | [<Vec>] Psubq
  | [<Vec>] Psubsb
  | [<Vec>] Psubsw
  | [<Vec>] Psubusb
  | [<Vec>] Psubusw
  | [<Vec>] Psubw
  | [<Vec>] Punpckhbw
  | [<Vec>] Punpckhdq
  | [<Vec>] Punpckhqdq
  | [<Vec>] Punpckhwd
  | [<Vec>] Punpcklbw
  | [<Vec>] Punpckldq
  | [<Vec>] Punpcklqdq
  | [<Vec>] Punpcklwd
  | [<Vec>] Pxor
  | [<Vec>] Rcpss
  | [<Vec>] Rsqrtss
  | [<Vec>] Shufpd of Lit
  | [<Vec>] Shufps of Lit
  | [<Vec>] Sqrtsd
  | [<Vec>] Sqrtss
  | [<Vec>] Subpd
  | [<Vec>] Subps
  | [<Vec>] Subsd
  | [<Vec>] Subss
  | [<Vec>] Unpckhpd
  | [<Vec>] Unpckhps
  | [<Vec>] Unpcklpd
  | [<Vec>] Unpcklps
  | [<Vec>] Xorpd
  | [<Vec>] Xorps
  | [<Vec>] Aesdec
  | [<Vec>] Aesdeclast
  | [<Vec>] Aesenc
  | [<Vec>] Aesenclast
  | [<Vec>] Pclmulqdq of Lit
  | [<Vec>] Addsubpd
  | [<Vec>] Addsubps
  | [<Vec>] Haddpd
  | [<Vec>] Haddps
  | [<Vec>] Hsubpd
  | [<Vec>] Hsubps
  | [<Vec>] Blendpd of Lit
  | [<Vec>] Blendps of Lit
  | [<Vec>] Dppd of Lit
  | [<Vec>] Dpps of Lit
  | [<Vec>] Insertps of Lit
  | [<Vec>] Mpsadbw of Lit
  | [<Vec>] Packusdw
  | [<Vec>] Pblendw of Lit
  | [<Vec>] Pcmpeqq
  | [<Vec>] Pmaxsb
  | [<Vec>] Pmaxsd
  | [<Vec>] Pmaxud
  | [<Vec>] Pmaxuw
  | [<Vec>] Pminsb
  | [<Vec>] Pminsd
  | [<Vec>] Pminud
  | [<Vec>] Pminuw
  | [<Vec>] Pmuldq
  | [<Vec>] Pmulld
  | [<Vec>] Roundsd of Lit
  | [<Vec>] Roundss of Lit
  | [<Xs "xmm0"; Vec>] Blendvpd
  | [<Xs "xmm0"; Vec>] Blendvps
  | [<Xs "xmm0"; Vec>] Pblendvb
  | [<Vec>] Pcmpgtq
  | [<Vec>] Extrq
  | [<Vec>] Insertq
  | [<AKA "insertq"; Vec>] Insertq_ of Lit * Lit
  | [<Vec>] Palignr of Lit
  | [<Vec>] Phaddd
  | [<Vec>] Phaddsw
  | [<Vec>] Phaddw
  | [<Vec>] Phsubd
  | [<Vec>] Phsubsw
  | [<Vec>] Phsubw
  | [<Vec>] Pmaddubsw
  | [<Vec>] Pmulhrsw
  | [<Vec>] Pshufb
  | [<Vec>] Psignb
  | [<Vec>] Psignd
  | [<Vec>] Psignw
and I_XsXs =
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Comisd
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Comiss
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Ucomisd
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Ucomiss
  | [<Rs "rdi"; Mem; Vec>] Maskmovdqu
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vptest
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vtestpd
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vtestps
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vcomisd
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vcomiss
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vucomisd
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vucomiss
  | [<Rd "ecx"; Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vpcmpistri
  | [<Xd "xmm0"; Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vpcmpistrm
  | [<Rs "eax,edx"; Rd "ecx"; Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vpcmpestri
  | [<Rs "eax,edx"; Xd "xmm0"; Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Vpcmpestrm
  | [<Rs "rdi"; Mem; Vec>] Vmaskmovdqu
  | [<Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Ptest
  | [<Rd "ecx"; Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Pcmpistri
  | [<Xd "xmm0"; Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Pcmpistrm
  | [<Rs "eax,edx"; Rd "ecx"; Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Pcmpestri
  | [<Rs "eax,edx"; Xd "xmm0"; Fd "CF,PF,AF,ZF,SF,OF"; Vec>] Pcmpestrm
and I_XsXsM128ds =
  | [<Vec>] Vmaskmovpd
  | [<Vec>] Vmaskmovps
and I_XsXsXd =
  | [<Vec>] Vaddpd
  | [<Vec>] Vaddps
  | [<Vec>] Vaddsd
  | [<Vec>] Vaddss
  | [<Vec>] Vaddsubpd
  | [<Vec>] Vaddsubps
  | [<Vec>] Vandnpd
  | [<Vec>] Vandnps
  | [<Vec>] Vandpd
  | [<Vec>] Vandps
  | [<Vec>] Vblendpd of Lit
  | [<Vec>] Vblendps of Lit
  | [<Vec>] Vcmppd of Lit
  | [<Vec>] Vcmpps of Lit
  | [<Vec>] Vcmpsd of Lit
  | [<Vec>] Vcmpss of Lit
  | [<Vec>] Vcvtsd2ss
  | [<Vec>] Vcvtss2sd
  | [<Vec>] Vdivpd
  | [<Vec>] Vdivps
  | [<Vec>] Vdivsd
  | [<Vec>] Vdivss
  | [<Vec>] Vdppd of Lit
  | [<Vec>] Vdpps of Lit
  | [<Vec>] Vhaddpd
  | [<Vec>] Vhaddps
  | [<Vec>] Vhsubpd
  | [<Vec>] Vhsubps
  | [<Vec>] Vinsertps of Lit
  | [<Vec>] Vmaxpd
  | [<Vec>] Vmaxps
  | [<Vec>] Vmaxsd
  | [<Vec>] Vmaxss
  | [<Vec>] Vminpd
  | [<Vec>] Vminps
  | [<Vec>] Vminsd
  | [<Vec>] Vminss
  | [<Vec>] Vmovhlps
  | [<Vec>] Vmovlhps
  | [<Vec>] Vmovsd
  | [<Vec>] Vmovss
  | [<Vec>] Vmpsadbw of Lit
  | [<Vec>] Vmulpd
  | [<Vec>] Vmulps
  | [<Vec>] Vmulsd
  | [<Vec>] Vmulss
  | [<Vec>] Vorpd
  | [<Vec>] Vorps
  | [<Vec>] Vpackssdw
  | [<Vec>] Vpacksswb
  | [<Vec>] Vpackusdw
  | [<Vec>] Vpackuswb
  | [<Vec>] Vpaddb
  | [<Vec>] Vpaddd
  | [<Vec>] Vpaddq
  | [<Vec>] Vpaddsb
  | [<Vec>] Vpaddsw
  | [<Vec>] Vpaddusb
  | [<Vec>] Vpaddusw
  | [<Vec>] Vpaddw
  | [<Vec>] Vpalignr of Lit
  | [<Vec>] Vpand
  | [<Vec>] Vpandn
  | [<Vec>] Vpavgb
  | [<Vec>] Vpavgw
  | [<Vec>] Vpcmpeqb
  | [<Vec>] Vpcmpeqd
  | [<Vec>] Vpcmpeqq
  | [<Vec>] Vpcmpeqw
  | [<Vec>] Vpcmpgtb
  | [<Vec>] Vpcmpgtd
  | [<Vec>] Vpcmpgtq
  | [<Vec>] Vpcmpgtw
  | [<Vec>] Vpermilpd
  | [<Vec>] Vpermilps
  | [<Vec>] Vphaddd
  | [<Vec>] Vphaddsw
  | [<Vec>] Vphaddw
  | [<Vec>] Vphsubd
  | [<Vec>] Vphsubsw
  | [<Vec>] Vphsubw
  | [<Vec>] Vpmaddubsw
  | [<Vec>] Vpmaddwd
  | [<Vec>] Vpmaxsb
  | [<Vec>] Vpmaxsd
  | [<Vec>] Vpmaxsw
  | [<Vec>] Vpmaxub
  | [<Vec>] Vpmaxud
  | [<Vec>] Vpmaxuw
  | [<Vec>] Vpminsb
  | [<Vec>] Vpminsd
  | [<Vec>] Vpminsw
  | [<Vec>] Vpminub
  | [<Vec>] Vpminud
  | [<Vec>] Vpminuw
  | [<Vec>] Vpmuldq
  | [<Vec>] Vpmulhrsw
  | [<Vec>] Vpmulhuw
  | [<Vec>] Vpmulhw
  | [<Vec>] Vpmulld
  | [<Vec>] Vpmullw
  | [<Vec>] Vpmuludq
  | [<Vec>] Vpor
  | [<Vec>] Vpsadbw
  | [<Vec>] Vpshufb
  | [<Vec>] Vpsignb
  | [<Vec>] Vpsignd
  | [<Vec>] Vpsignw
  | [<Vec>] Vpslld
  | [<Vec>] Vpsllq
  | [<Vec>] Vpsllw
  | [<Vec>] Vpsrad
  | [<Vec>] Vpsraw
  | [<Vec>] Vpsrld
  | [<Vec>] Vpsrlq
  | [<Vec>] Vpsrlw
  | [<Vec>] Vpsubb
  | [<Vec>] Vpsubd
  | [<Vec>] Vpsubq
  | [<Vec>] Vpsubsb
  | [<Vec>] Vpsubsw
  | [<Vec>] Vpsubusb
  | [<Vec>] Vpsubusw
  | [<Vec>] Vpsubw
  | [<Vec>] Vpunpckhbw
  | [<Vec>] Vpunpckhdq
  | [<Vec>] Vpunpckhqdq
  | [<Vec>] Vpunpckhwd
  | [<Vec>] Vpunpcklbw
  | [<Vec>] Vpunpckldq
  | [<Vec>] Vpunpcklqdq
  | [<Vec>] Vpunpcklwd
  | [<Vec>] Vpxor
  | [<Vec>] Vrcpss
  | [<Vec>] Vroundsd of Lit
  | [<Vec>] Vroundss of Lit
  | [<Vec>] Vrsqrtss
  | [<Vec>] Vshufpd of Lit
  | [<Vec>] Vshufps of Lit
  | [<Vec>] Vsqrtsd
  | [<Vec>] Vsqrtss
  | [<Vec>] Vsubpd
  | [<Vec>] Vsubps
  | [<Vec>] Vsubsd
  | [<Vec>] Vsubss
  | [<Vec>] Vunpckhpd
  | [<Vec>] Vunpckhps
  | [<Vec>] Vunpcklpd
  | [<Vec>] Vunpcklps
  | [<Vec>] Vxorpd
  | [<Vec>] Vxorps
  | [<Vec>] Vaesdec
  | [<Vec>] Vaesdeclast
  | [<Vec>] Vaesenc
  | [<Vec>] Vaesenclast
  | [<Vec>] Vpclmulqdq of Lit
  | [<Vec>] Vpcomb of Lit
  | [<Vec>] Vpcomd of Lit
  | [<Vec>] Vpcomq of Lit
  | [<Vec>] Vpcomub of Lit
  | [<Vec>] Vpcomud of Lit
  | [<Vec>] Vpcomuq of Lit
  | [<Vec>] Vpcomuw of Lit
  | [<Vec>] Vpcomw of Lit
  | [<Vec>] Vprotb
  | [<Vec>] Vprotd
  | [<Vec>] Vprotq
  | [<Vec>] Vprotw
  | [<Vec>] Vpshab
  | [<Vec>] Vpshad
  | [<Vec>] Vpshaq
  | [<Vec>] Vpshaw
  | [<Vec>] Vpshlb
  | [<Vec>] Vpshld
  | [<Vec>] Vpshlq
  | [<Vec>] Vpshlw
and I_XsXsXsXd =
  | [<Vec>] Vblendvpd
  | [<Vec>] Vblendvps
  | [<Vec>] Vpblendvb
  | [<Vec>] Vpblendw of Lit
  | [<Vec>] Vfmaddpd
  | [<Vec>] Vfmaddps
  | [<Vec>] Vfmaddsd
  | [<Vec>] Vfmaddss
  | [<Vec>] Vfmaddsubpd
  | [<Vec>] Vfmaddsubps
  | [<Vec>] Vfmsubaddpd
  | [<Vec>] Vfmsubaddps
  | [<Vec>] Vfmsubpd
  | [<Vec>] Vfmsubps
  | [<Vec>] Vfmsubsd
  | [<Vec>] Vfmsubss
  | [<Vec>] Vfnmaddpd
  | [<Vec>] Vfnmaddps
  | [<Vec>] Vfnmaddsd
  | [<Vec>] Vfnmaddss
  | [<Vec>] Vfnmsubpd
  | [<Vec>] Vfnmsubps
  | [<Vec>] Vfnmsubsd
  | [<Vec>] Vfnmsubss
  | [<Vec>] Vpcmov
  | [<Vec>] Vpermil2pd of Lit
  | [<Vec>] Vpermil2ps of Lit
  | [<Vec>] Vpmacsdd
  | [<Vec>] Vpmacsdqh
  | [<Vec>] Vpmacsdql
  | [<Vec>] Vpmacssdd
  | [<Vec>] Vpmacssdqh
  | [<Vec>] Vpmacssdql
  | [<Vec>] Vpmacsswd
  | [<Vec>] Vpmacssww
  | [<Vec>] Vpmacswd
  | [<Vec>] Vpmacsww
  | [<Vec>] Vpmadcsswd
  | [<Vec>] Vpmadcswd
  | [<Vec>] Vpperm
and I_XsYsYd =
  | [<Vec>] Vinsertf128 of Lit
and I_YsM128d =
  | [<Vec>] Vextractf128 of Lit
and I_YsM256d =
  | [<Vec>] Vmovapd
  | [<Vec>] Vmovaps
  | [<Vec>] Vmovdqa
  | [<Vec>] Vmovdqu
  | [<Vec>] Vmovntdq
  | [<Vec>] Vmovntpd
  | [<Vec>] Vmovntps
  | [<Vec>] Vmovupd
  | [<Vec>] Vmovups
and I_YsR32d =
  | [<Vec>] Vmovmskpdl
  | [<Vec>] Vmovmskpsl
and I_YsR64d =
  | [<Vec>] Vmovmskpdq
  | [<Vec>] Vmovmskpsq
and I_YsXd =
  | [<Vec>] Vextractf128 of Lit
and I_YsYd =
  | [<Vec>] Vmovddup
  | [<Vec>] Vmovapd
  | [<Vec>] Vmovaps
  | [<Vec>] Vmovdqa
  | [<Vec>] Vmovdqu
  | [<Vec>] Vmovupd
  | [<Vec>] Vmovups
  | [<Vec>] Vrcpps
  | [<Vec>] Vroundpd of Lit
  | [<Vec>] Vroundps of Lit
  | [<Vec>] Vrsqrtps
  | [<Vec>] Vpermilpd of Lit
  | [<Vec>] Vpermilps of Lit
and I_YsYsYd =
  | [<Vec>] Vperm2f128 of Lit
  | [<Vec>] Vpermilpd
  | [<Vec>] Vpermilps
  | [<Vec>] Vaddpd
  | [<Vec>] Vaddps
  | [<Vec>] Vaddsubpd
  | [<Vec>] Vaddsubps
  | [<Vec>] Vandnpd
  | [<Vec>] Vandnps
  | [<Vec>] Vandpd
  | [<Vec>] Vandps
  | [<Vec>] Vblendpd of Lit
  | [<Vec>] Vblendps of Lit
  | [<Vec>] Vcmppd of Lit
  | [<Vec>] Vcmpps of Lit
  | [<Vec>] Vdivpd
  | [<Vec>] Vdivps
  | [<Vec>] Vdppd of Lit
  | [<Vec>] Vdpps of Lit
  | [<Vec>] Vhaddpd
  | [<Vec>] Vhaddps
  | [<Vec>] Vhsubpd
  | [<Vec>] Vhsubps
  | [<Vec>] Vmaxpd
  | [<Vec>] Vmaxps
  | [<Vec>] Vminpd
  | [<Vec>] Vminps
  | [<Vec>] Vmulpd
  | [<Vec>] Vmulps
  | [<Vec>] Vorpd
  | [<Vec>] Vorps
  | [<Vec>] Vshufpd of Lit
  | [<Vec>] Vshufps of Lit
  | [<Vec>] Vsubpd
  | [<Vec>] Vsubps
  | [<Vec>] Vunpckhpd
  | [<Vec>] Vunpckhps
  | [<Vec>] Vunpcklpd
  | [<Vec>] Vunpcklps
  | [<Vec>] Vxorpd
  | [<Vec>] Vxorps

/// One x86-64 instruction: its form (the operand types in AT&T order, s = read, d = written,
/// ds = both) with the opcode union of that form and the operands.
type Instr =
  | I0 of I_I0
  | V0 of I_V0
  | C of I_C * Iargs_S<Iexpr>
  | M8d of I_M8d * Iargs_D<M8>
  | M16d of I_M16d * Iargs_D<M16>
  | M32d of I_M32d * Iargs_D<M32>
  | M64d of I_M64d * Iargs_D<M64>
  | M8ds of I_M8ds * Iargs_DS<M8>
  | M16ds of I_M16ds * Iargs_DS<M16>
  | M32ds of I_M32ds * Iargs_DS<M32>
  | M64ds of I_M64ds * Iargs_DS<M64>
  | M128ds of I_M128ds * Iargs_DS<M128>
  | R8d of I_R8d * Iargs_D<R8>
  | R16d of I_R16d * Iargs_D<R16>
  | R32d of I_R32d * Iargs_D<R32>
  | R64d of I_R64d * Iargs_D<R64>
  | R8ds of I_R8ds * Iargs_DS<R8>
  | R16ds of I_R16ds * Iargs_DS<R16>
  | R32ds of I_R32ds * Iargs_DS<R32>
  | R64ds of I_R64ds * Iargs_DS<R64>
  | NR64s of I_NR64s * Iargs_S<NR64>
  | NM64s of I_NM64s * Iargs_S<NM64>
  | R8s of I_R8s * Iargs_S<R8>
  | R16s of I_R16s * Iargs_S<R16>
  | R32s of I_R32s * Iargs_S<R32>
  | R64s of I_R64s * Iargs_S<R64>
  | R8sR8s of I_R8sR8s * Iargs_S_S<R8,R8>
  | R16sR16s of I_R16sR16s * Iargs_S_S<R16,R16>
  | R32sR32s of I_R32sR32s * Iargs_S_S<R32,R32>
  | R64sR64s of I_R64sR64s * Iargs_S_S<R64,R64>
  | M8s of I_M8s * Iargs_S<M8>
  | M16s of I_M16s * Iargs_S<M16>
  | M32s of I_M32s * Iargs_S<M32>
  | M64s of I_M64s * Iargs_S<M64>
  | R8sR8d of I_R8sR8d * Iargs_S_D<R8,R8>
  | R8sR16d of I_R8sR16d * Iargs_S_D<R8,R16>
  | R8sR32d of I_R8sR32d * Iargs_S_D<R8,R32>
  | R8sR64d of I_R8sR64d * Iargs_S_D<R8,R64>
  | R16sR16d of I_R16sR16d * Iargs_S_D<R16,R16>
  | R16sR32d of I_R16sR32d * Iargs_S_D<R16,R32>
  | R16sR64d of I_R16sR64d * Iargs_S_D<R16,R64>
  | R32sR32d of I_R32sR32d * Iargs_S_D<R32,R32>
  | R32sR64d of I_R32sR64d * Iargs_S_D<R32,R64>
  | R64sR64d of I_R64sR64d * Iargs_S_D<R64,R64>
  | R8sM8d of I_R8sM8d * Iargs_S_D<R8,M8>
  | R16sM16d of I_R16sM16d * Iargs_S_D<R16,M16>
  | R32sM32d of I_R32sM32d * Iargs_S_D<R32,M32>
  | R64sM64d of I_R64sM64d * Iargs_S_D<R64,M64>
  | R8dsR8ds of I_R8dsR8ds * Iargs_DS_DS<R8,R8>
  | R16dsR16ds of I_R16dsR16ds * Iargs_DS_DS<R16,R16>
  | R32dsR32ds of I_R32dsR32ds * Iargs_DS_DS<R32,R32>
  | R64dsR64ds of I_R64dsR64ds * Iargs_DS_DS<R64,R64>
  | M8sR8ds of I_M8sR8ds * Iargs_S_DS<M8,R8>
  | M16sR16ds of I_M16sR16ds * Iargs_S_DS<M16,R16>
  | M32sR32ds of I_M32sR32ds * Iargs_S_DS<M32,R32>
  | M64sR64ds of I_M64sR64ds * Iargs_S_DS<M64,R64>
  | R8sM8ds of I_R8sM8ds * Iargs_S_DS<R8,M8>
  | R16sM16ds of I_R16sM16ds * Iargs_S_DS<R16,M16>
  | R32sM32ds of I_R32sM32ds * Iargs_S_DS<R32,M32>
  | R64sM64ds of I_R64sM64ds * Iargs_S_DS<R64,M64>
  | R8sR16sM16ds of I_R8sR16sM16ds * Iargs_S_S_DS<R8,R16,M16>
  | R8sR32sM32ds of I_R8sR32sM32ds * Iargs_S_S_DS<R8,R32,M32>
  | R8sR64sM64ds of I_R8sR64sM64ds * Iargs_S_S_DS<R8,R64,M64>
  | M8dsR8ds of I_M8dsR8ds * Iargs_DS_DS<M8,R8>
  | M16dsR16ds of I_M16dsR16ds * Iargs_DS_DS<M16,R16>
  | M32dsR32ds of I_M32dsR32ds * Iargs_DS_DS<M32,R32>
  | M64dsR64ds of I_M64dsR64ds * Iargs_DS_DS<M64,R64>
  | R8sR16sR16ds of I_R8sR16sR16ds * Iargs_S_S_DS<R8,R16,R16>
  | R8sR32sR32ds of I_R8sR32sR32ds * Iargs_S_S_DS<R8,R32,R32>
  | R8sR64sR64ds of I_R8sR64sR64ds * Iargs_S_S_DS<R8,R64,R64>
  | R8dsM8ds of I_R8dsM8ds * Iargs_DS_DS<R8,M8>
  | R16dsM16ds of I_R16dsM16ds * Iargs_DS_DS<R16,M16>
  | R32dsM32ds of I_R32dsM32ds * Iargs_DS_DS<R32,M32>
  | R64dsM64ds of I_R64dsM64ds * Iargs_DS_DS<R64,M64>
  | R8sR8ds of I_R8sR8ds * Iargs_S_DS<R8,R8>
  | R8sR16ds of I_R8sR16ds * Iargs_S_DS<R8,R16>
  | R8sR32ds of I_R8sR32ds * Iargs_S_DS<R8,R32>
  | R8sR64ds of I_R8sR64ds * Iargs_S_DS<R8,R64>
  | R16sR16ds of I_R16sR16ds * Iargs_S_DS<R16,R16>
  | R32sR32ds of I_R32sR32ds * Iargs_S_DS<R32,R32>
  | R64sR64ds of I_R64sR64ds * Iargs_S_DS<R64,R64>
  | M8sR8d of I_M8sR8d * Iargs_S_D<M8,R8>
  | M8sR16d of I_M8sR16d * Iargs_S_D<M8,R16>
  | M8sR32d of I_M8sR32d * Iargs_S_D<M8,R32>
  | M8sR64d of I_M8sR64d * Iargs_S_D<M8,R64>
  | M16sR16d of I_M16sR16d * Iargs_S_D<M16,R16>
  | M16sR32d of I_M16sR32d * Iargs_S_D<M16,R32>
  | M16sR64d of I_M16sR64d * Iargs_S_D<M16,R64>
  | M32sR32d of I_M32sR32d * Iargs_S_D<M32,R32>
  | M32sR64d of I_M32sR64d * Iargs_S_D<M32,R64>
  | M64sR64d of I_M64sR64d * Iargs_S_D<M64,R64>
  | R8sM8s of I_R8sM8s * Iargs_S_S<R8,M8>
  | R16sM16s of I_R16sM16s * Iargs_S_S<R16,M16>
  | R32sM32s of I_R32sM32s * Iargs_S_S<R32,M32>
  | R64sM64s of I_R64sM64s * Iargs_S_S<R64,M64>
  | M8sR8s of I_M8sR8s * Iargs_S_S<M8,R8>
  | M16sR16s of I_M16sR16s * Iargs_S_S<M16,R16>
  | M32sR32s of I_M32sR32s * Iargs_S_S<M32,R32>
  | M64sR64s of I_M64sR64s * Iargs_S_S<M64,R64>
  | R8sXsXd of I_R8sXsXd * Iargs_S_S_D<R8,X,X>
  | R16sXsXd of I_R16sXsXd * Iargs_S_S_D<R16,X,X>
  | R32sXsXd of I_R32sXsXd * Iargs_S_S_D<R32,X,X>
  | R64sXsXd of I_R64sXsXd * Iargs_S_S_D<R64,X,X>
  | R8sXds of I_R8sXds * Iargs_S_DS<R8,X>
  | R16sXds of I_R16sXds * Iargs_S_DS<R16,X>
  | R32sXds of I_R32sXds * Iargs_S_DS<R32,X>
  | R64sXds of I_R64sXds * Iargs_S_DS<R64,X>
  | XsR32d of I_XsR32d * Iargs_S_D<X,R32>
  | XsR64d of I_XsR64d * Iargs_S_D<X,R64>
  | R32sXd of I_R32sXd * Iargs_S_D<R32,X>
  | R64sXd of I_R64sXd * Iargs_S_D<R64,X>
  | M16sXd of I_M16sXd * Iargs_S_D<M16,X>
  | M32sXd of I_M32sXd * Iargs_S_D<M32,X>
  | M64sXd of I_M64sXd * Iargs_S_D<M64,X>
  | M128sXd of I_M128sXd * Iargs_S_D<M128,X>
  | XsM8d of I_XsM8d * Iargs_S_D<X,M8>
  | XsM16d of I_XsM16d * Iargs_S_D<X,M16>
  | XsM32d of I_XsM32d * Iargs_S_D<X,M32>
  | XsM64d of I_XsM64d * Iargs_S_D<X,M64>
  | XsM128d of I_XsM128d * Iargs_S_D<X,M128>
  | M32sXs of I_M32sXs * Iargs_S_S<M32,X>
  | M64sXs of I_M64sXs * Iargs_S_S<M64,X>
  | M128sXs of I_M128sXs * Iargs_S_S<M128,X>
  | M8sXds of I_M8sXds * Iargs_S_DS<M8,X>
  | M16sXds of I_M16sXds * Iargs_S_DS<M16,X>
  | M32sXds of I_M32sXds * Iargs_S_DS<M32,X>
  | M64sXds of I_M64sXds * Iargs_S_DS<M64,X>
  | M128sXds of I_M128sXds * Iargs_S_DS<M128,X>
  | Xds of I_Xds * Iargs_DS<X>
  | XsXd of I_XsXd * Iargs_S_D<X,X>
  | XsXds of I_XsXds * Iargs_S_DS<X,X>
  | XsXs of I_XsXs * Iargs_S_S<X,X>
  | XsXsM128ds of I_XsXsM128ds * Iargs_S_S_DS<X,X,M128>
  | XsXsXd of I_XsXsXd * Iargs_S_S_D<X,X,X>
  | M8sXsXd of I_M8sXsXd * Iargs_S_S_D<M8,X,X>
  | M16sXsXd of I_M16sXsXd * Iargs_S_S_D<M16,X,X>
  | M32sXsXd of I_M32sXsXd * Iargs_S_S_D<M32,X,X>
  | M64sXsXd of I_M64sXsXd * Iargs_S_S_D<M64,X,X>
  | M128sXsXd of I_M128sXsXd * Iargs_S_S_D<M128,X,X>
  | XsM128sXd of I_XsM128sXd * Iargs_S_S_D<X,M128,X>
  | XsXsXsXd of I_XsXsXsXd * Iargs_S_S_S_D<X,X,X,X>
  | M32sXsXsXd of I_M32sXsXsXd * Iargs_S_S_S_D<M32,X,X,X>
  | M64sXsXsXd of I_M64sXsXsXd * Iargs_S_S_S_D<M64,X,X,X>
  | M128sXsXsXd of I_M128sXsXsXd * Iargs_S_S_S_D<M128,X,X,X>
  | XsM32sXsXd of I_XsM32sXsXd * Iargs_S_S_S_D<X,M32,X,X>
  | XsM64sXsXd of I_XsM64sXsXd * Iargs_S_S_S_D<X,M64,X,X>
  | XsM128sXsXd of I_XsM128sXsXd * Iargs_S_S_S_D<X,M128,X,X>
  | YsYd of I_YsYd * Iargs_S_D<Y,Y>
  | M32sYd of I_M32sYd * Iargs_S_D<M32,Y>
  | M64sYd of I_M64sYd * Iargs_S_D<M64,Y>
  | M128sYd of I_M128sYd * Iargs_S_D<M128,Y>
  | M256sYd of I_M256sYd * Iargs_S_D<M256,Y>
  | YsM128d of I_YsM128d * Iargs_S_D<Y,M128>
  | YsM256d of I_YsM256d * Iargs_S_D<Y,M256>
  | YsYsYd of I_YsYsYd * Iargs_S_S_D<Y,Y,Y>
  | M256sYsYd of I_M256sYsYd * Iargs_S_S_D<M256,Y,Y>
  | XsYsYd of I_XsYsYd * Iargs_S_S_D<X,X,Y>
  | YsXd of I_YsXd * Iargs_S_D<Y,X>
  | YsR32d of I_YsR32d * Iargs_S_D<Y,R32>
  | YsR64d of I_YsR64d * Iargs_S_D<Y,R64>
  /// True when an operand is a memory reference that the instruction reads or writes.
  member this.IsLoadOrStoreMem =
    match this with
    | M8d _ | M16d _ | M32d _ | M64d _ | M8ds _ | M16ds _
    | M32ds _ | M64ds _ | M128ds _ | NM64s _ | M8s _ | M16s _
    | M32s _ | M64s _ | R8sM8d _ | R16sM16d _ | R32sM32d _ | R64sM64d _
    | M8sR8ds _ | M16sR16ds _ | M32sR32ds _ | M64sR64ds _ | R8sM8ds _ | R16sM16ds _
    | R32sM32ds _ | R64sM64ds _ | R8sR16sM16ds _ | R8sR32sM32ds _ | R8sR64sM64ds _ | M8dsR8ds _
    | M16dsR16ds _ | M32dsR32ds _ | M64dsR64ds _ | R8dsM8ds _ | R16dsM16ds _ | R32dsM32ds _
    | R64dsM64ds _ | M8sR8d _ | M8sR16d _ | M8sR32d _ | M8sR64d _ | M16sR16d _
    | M16sR32d _ | M16sR64d _ | M32sR32d _ | M32sR64d _ | M64sR64d _ | R8sM8s _
    | R16sM16s _ | R32sM32s _ | R64sM64s _ | M8sR8s _ | M16sR16s _ | M32sR32s _
    | M64sR64s _ | M16sXd _ | M32sXd _ | M64sXd _ | M128sXd _ | XsM8d _
    | XsM16d _ | XsM32d _ | XsM64d _ | XsM128d _ | M32sXs _ | M64sXs _
    | M128sXs _ | M8sXds _ | M16sXds _ | M32sXds _ | M64sXds _ | M128sXds _
    | XsXsM128ds _ | M8sXsXd _ | M16sXsXd _ | M32sXsXd _ | M64sXsXd _ | M128sXsXd _
    | XsM128sXd _ | M32sXsXsXd _ | M64sXsXsXd _ | M128sXsXsXd _ | XsM32sXsXd _ | XsM64sXsXd _
    | XsM128sXsXd _ | M32sYd _ | M64sYd _ | M128sYd _ | M256sYd _ | YsM128d _
    | YsM256d _ | M256sYsYd _
      -> true
    | _ -> false

// ---- dependencies (schedulers, register reassignment) ----------------------------------------------

/// What an instruction reads or writes: a general register (by number, any width), an xmm/ymm
/// register, the flags, or memory as a whole.
type Operand =
    | Greg of int
    | Vector of int
    | Gflags
    | Gmemory

/// Registers and vector registers come from the register file and need a read port; flags and
/// memory do not.
let Operand_needs_ReadPort (o: Operand) =
    match o with
    | Greg _ | Vector _ -> true
    | Gflags | Gmemory -> false

let Operand_is_Vector (o: Operand) =
    match o with
    | Vector _ -> true
    | _ -> false

let Int32_of_VectorOperand (o: Operand) =
    match o with
    | Vector n -> n
    | _ -> invalidArg "o" (sprintf "not a vector operand: %A" o)

/// %ah..%bh are part of registers 0..3, like %al..%bl.
let Operand_of_R (r: R) =
    match r with
    | Rbyte(Lo n) | Rbyte(Hi n) | Rword(W n) | Rlong(L n) | Rquad(Q n) -> Greg n

/// For a mnemonic and an operand count, the mnemonic and immediate that a short AT&T form
/// implies: a shift or rotate with one operand shifts by 1 (sal is shl).
let GetImpliedLiteral : string -> int -> (string * int) option =
    let shifts = set [ "sal"; "sar"; "shl"; "shr"; "rol"; "ror"; "rcl"; "rcr" ]
    fun mnemonic nargs ->
        let stem = if mnemonic.Length = 4 && "bwlq".Contains mnemonic.[3] then mnemonic.Substring(0, 3) else mnemonic
        if nargs = 1 && shifts.Contains stem then
            Some((if stem = "sal" then "shl" + mnemonic.Substring 3 else mnemonic), 1)
        else None
