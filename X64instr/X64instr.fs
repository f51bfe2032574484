/// The instruction model: x86-64 registers, memory operands, expressions and instructions.
/// The union shapes are what the C# parts compile against (T.NewC, T.Tags.C, T.C, x.Item1);
/// case order is the encoders' tag order. ToString gives AT&T text as GNU as reads it.
module X64instr

open System

// ---- attributes read through reflection by the InstrIO generator (011) -------------------------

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
  | [<AKA "call">] Callq
  | [<AKA "jnbe">] Ja
  | [<AKA "jb,jnae">] Jc
  | Jecxz
  | [<AKA "jnle">] Jg
  | [<AKA "jnge">] Jl
  | [<AKA "jmpq">] Jmp
  | [<AKA "jbe">] Jna
  | [<AKA "jnb,jae">] Jnc
  | [<AKA "jle">] Jng
  | [<AKA "jge">] Jnl
  | Jno
  | [<AKA "jpo">] Jnp
  | Jns
  | [<AKA "jne">] Jnz
  | Jo
  | [<AKA "jpe">] Jp
  | Jrcxz
  | Js
  | [<AKA "je">] Jz
  | Loopel
  | Loopeq
  | Loopl
  | Loopne
  | Loopnel
  | Loopq
and I_I0 =
  | [<AKA "cbtw">] Cbw
  | Clc
  | Cld
  | Cli
  | [<AKA "cdq">] Cltd
  | [<AKA "cdqe">] Cltq
  | Cmc
  | Cmpsb
  | Cmpsl
  | Cmpsq
  | Cmpsw
  | Cpuid
  | [<AKA "cqo">] Cqto
  | [<AKA "cwd">] Cwtd
  | [<AKA "cwde">] Cwtl
  | [<AKA "enter">] Enterq of Lit * Lit
  | Int of Lit
  | Int3
  | Lahf
  | [<AKA "leave">] Leaveq
  | Lfence
  | Lock
  | Lodsb
  | Lodsl
  | Lodsq
  | Lodsw
  | Mfence
  | Movsb
  | Movsl
  | Movsq
  | Movsw
  | Nop
  | Pause
  | [<AKA "popf">] Popfq
  | [<AKA "pushf">] Pushfq
  | [<AKA "push">] Pushq of Lit
  | Rdpmc
  | Rdtsc
  | Rdtscp
  | Rep
  | [<AKA "repz">] Repe
  | [<AKA "repnz">] Repne
  | [<AKA "retq">] Ret of Lit
  | [<AKA "ret">] Retq
  | Sahf
  | Scasb
  | Scasl
  | Scasq
  | Scasw
  | Sfence
  | Stc
  | Std
  | Sti
  | Stosb
  | Stosl
  | Stosq
  | Stosw
  | Ud2
  | [<AKA "fwait">] Wait
  | [<AKA "xlat">] Xlatb
and I_M128ds =
  | Cmpxchg16b
and I_M128sXd =
  | Cvtdq2pd
  | Cvtdq2ps
  | Cvtpd2dq
  | Cvtpd2ps
  | Cvtps2dq
  | Cvtps2pd
  | Cvttpd2dq
  | Cvttps2dq
  | Movapd
  | Movaps
  | Movdqa
  | Movdqu
  | Movupd
  | Movups
  | Pshufd of Lit
  | Pshufhw of Lit
  | Pshuflw of Lit
  | Rcpps
  | Rsqrtps
  | Sqrtpd
  | Sqrtps
  | Aesimc
  | Aeskeygenassist of Lit
  | Vcvtdq2pd
  | Vcvtdq2ps
  | Vcvtpd2dq
  | Vcvtpd2ps
  | Vcvtps2dq
  | Vcvtps2pd
  | Vcvttpd2dq
  | Vcvttps2dq
  | Vlddqu
  | Vmovapd
  | Vmovaps
  | Vmovdqa
  | Vmovdqu
  | Vmovupd
  | Vmovups
  | Vpabsb
  | Vpabsd
  | Vpabsw
  | Vphminposuw
  | Vpshufd of Lit
  | Vpshufhw of Lit
  | Vpshuflw of Lit
  | Vrcpps
  | Vroundpd of Lit
  | Vroundps of Lit
  | Vrsqrtps
  | Vsqrtpd
  | Vsqrtps
  | Vaesimc
  | Vaeskeygenassist of Lit
  | Lddqu
  | Phminposuw
  | Roundpd of Lit
  | Roundps of Lit
  | Pabsb
  | Pabsd
  | Pabsw
  | Vfrczpd
  | Vfrczps
  | Vfrczsd
  | Vfrczss
  | Vphaddbd
  | Vphaddbq
  | Vphaddbw
  | Vphadddq
  | Vphaddubd
  | Vphaddubq
  | Vphaddubw
  | Vphaddudq
  | Vphadduwd
  | Vphadduwq
  | Vphaddwd
  | Vphaddwq
  | Vphsubbw
  | Vphsubdq
  | Vphsubwd
  | Vprotb of Lit
  | Vprotd of Lit
  | Vprotq of Lit
  | Vprotw of Lit
and I_M128sXds =
  | Xorps
  | Addpd
  | Addps
  | Addsubpd
  | Addsubps
  | Aesdec
  | Aesdeclast
  | Aesenc
  | Aesenclast
  | Andnpd
  | Andnps
  | Andpd
  | Andps
  | Blendpd of Lit
  | Blendps of Lit
  | Blendvpd
  | Blendvps
  | Cmppd of Lit
  | Cmpps of Lit
  | Divpd
  | Divps
  | Dppd of Lit
  | Dpps of Lit
  | Haddpd
  | Haddps
  | Hsubpd
  | Hsubps
  | Maxpd
  | Maxps
  | Minpd
  | Minps
  | Mpsadbw of Lit
  | Mulpd
  | Mulps
  | Orpd
  | Orps
  | Packssdw
  | Packsswb
  | Packusdw
  | Packuswb
  | Paddb
  | Paddd
  | Paddq
  | Paddsb
  | Paddsw
  | Paddusb
  | Paddusw
  | Paddw
  | Pand
  | Pandn
  | Pavgb
  | Pavgw
  | Pblendvb
  | Pblendw of Lit
  | Pclmulqdq of Lit
  | Pcmpeqb
  | Pcmpeqd
  | Pcmpeqq
  | Pcmpeqw
  | Pcmpgtb
  | Pcmpgtd
  | Pcmpgtq
  | Pcmpgtw
  | Phaddd
  | Phaddsw
  | Phaddw
  | Phsubd
  | Phsubsw
  | Phsubw
  | Pmaddubsw
  | Pmaddwd
  | Pmaxsb
  | Pmaxsd
  | Pmaxsw
  | Pmaxub
  | Pmaxud
  | Pmaxuw
  | Pminsb
  | Pminsd
  | Pminsw
  | Pminub
  | Pminud
  | Pminuw
  | Pmuldq
  | Pmulhrsw
  | Pmulhuw
  | Pmulhw
  | Pmulld
  | Pmullw
  | Pmuludq
  | Por
  | Psadbw
  | Pshufb
  | Psignb
  | Psignd
  | Psignw
  | Pslld
  | Psllq
  | Psllw
  | Psrad
  | Psraw
  | Psrld
  | Psrlq
  | Psrlw
  | Psubb
  | Psubd
  | Psubq
  | Psubsb
  | Psubsw
  | Psubusb
  | Psubusw
  | Psubw
  | Punpckhbw
  | Punpckhdq
  | Punpckhqdq
  | Punpckhwd
  | Punpcklbw
  | Punpckldq
  | Punpcklqdq
  | Punpcklwd
  | Pxor
  | Shufpd of Lit
  | Shufps of Lit
  | Subpd
  | Subps
  | Unpckhpd
  | Unpckhps
  | Unpcklpd
  | Unpcklps
  | Xorpd
and I_M128sXs =
  | Pcmpestri
  | Pcmpestrm
  | Pcmpistri
  | Pcmpistrm
  | Vpcmpestri
  | Vpcmpestrm
  | Vpcmpistri
  | Vpcmpistrm
  | Ptest
  | Vptest
  | Vtestpd
  | Vtestps
and I_M128sXsXd =
  | Vaddpd
  | Vaddps
  | Vaddsubpd
  | Vaddsubps
  | Vaesdec
  | Vaesdeclast
  | Vaesenc
  | Vaesenclast
  | Vandnpd
  | Vandnps
  | Vandpd
  | Vandps
  | Vblendpd of Lit
  | Vblendps of Lit
  | Vcmppd of Lit
  | Vcmpps of Lit
  | Vdivpd
  | Vdivps
  | Vdppd of Lit
  | Vdpps of Lit
  | Vhaddpd
  | Vhaddps
  | Vhsubpd
  | Vhsubps
  | Vmaskmovpd
  | Vmaskmovps
  | Vmaxpd
  | Vmaxps
  | Vminpd
  | Vminps
  | Vmpsadbw of Lit
  | Vmulpd
  | Vmulps
  | Vorpd
  | Vorps
  | Vpackssdw
  | Vpacksswb
  | Vpackusdw
  | Vpackuswb
  | Vpaddb
  | Vpaddd
  | Vpaddq
  | Vpaddsb
  | Vpaddsw
  | Vpaddusb
  | Vpaddusw
  | Vpaddw
  | Vpalignr of Lit
  | Vpand
  | Vpandn
  | Vpavgb
  | Vpavgw
  | Vpclmulqdq of Lit
  | Vpcmpeqb
  | Vpcmpeqd
  | Vpcmpeqq
  | Vpcmpeqw
  | Vpcmpgtb
  | Vpcmpgtd
  | Vpcmpgtq
  | Vpcmpgtw
  | Vpcomb of Lit
  | Vpcomd of Lit
  | Vpcomq of Lit
  | Vpcomub of Lit
  | Vpcomud of Lit
  | Vpcomuq of Lit
  | Vpcomuw of Lit
  | Vpcomw of Lit
  | Vpermilpd
  | Vpermilps
  | Vphaddd
  | Vphaddsw
  | Vphaddw
  | Vphsubd
  | Vphsubsw
  | Vphsubw
  | Vpmaddubsw
  | Vpmaddwd
  | Vpmaxsb
  | Vpmaxsd
  | Vpmaxsw
  | Vpmaxub
  | Vpmaxud
  | Vpmaxuw
  | Vpminsb
  | Vpminsd
  | Vpminsw
  | Vpminub
  | Vpminud
  | Vpminuw
  | Vpmuldq
  | Vpmulhrsw
  | Vpmulhuw
  | Vpmulhw
  | Vpmulld
  | Vpmullw
  | Vpmuludq
  | Vpor
  | Vprotb
  | Vprotd
  | Vprotq
  | Vprotw
  | Vpsadbw
  | Vpshab
  | Vpshad
  | Vpshaq
  | Vpshaw
  | Vpshlb
  | Vpshld
  | Vpshlq
  | Vpshlw
  | Vpshufb
  | Vpsignb
  | Vpsignd
  | Vpsignw
  | Vpsubb
  | Vpsubd
  | Vpsubq
  | Vpsubsb
  | Vpsubsw
  | Vpsubusb
  | Vpsubusw
  | Vpsubw
  | Vpunpckhbw
  | Vpunpckhdq
  | Vpunpckhqdq
  | Vpunpckhwd
  | Vpunpcklbw
  | Vpunpckldq
  | Vpunpcklqdq
  | Vpunpcklwd
  | Vpxor
  | Vshufpd of Lit
  | Vshufps of Lit
  | Vsubpd
  | Vsubps
  | Vunpckhpd
  | Vunpckhps
  | Vunpcklpd
  | Vunpcklps
  | Vxorpd
  | Vxorps
  | Vpslld
  | Vpsllq
  | Vpsllw
  | Vpsrad
  | Vpsraw
  | Vpsrld
  | Vpsrlq
  | Vpsrlw
and I_M128sXsXsXd =
  | Vfmaddpd
  | Vfmaddps
  | Vfmaddsubpd
  | Vfmaddsubps
  | Vfmsubaddpd
  | Vfmsubaddps
  | Vfmsubpd
  | Vfmsubps
  | Vfnmaddpd
  | Vfnmaddps
  | Vfnmsubpd
  | Vfnmsubps
  | Vpermil2pd of Lit
  | Vpermil2ps of Lit
  | Vpperm
and I_M128sYd =
  | Vbroadcastf128
and I_M16d =
  | Popw
  | Movw of Lit
and I_M16ds =
  | Adcw of Lit
  | Addw of Lit
  | Andw of Lit
  | Btcw of Lit
  | Btrw of Lit
  | Btsw of Lit
  | Decw
  | Incw
  | Negw
  | Notw
  | Orw of Lit
  | Rclw of Lit
  | Rcrw of Lit
  | Rolw of Lit
  | Rorw of Lit
  | Sarw of Lit
  | Sbbw of Lit
  | [<AKA "salw">] Shlw of Lit
  | Shrw of Lit
  | Subw of Lit
  | Xorw of Lit
and I_M16dsR16ds =
  | Xchgw
and I_M16s =
  | Nopw
  | Btw of Lit
  | Cmpw of Lit
  | Divw
  | Idivw
  | Imulw
  | Mulw
  | Pushw
  | Testw of Lit
and I_M16sR16d =
  | Bsfw
  | Bsrw
  | Imulw of Lit
  | Lzcntw
  | Movw
  | Movbew
  | Popcntw
and I_M16sR16ds =
  | Adcw
  | Addw
  | Andw
  | Imulw
  | Orw
  | Sbbw
  | Subw
  | Xorw
  | Crc32w
and I_M16sR16s =
  | Cmpw
  | Testw
and I_M16sR32d =
  | Movswl
  | Movzwl
and I_M16sR64d =
  | Movswq
  | Movzwq
and I_M16sXd =
  | Pmovsxbq
  | Pmovzxbq
  | Vpmovsxbq
  | Vpmovzxbq
and I_M16sXds =
  | Pinsrw of Lit
and I_M16sXsXd =
  | Vpinsrw of Lit
and I_M256sYd =
  | Vlddqu
  | Vmovapd
  | Vmovaps
  | Vmovdqa
  | Vmovdqu
  | Vmovupd
  | Vmovups
  | Vmovddup
  | Vrcpps
  | Vroundpd of Lit
  | Vroundps of Lit
  | Vrsqrtps
  | Vpermilpd of Lit
  | Vpermilps of Lit
and I_M256sYsYd =
  | Vperm2f128 of Lit
  | Vpermilpd
  | Vpermilps
  | Vaddpd
  | Vaddps
  | Vaddsubpd
  | Vaddsubps
  | Vandnpd
  | Vandnps
  | Vandpd
  | Vandps
  | Vblendpd of Lit
  | Vblendps of Lit
  | Vcmppd of Lit
  | Vcmpps of Lit
  | Vdivpd
  | Vdivps
  | Vdppd of Lit
  | Vdpps of Lit
  | Vhaddpd
  | Vhaddps
  | Vhsubpd
  | Vhsubps
  | Vmaxpd
  | Vmaxps
  | Vminpd
  | Vminps
  | Vmulpd
  | Vmulps
  | Vorpd
  | Vorps
  | Vshufpd of Lit
  | Vshufps of Lit
  | Vsubpd
  | Vsubps
  | Vunpckhpd
  | Vunpckhps
  | Vunpcklpd
  | Vunpcklps
  | Vxorpd
  | Vxorps
and I_M32d =
  | Movl of Lit
  | Stmxcsr
  | Vstmxcsr
and I_M32ds =
  | Adcl of Lit
  | Addl of Lit
  | Andl of Lit
  | Btcl of Lit
  | Btrl of Lit
  | Btsl of Lit
  | Decl
  | Incl
  | Negl
  | Notl
  | Orl of Lit
  | Rcll of Lit
  | Rcrl of Lit
  | Roll of Lit
  | Rorl of Lit
  | Sarl of Lit
  | Sbbl of Lit
  | [<AKA "sall">] Shll of Lit
  | Shrl of Lit
  | Subl of Lit
  | Xorl of Lit
and I_M32dsR32ds =
  | Xchgl
and I_M32s =
  | Nopl
  | Btl of Lit
  | Cmpl of Lit
  | Divl
  | Idivl
  | Imull
  | Ldmxcsr
  | Vldmxcsr
  | Mull
  | Testl of Lit
and I_M32sR32d =
  | Cvtsd2sil
  | Cvttsd2sil
  | Cvtss2sil
  | Cvttss2sil
  | Bsfl
  | Bsrl
  | Imull of Lit
  | Lzcntl
  | Movl
  | Movbel
  | Popcntl
and I_M32sR32ds =
  | Adcl
  | Addl
  | Andl
  | [<AKA "cmovnbel,cmova,cmovnbe">] Cmoval
  | [<AKA "cmovbl,cmovnael,cmovc,cmovb,cmovnae">] Cmovcl
  | [<AKA "cmovnlel,cmovg,cmovnle">] Cmovgl
  | [<AKA "cmovngel,cmovl,cmovnge">] Cmovll
  | [<AKA "cmovbel,cmovna,cmovbe">] Cmovnal
  | [<AKA "cmovnbl,cmovael,cmovnc,cmovnb,cmovae">] Cmovncl
  | [<AKA "cmovlel,cmovng,cmovle">] Cmovngl
  | [<AKA "cmovgel,cmovnl,cmovge">] Cmovnll
  | [<AKA "cmovno">] Cmovnol
  | [<AKA "cmovpol,cmovnp,cmovpo">] Cmovnpl
  | [<AKA "cmovns">] Cmovnsl
  | [<AKA "cmovnel,cmovnz,cmovne">] Cmovnzl
  | [<AKA "cmovo">] Cmovol
  | [<AKA "cmovpel,cmovp,cmovpe">] Cmovpl
  | [<AKA "cmovs">] Cmovsl
  | [<AKA "cmovel,cmovz,cmove">] Cmovzl
  | Imull
  | Orl
  | Sbbl
  | Subl
  | Xorl
  | Crc32l
and I_M32sR32s =
  | Cmpl
  | Testl
and I_M32sR64d =
  | Movslq
and I_M32sXd =
  | Movd
  | Movss
  | Pmovsxbd
  | Pmovsxwq
  | Pmovzxbd
  | Pmovzxwq
  | Vbroadcastss
  | Vmovd
  | Vmovss
  | Vpmovsxbd
  | Vpmovsxwq
  | Vpmovzxbd
  | Vpmovzxwq
and I_M32sXds =
  | Pinsrd of Lit
  | Cvtsi2sdl
  | Cvtss2sd
  | Cvtsi2ssl
  | Addss
  | Cmpss of Lit
  | Divss
  | Insertps of Lit
  | Maxss
  | Minss
  | Mulss
  | Roundss of Lit
  | Rsqrtss
  | Sqrtss
  | Subss
and I_M32sXs =
  | Comiss
  | Ucomiss
  | Vcomiss
  | Vucomiss
and I_M32sXsXd =
  | Vaddss
  | Vcmpss of Lit
  | Vdivss
  | Vmaxss
  | Vminss
  | Vmulss
  | Vrcpss
  | Vroundss of Lit
  | Vrsqrtss
  | Vsqrtss
  | Vsubss
  | Vinsertps of Lit
  | Vpinsrd of Lit
  | Vcvtsi2sdl
  | Vcvtss2sd
  | Vcvtsi2ssl
and I_M32sXsXsXd =
  | Vfmaddss
  | Vfmsubss
  | Vfnmaddss
  | Vfnmsubss
and I_M32sYd =
  | Vbroadcastss
and I_M64d =
  | Popq
  | Movq of Lit
and I_M64ds =
  | Adcq of Lit
  | Addq of Lit
  | Andq of Lit
  | Btcq of Lit
  | Btrq of Lit
  | Btsq of Lit
  | Cmpxchg8b
  | Decq
  | Incq
  | Negq
  | Notq
  | Orq of Lit
  | Rclq of Lit
  | Rcrq of Lit
  | Rolq of Lit
  | Rorq of Lit
  | Sarq of Lit
  | Sbbq of Lit
  | [<AKA "salq">] Shlq of Lit
  | Shrq of Lit
  | Subq of Lit
  | Xorq of Lit
and I_M64dsR64ds =
  | Xchgq
and I_M64s =
  | Nopq
  | Btq of Lit
  | Cmpq of Lit
  | Divq
  | Idivq
  | Imulq
  | Mulq
  | Pushq
  | Testq of Lit
and I_M64sR64d =
  | Cvtsd2siq
  | Cvttsd2siq
  | Cvtss2siq
  | Cvttss2siq
  | Bsfq
  | Bsrq
  | Imulq of Lit
  | Lzcntq
  | Movq
  | Movbeq
  | Popcntq
and I_M64sR64ds =
  | Adcq
  | Addq
  | Andq
  | [<AKA "cmovnbeq,cmova,cmovnbe">] Cmovaq
  | [<AKA "cmovbq,cmovnaeq,cmovc,cmovb,cmovnae">] Cmovcq
  | [<AKA "cmovnleq,cmovg,cmovnle">] Cmovgq
  | [<AKA "cmovngeq,cmovl,cmovnge">] Cmovlq
  | [<AKA "cmovbeq,cmovna,cmovbe">] Cmovnaq
  | [<AKA "cmovnbq,cmovaeq,cmovnc,cmovnb,cmovae">] Cmovncq
  | [<AKA "cmovleq,cmovng,cmovle">] Cmovngq
  | [<AKA "cmovgeq,cmovnl,cmovge">] Cmovnlq
  | [<AKA "cmovno">] Cmovnoq
  | [<AKA "cmovpoq,cmovnp,cmovpo">] Cmovnpq
  | [<AKA "cmovns">] Cmovnsq
  | [<AKA "cmovneq,cmovnz,cmovne">] Cmovnzq
  | [<AKA "cmovo">] Cmovoq
  | [<AKA "cmovpeq,cmovp,cmovpe">] Cmovpq
  | [<AKA "cmovs">] Cmovsq
  | [<AKA "cmoveq,cmovz,cmove">] Cmovzq
  | Imulq
  | Orq
  | Sbbq
  | Subq
  | Xorq
  | Crc32q
and I_M64sR64s =
  | Cmpq
  | Testq
and I_M64sXd =
  | Cvtpi2pd
  | Movddup
  | Movq
  | Movsd
  | Pmovsxbw
  | Pmovsxdq
  | Pmovsxwd
  | Pmovzxbw
  | Pmovzxdq
  | Pmovzxwd
  | Vmovddup
  | Vmovq
  | Vmovsd
  | Vpmovsxbw
  | Vpmovsxdq
  | Vpmovsxwd
  | Vpmovzxbw
  | Vpmovzxdq
  | Vpmovzxwd
and I_M64sXds =
  | Cvtpi2ps
  | Cvtsd2ss
  | Cvtsi2sdq
  | Cvtsi2ssq
  | Addsd
  | Cmpsd of Lit
  | Divsd
  | Maxsd
  | Minsd
  | Movhpd
  | Movhps
  | Movlpd
  | Movlps
  | Mulsd
  | Roundsd of Lit
  | Sqrtsd
  | Subsd
  | Pinsrq of Lit
and I_M64sXs =
  | Comisd
  | Ucomisd
  | Vcomisd
  | Vucomisd
and I_M64sXsXd =
  | Vaddsd
  | Vcmpsd of Lit
  | Vdivsd
  | Vmaxsd
  | Vminsd
  | Vmulsd
  | Vmovlps
  | Vmovlpd
  | Vmovhps
  | Vmovhpd
  | Vroundsd of Lit
  | Vsqrtsd
  | Vsubsd
  | Vpinsrq of Lit
  | Vcvtsd2ss
  | Vcvtsi2sdq
  | Vcvtsi2ssq
and I_M64sXsXsXd =
  | Vfmaddsd
  | Vfmsubsd
  | Vfnmaddsd
  | Vfnmsubsd
and I_M64sYd =
  | Vbroadcastsd
and I_M8d =
  | Movb of Lit
  | [<AKA "seta,setnbe">] Setab
  | [<AKA "setc,setb,setnae">] Setcb
  | [<AKA "setg,setnle">] Setgb
  | [<AKA "setl,setnge">] Setlb
  | [<AKA "setna,setbe">] Setnab
  | [<AKA "setnc,setnb,setae">] Setncb
  | [<AKA "setng,setle">] Setngb
  | [<AKA "setnl,setge">] Setnlb
  | [<AKA "setno">] Setnob
  | [<AKA "setnp,setpo">] Setnpb
  | [<AKA "setns">] Setnsb
  | [<AKA "setnz,setne">] Setnzb
  | [<AKA "seto">] Setob
  | [<AKA "setp,setpe">] Setpb
  | [<AKA "sets">] Setsb
  | [<AKA "setz,sete">] Setzb
and I_M8ds =
  | Adcb of Lit
  | Addb of Lit
  | Andb of Lit
  | Decb
  | Incb
  | Negb
  | Notb
  | Orb of Lit
  | Rclb of Lit
  | Rcrb of Lit
  | Rolb of Lit
  | Rorb of Lit
  | Sarb of Lit
  | Sbbb of Lit
  | [<AKA "salb">] Shlb of Lit
  | Shrb of Lit
  | Subb of Lit
  | Xorb of Lit
and I_M8dsR8ds =
  | Xchgb
and I_M8s =
  | Clflush
  | Cmpb of Lit
  | Divb
  | Idivb
  | Imulb
  | Mulb
  | Prefetch
  | Prefetchnta
  | Prefetcht0
  | Prefetcht1
  | Prefetcht2
  | Prefetchw
  | Testb of Lit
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
  | Adcb
  | Addb
  | Andb
  | Orb
  | Sbbb
  | Subb
  | Xorb
  | Crc32b
and I_M8sR8s =
  | Cmpb
  | Testb
and I_M8sXds =
  | Pinsrb of Lit
and I_M8sXsXd =
  | Vpinsrb of Lit
and I_NM64s =
  | [<AKA "call">] Callq
  | [<AKA "jmp">] Jmpq
and I_NR64s =
  | [<AKA "call">] Callq
  | [<AKA "jmp">] Jmpq
and I_R16d =
  | Popw
  | Movw of Lit
and I_R16ds =
  | Adcw of Lit
  | Addw of Lit
  | Andw of Lit
  | Btcw of Lit
  | Btrw of Lit
  | Btsw of Lit
  | Decw
  | Imulw of Lit
  | Incw
  | Negw
  | Notw
  | Orw of Lit
  | Rclw of Lit
  | Rcrw of Lit
  | Rolw of Lit
  | Rorw of Lit
  | Sarw of Lit
  | Sbbw of Lit
  | [<AKA "salw">] Shlw of Lit
  | Shrw of Lit
  | Subw of Lit
  | Xorw of Lit
and I_R16dsM16ds =
  | Xaddw
  | Xchgw
and I_R16dsR16ds =
  | Xaddw
  | Xchgw
and I_R16s =
  | Btw of Lit
  | Cmpw of Lit
  | Divw
  | Idivw
  | Imulw
  | Mulw
  | Pushw
  | Testw of Lit
  | Nopw
and I_R16sM16d =
  | Movbew
  | Movw
and I_R16sM16ds =
  | Adcw
  | Addw
  | Andw
  | Btcw
  | Btrw
  | Btsw
  | Orw
  | Rclw
  | Rcrw
  | Rolw
  | Rorw
  | Sarw
  | Sbbw
  | [<AKA "salw">] Shlw
  | Shldw of Lit
  | Shrdw of Lit
  | Shrw
  | Subw
  | Xorw
and I_R16sM16s =
  | Btw
  | Cmpw
  | Testw
and I_R16sR16d =
  | Bsfw
  | Bsrw
  | Imulw of Lit
  | Lzcntw
  | Movw
  | Popcntw
and I_R16sR16ds =
  | Adcw
  | Addw
  | Andw
  | Btcw
  | Btrw
  | Btsw
  | Crc32w
  | Imulw
  | Orw
  | Sbbw
  | Shldw of Lit
  | Shrdw of Lit
  | Subw
  | Xorw
and I_R16sR16s =
  | Btw
  | Cmpw
  | Testw
and I_R16sR32d =
  | Movswl
  | Movzwl
and I_R16sR64d =
  | Movswq
  | Movzwq
and I_R16sXds =
  | Pinsrw of Lit
and I_R16sXsXd =
  | Vpinsrw of Lit
and I_R32d =
  | Movl of Lit
  | Leal of M
and I_R32ds =
  | Adcl of Lit
  | Addl of Lit
  | Andl of Lit
  | Bswapl
  | Btcl of Lit
  | Btrl of Lit
  | Btsl of Lit
  | Decl
  | Imull of Lit
  | Incl
  | Negl
  | Notl
  | Orl of Lit
  | Rcll of Lit
  | Rcrl of Lit
  | Roll of Lit
  | Rorl of Lit
  | Sarl of Lit
  | Sbbl of Lit
  | [<AKA "sall">] Shll of Lit
  | Shrl of Lit
  | Subl of Lit
  | Xorl of Lit
and I_R32dsM32ds =
  | Xaddl
  | Xchgl
and I_R32dsR32ds =
  | Xaddl
  | Xchgl
and I_R32s =
  | Btl of Lit
  | Cmpl of Lit
  | Divl
  | Idivl
  | Imull
  | Mull
  | Testl of Lit
  | Nopl
and I_R32sM32d =
  | Movl
  | Movbel
  | Movntil
and I_R32sM32ds =
  | Adcl
  | Addl
  | Andl
  | Btcl
  | Btrl
  | Btsl
  | Cmpxchgl
  | Orl
  | Rcll
  | Rcrl
  | Roll
  | Rorl
  | Sarl
  | Sbbl
  | [<AKA "sall">] Shll
  | Shldl of Lit
  | Shrdl of Lit
  | Shrl
  | Subl
  | Xorl
and I_R32sM32s =
  | Btl
  | Cmpl
  | Testl
and I_R32sR32d =
  | Bsfl
  | Bsrl
  | Imull of Lit
  | Lzcntl
  | Movl
  | Popcntl
and I_R32sR32ds =
  | Adcl
  | Addl
  | Andl
  | Btcl
  | Btrl
  | Btsl
  | Crc32l
  | Imull
  | Orl
  | Sbbl
  | Shldl of Lit
  | Shrdl of Lit
  | Subl
  | Xorl
  | [<AKA "cmovnbel,cmova,cmovnbe">] Cmoval
  | [<AKA "cmovbl,cmovnael,cmovc,cmovb,cmovnae">] Cmovcl
  | [<AKA "cmovnlel,cmovg,cmovnle">] Cmovgl
  | [<AKA "cmovngel,cmovl,cmovnge">] Cmovll
  | [<AKA "cmovbel,cmovna,cmovbe">] Cmovnal
  | [<AKA "cmovnbl,cmovael,cmovnc,cmovnb,cmovae">] Cmovncl
  | [<AKA "cmovlel,cmovng,cmovle">] Cmovngl
  | [<AKA "cmovgel,cmovnl,cmovge">] Cmovnll
  | [<AKA "cmovpol,cmovnp,cmovpo">] Cmovnpl
  | [<AKA "cmovpel,cmovp,cmovpe">] Cmovpl
  | [<AKA "cmovel,cmovz,cmove">] Cmovzl
  | [<AKA "cmovnel,cmovnz,cmovne">] Cmovnzl
  | [<AKA "cmovno">] Cmovnol
  | [<AKA "cmovns">] Cmovnsl
  | [<AKA "cmovo">] Cmovol
  | [<AKA "cmovs">] Cmovsl
and I_R32sR32s =
  | Btl
  | Cmpl
  | Testl
and I_R32sR64d =
  | Movslq
and I_R32sXd =
  | Movd
  | Vmovd
and I_R32sXds =
  | Cvtsi2sdl
  | Cvtsi2ssl
  | Pinsrd of Lit
and I_R32sXsXd =
  | Vcvtsi2sdl
  | Vcvtsi2ssl
  | Vpinsrd of Lit
and I_R64d =
  | Leaq of M
  | Movq of Lit
  | Movabsq of Lit
  | Popq
and I_R64ds =
  | Adcq of Lit
  | Addq of Lit
  | Andq of Lit
  | Bswapq
  | Btcq of Lit
  | Btrq of Lit
  | Btsq of Lit
  | Decq
  | Imulq of Lit
  | Incq
  | Negq
  | Notq
  | Orq of Lit
  | Rclq of Lit
  | Rcrq of Lit
  | Rolq of Lit
  | Rorq of Lit
  | Sarq of Lit
  | Sbbq of Lit
  | [<AKA "salq">] Shlq of Lit
  | Shrq of Lit
  | Subq of Lit
  | Xorq of Lit
and I_R64dsM64ds =
  | Xaddq
  | Xchgq
and I_R64dsR64ds =
  | Xaddq
  | Xchgq
and I_R64s =
  | Btq of Lit
  | Cmpq of Lit
  | Divq
  | Idivq
  | Imulq
  | Mulq
  | Pushq
  | Testq of Lit
  | Nopq
and I_R64sM64d =
  | Movq
  | Movbeq
  | Movntiq
and I_R64sM64ds =
  | Adcq
  | Addq
  | Andq
  | Btcq
  | Btrq
  | Btsq
  | Cmpxchgq
  | Orq
  | Rclq
  | Rcrq
  | Rolq
  | Rorq
  | Sarq
  | Sbbq
  | [<AKA "salq">] Shlq
  | Shldq of Lit
  | Shrdq of Lit
  | Shrq
  | Subq
  | Xorq
and I_R64sM64s =
  | Btq
  | Cmpq
  | Testq
and I_R64sR64d =
  | Bsfq
  | Bsrq
  | Imulq of Lit
  | Lzcntq
  | Movq
  | Popcntq
and I_R64sR64ds =
  | Adcq
  | Addq
  | Andq
  | Btcq
  | Btrq
  | Btsq
  | Crc32q
  | Imulq
  | Orq
  | Sbbq
  | Shldq of Lit
  | Shrdq of Lit
  | Subq
  | Xorq
  | [<AKA "cmovnbeq,cmova,cmovnbe">] Cmovaq
  | [<AKA "cmovbq,cmovnaeq,cmovc,cmovb,cmovnae">] Cmovcq
  | [<AKA "cmovnleq,cmovg,cmovnle">] Cmovgq
  | [<AKA "cmovngeq,cmovl,cmovnge">] Cmovlq
  | [<AKA "cmovbeq,cmovna,cmovbe">] Cmovnaq
  | [<AKA "cmovnbq,cmovaeq,cmovnc,cmovnb,cmovae">] Cmovncq
  | [<AKA "cmovleq,cmovng,cmovle">] Cmovngq
  | [<AKA "cmovgeq,cmovnl,cmovge">] Cmovnlq
  | [<AKA "cmovpoq,cmovnp,cmovpo">] Cmovnpq
  | [<AKA "cmovpeq,cmovp,cmovpe">] Cmovpq
  | [<AKA "cmoveq,cmovz,cmove">] Cmovzq
  | [<AKA "cmovneq,cmovnz,cmovne">] Cmovnzq
  | [<AKA "cmovno">] Cmovnoq
  | [<AKA "cmovns">] Cmovnsq
  | [<AKA "cmovo">] Cmovoq
  | [<AKA "cmovs">] Cmovsq
and I_R64sR64s =
  | Btq
  | Cmpq
  | Testq
and I_R64sXd =
  | Movd
  | Movq
  | Vmovd
  | Vmovq
and I_R64sXds =
  | Cvtsi2sdq
  | Cvtsi2ssq
  | Pinsrq of Lit
and I_R64sXsXd =
  | Vcvtsi2sdq
  | Vcvtsi2ssq
  | Vpinsrq of Lit
and I_R8d =
  | Movb of Lit
  | [<AKA "seta,setnbe">] Setab
  | [<AKA "setc,setb,setnae">] Setcb
  | [<AKA "setg,setnle">] Setgb
  | [<AKA "setl,setnge">] Setlb
  | [<AKA "setna,setbe">] Setnab
  | [<AKA "setnc,setnb,setae">] Setncb
  | [<AKA "setng,setle">] Setngb
  | [<AKA "setnl,setge">] Setnlb
  | [<AKA "setnp,setpo">] Setnpb
  | [<AKA "setp,setpe">] Setpb
  | [<AKA "setz,sete">] Setzb
  | [<AKA "setnz,setne">] Setnzb
  | [<AKA "setno">] Setnob
  | [<AKA "setns">] Setnsb
  | [<AKA "seto">] Setob
  | [<AKA "sets">] Setsb
and I_R8ds =
  | Adcb of Lit
  | Addb of Lit
  | Andb of Lit
  | Decb
  | Incb
  | Negb
  | Notb
  | Orb of Lit
  | Rclb of Lit
  | Rcrb of Lit
  | Rolb of Lit
  | Rorb of Lit
  | Sarb of Lit
  | Sbbb of Lit
  | [<AKA "salb">] Shlb of Lit
  | Shrb of Lit
  | Subb of Lit
  | Xorb of Lit
and I_R8dsM8ds =
  | Xaddb
  | Xchgb
and I_R8dsR8ds =
  | Xaddb
  | Xchgb
and I_R8s =
  | Cmpb of Lit
  | Divb
  | Idivb
  | Imulb
  | Mulb
  | Testb of Lit
and I_R8sM8d =
  | Movb
and I_R8sM8ds =
  | Adcb
  | Addb
  | Andb
  | Orb
  | Rclb
  | Rcrb
  | Rolb
  | Rorb
  | Sarb
  | Sbbb
  | [<AKA "salb">] Shlb
  | Shrb
  | Subb
  | Xorb
and I_R8sM8s =
  | Cmpb
  | Testb
and I_R8sR16d =
  | Movsbw
  | Movzbw
and I_R8sR16ds =
  | Rclw
  | Rcrw
  | Rolw
  | Rorw
  | Sarw
  | [<AKA "salw">] Shlw
  | Shrw
and I_R8sR16sM16ds =
  | Shldw
  | Shrdw
and I_R8sR16sR16ds =
  | Shldw
  | Shrdw
and I_R8sR32d =
  | Movsbl
  | Movzbl
and I_R8sR32ds =
  | Rcll
  | Rcrl
  | Roll
  | Rorl
  | Sarl
  | [<AKA "sall">] Shll
  | Shrl
and I_R8sR32sM32ds =
  | Shldl
  | Shrdl
and I_R8sR32sR32ds =
  | Shldl
  | Shrdl
and I_R8sR64d =
  | Movsbq
  | Movzbq
and I_R8sR64ds =
  | Rclq
  | Rcrq
  | Rolq
  | Rorq
  | Sarq
  | [<AKA "salq">] Shlq
  | Shrq
and I_R8sR64sM64ds =
  | Shldq
  | Shrdq
and I_R8sR64sR64ds =
  | Shldq
  | Shrdq
and I_R8sR8d =
  | Movb
and I_R8sR8ds =
  | Adcb
  | Addb
  | Andb
  | Crc32b
  | Orb
  | Rclb
  | Rcrb
  | Rolb
  | Rorb
  | Sarb
  | Sbbb
  | [<AKA "salb">] Shlb
  | [<AKA "shrb">] Shr
  | [<AKA "subb">] Sub
  | [<AKA "xorb">] Xor
and I_R8sR8s =
  | Cmpb
  | Testb
and I_R8sXds =
  | Pinsrb of Lit
and I_R8sXsXd =
  | Vpinsrb of Lit
and I_V0 =
  | Vzeroall
  | Vzeroupper
and I_Xds =
  | Psrlw of Lit
  | Extrq of Lit * Lit
  | Pslld of Lit
  | Pslldq of Lit
  | Psllq of Lit
  | Psllw of Lit
  | Psrad of Lit
  | Psraw of Lit
  | Psrld of Lit
  | Psrldq of Lit
  | Psrlq of Lit
and I_XsM128d =
  | Movapd
  | Movaps
  | Movdqa
  | Movdqu
  | Movntdq
  | Movntdqa
  | Movntpd
  | Movntps
  | Movupd
  | Movups
  | Vmovapd
  | Vmovaps
  | Vmovdqa
  | Vmovdqu
  | Vmovntdq
  | Vmovntdqa
  | Vmovntpd
  | Vmovntps
  | Vmovupd
  | Vmovups
and I_XsM128sXd =
  | Vprotb
  | Vprotd
  | Vprotq
  | Vprotw
  | Vpshab
  | Vpshad
  | Vpshaq
  | Vpshaw
  | Vpshlb
  | Vpshld
  | Vpshlq
  | Vpshlw
and I_XsM128sXsXd =
  | Vblendvpd
  | Vblendvps
  | Vfmaddpd
  | Vfmaddps
  | Vfmaddsubpd
  | Vfmaddsubps
  | Vfmsubaddpd
  | Vfmsubaddps
  | Vfmsubpd
  | Vfmsubps
  | Vfnmaddpd
  | Vfnmaddps
  | Vfnmsubpd
  | Vfnmsubps
  | Vpblendvb
  | Vpblendw of Lit
  | Vpcmov
  | Vpermil2pd of Lit
  | Vpermil2ps of Lit
  | Vpmacsdd
  | Vpmacsdqh
  | Vpmacsdql
  | Vpmacssdd
  | Vpmacssdqh
  | Vpmacssdql
  | Vpmacsswd
  | Vpmacssww
  | Vpmacswd
  | Vpmacsww
  | Vpmadcsswd
  | Vpmadcswd
  | Vpperm
and I_XsM16d =
  | Pextrw of Lit
  | Vpextrw of Lit
and I_XsM32d =
  | Extractps of Lit
  | Vextractps of Lit
  | Movd
  | Vmovd
  | Movntss
  | Movss
  | Vmovss
  | Pextrd of Lit
  | Vpextrd of Lit
and I_XsM32sXsXd =
  | Vfmaddss
  | Vfmsubss
  | Vfnmaddss
  | Vfnmsubss
and I_XsM64d =
  | Movhpd
  | Movhps
  | Movlpd
  | Movlps
  | Movq
  | Movsd
  | Vmovhpd
  | Vmovhps
  | Vmovlpd
  | Vmovlps
  | Movntsd
  | Vmovq
  | Vmovsd
  | Pextrq of Lit
  | Vpextrq of Lit
and I_XsM64sXsXd =
  | Vfmaddsd
  | Vfmsubsd
  | Vfnmaddsd
  | Vfnmsubsd
and I_XsM8d =
  | Pextrb of Lit
  | Vpextrb of Lit
and I_XsR32d =
  | Cvtsd2sil
  | Cvtss2sil
  | Cvttsd2sil
  | Cvttss2sil
  | Extractpsl of Lit
  | Movd
  | Movmskpdl
  | Movmskpsl
  | Pextrb of Lit
  | Pextrd of Lit
  | Pextrw of Lit
  | Pmovmskbl
  | Vcvtsd2sil
  | Vcvtss2sil
  | Vcvttsd2sil
  | Vcvttss2sil
  | Vextractpsl of Lit
  | Vmovd
  | Vmovmskpdl
  | Vmovmskpsl
  | Vpextrb of Lit
  | Vpextrd of Lit
  | Vpextrw of Lit
  | Vpmovmskbl
and I_XsR64d =
  | Cvtsd2siq
  | Cvtss2siq
  | Cvttsd2siq
  | Cvttss2siq
  | Extractpsq of Lit
  | Movd
  | Movmskpdq
  | Movmskpsq
  | Movq
  | Pextrb of Lit
  | Pextrq of Lit
  | Pextrw of Lit
  | Pmovmskbq
  | Vcvtsd2siq
  | Vcvtss2siq
  | Vcvttsd2siq
  | Vcvttss2siq
  | Vextractpsq of Lit
  | Vmovd
  | Vmovmskpdq
  | Vmovmskpsq
  | Vmovq
  | Vpextrb of Lit
  | Vpextrq of Lit
  | Vpextrw of Lit
  | Vpmovmskbq
and I_XsXd =
  | Cvtdq2pd
  | Cvtdq2ps
  | Cvtpd2dq
  | Cvtpd2ps
  | Cvtps2dq
  | Cvtps2pd
  | Cvttpd2dq
  | Cvttps2dq
  | Movapd
  | Movaps
  | Movdqa
  | Movdqu
  | Movq
  | Movupd
  | Movups
  | Pshufd of Lit
  | Pshufhw of Lit
  | Pshuflw of Lit
  | Rcpps
  | Rsqrtps
  | Sqrtpd
  | Sqrtps
  | Aesimc
  | Aeskeygenassist of Lit
  | Vcvtdq2pd
  | Vcvtdq2ps
  | Vcvtpd2dq
  | Vcvtpd2ps
  | Vcvtps2dq
  | Vcvtps2pd
  | Vcvttpd2dq
  | Vcvttps2dq
  | Vmovapd
  | Vmovaps
  | Vmovddup
  | Vmovdqa
  | Vmovdqu
  | Vmovq
  | Vmovshdup
  | Vmovsldup
  | Vmovupd
  | Vmovups
  | Vpabsb
  | Vpabsd
  | Vpabsw
  | Vpermilpd of Lit
  | Vpermilps of Lit
  | Vphminposuw
  | Vpmovsxbd
  | Vpmovsxbq
  | Vpmovsxbw
  | Vpmovsxdq
  | Vpmovsxwd
  | Vpmovsxwq
  | Vpmovzxbd
  | Vpmovzxbq
  | Vpmovzxbw
  | Vpmovzxdq
  | Vpmovzxwd
  | Vpmovzxwq
  | Vpshufd of Lit
  | Vpshufhw of Lit
  | Vpshuflw of Lit
  | Vpslld of Lit
  | Vpslldq of Lit
  | Vpsllq of Lit
  | Vpsllw of Lit
  | Vpsrad of Lit
  | Vpsraw of Lit
  | Vpsrld of Lit
  | Vpsrldq of Lit
  | Vpsrlq of Lit
  | Vpsrlw of Lit
  | Vrcpps
  | Vroundpd of Lit
  | Vroundps of Lit
  | Vrsqrtps
  | Vsqrtpd
  | Vsqrtps
  | Vaesimc
  | Vaeskeygenassist of Lit
  | Movddup
  | Movshdup
  | Movsldup
  | Phminposuw
  | Pmovsxbd
  | Pmovsxbq
  | Pmovsxbw
  | Pmovsxdq
  | Pmovsxwd
  | Pmovsxwq
  | Pmovzxbd
  | Pmovzxbq
  | Pmovzxbw
  | Pmovzxdq
  | Pmovzxwd
  | Pmovzxwq
  | Roundpd of Lit
  | Roundps of Lit
  | Pabsb
  | Pabsd
  | Pabsw
  | Vfrczpd
  | Vfrczps
  | Vfrczsd
  | Vfrczss
  | Vphaddbd
  | Vphaddbq
  | Vphaddbw
  | Vphadddq
  | Vphaddubd
  | Vphaddubq
  | Vphaddubw
  | Vphaddudq
  | Vphadduwd
  | Vphadduwq
  | Vphaddwd
  | Vphaddwq
  | Vphsubbw
  | Vphsubdq
  | Vphsubwd
  | Vprotb of Lit
  | Vprotd of Lit
  | Vprotq of Lit
  | Vprotw of Lit
and I_XsXds =
  | Addpd
  | Addps
  | Addsd
  | Addss
  | Andnpd
  | Andnps
  | Andpd
  | Andps
  | Cmppd of Lit
  | Cmpps of Lit
  | Cmpsd of Lit
  | Cmpss of Lit
  | Cvtsd2ss
  | Cvtss2sd
  | Divpd
  | Divps
  | Divsd
  | Divss
  | Maxpd
  | Maxps
  | Maxsd
  | Maxss
  | Minpd
  | Minps
  | Minsd
  | Minss
  | Movhlps
  | Movlhps
  | Movsd
  | Movss
  | Mulpd
  | Mulps
  | Mulsd
  | Mulss
  | Orpd
  | Orps
  | Packssdw
  | Packsswb
  | Packuswb
  | Paddb
  | Paddd
  | Paddq
  | Paddsb
  | Paddsw
  | Paddusb
  | Paddusw
  | Paddw
  | Pand
  | Pandn
  | Pavgb
  | Pavgw
  | Pcmpeqb
  | Pcmpeqd
  | Pcmpeqw
  | Pcmpgtb
  | Pcmpgtd
  | Pcmpgtw
  | Pmaddwd
  | Pmaxsw
  | Pmaxub
  | Pminsw
  | Pminub
  | Pmulhuw
  | Pmulhw
  | Pmullw
  | Pmuludq
  | Por
  | Psadbw
  | Pslld
  | Psllq
  | Psllw
  | Psrad
  | Psraw
  | Psrld
  | Psrlq
  | Psrlw
  | Psubb
  | Psubd
  | Psubq
  | Psubsb
  | Psubsw
  | Psubusb
  | Psubusw
  | Psubw
  | Punpckhbw
  | Punpckhdq
  | Punpckhqdq
  | Punpckhwd
  | Punpcklbw
  | Punpckldq
  | Punpcklqdq
  | Punpcklwd
  | Pxor
  | Rcpss
  | Rsqrtss
  | Shufpd of Lit
  | Shufps of Lit
  | Sqrtsd
  | Sqrtss
  | Subpd
  | Subps
  | Subsd
  | Subss
  | Unpckhpd
  | Unpckhps
  | Unpcklpd
  | Unpcklps
  | Xorpd
  | Xorps
  | Aesdec
  | Aesdeclast
  | Aesenc
  | Aesenclast
  | Pclmulqdq of Lit
  | Addsubpd
  | Addsubps
  | Haddpd
  | Haddps
  | Hsubpd
  | Hsubps
  | Blendpd of Lit
  | Blendps of Lit
  | Dppd of Lit
  | Dpps of Lit
  | Insertps of Lit
  | Mpsadbw of Lit
  | Packusdw
  | Pblendw of Lit
  | Pcmpeqq
  | Pmaxsb
  | Pmaxsd
  | Pmaxud
  | Pmaxuw
  | Pminsb
  | Pminsd
  | Pminud
  | Pminuw
  | Pmuldq
  | Pmulld
  | Roundsd of Lit
  | Roundss of Lit
  | Blendvpd
  | Blendvps
  | Pblendvb
  | Pcmpgtq
  | Extrq
  | Insertq
  | [<AKA "insertq">] Insertq_ of Lit * Lit
  | Palignr of Lit
  | Phaddd
  | Phaddsw
  | Phaddw
  | Phsubd
  | Phsubsw
  | Phsubw
  | Pmaddubsw
  | Pmulhrsw
  | Pshufb
  | Psignb
  | Psignd
  | Psignw
and I_XsXs =
  | Comisd
  | Comiss
  | Ucomisd
  | Ucomiss
  | Maskmovdqu
  | Vptest
  | Vtestpd
  | Vtestps
  | Vcomisd
  | Vcomiss
  | Vucomisd
  | Vucomiss
  | Vpcmpistri
  | Vpcmpistrm
  | Vpcmpestri
  | Vpcmpestrm
  | Vmaskmovdqu
  | Ptest
  | Pcmpistri
  | Pcmpistrm
  | Pcmpestri
  | Pcmpestrm
and I_XsXsM128ds =
  | Vmaskmovpd
  | Vmaskmovps
and I_XsXsXd =
  | Vaddpd
  | Vaddps
  | Vaddsd
  | Vaddss
  | Vaddsubpd
  | Vaddsubps
  | Vandnpd
  | Vandnps
  | Vandpd
  | Vandps
  | Vblendpd of Lit
  | Vblendps of Lit
  | Vcmppd of Lit
  | Vcmpps of Lit
  | Vcmpsd of Lit
  | Vcmpss of Lit
  | Vcvtsd2ss
  | Vcvtss2sd
  | Vdivpd
  | Vdivps
  | Vdivsd
  | Vdivss
  | Vdppd of Lit
  | Vdpps of Lit
  | Vhaddpd
  | Vhaddps
  | Vhsubpd
  | Vhsubps
  | Vinsertps of Lit
  | Vmaxpd
  | Vmaxps
  | Vmaxsd
  | Vmaxss
  | Vminpd
  | Vminps
  | Vminsd
  | Vminss
  | Vmovhlps
  | Vmovlhps
  | Vmovsd
  | Vmovss
  | Vmpsadbw of Lit
  | Vmulpd
  | Vmulps
  | Vmulsd
  | Vmulss
  | Vorpd
  | Vorps
  | Vpackssdw
  | Vpacksswb
  | Vpackusdw
  | Vpackuswb
  | Vpaddb
  | Vpaddd
  | Vpaddq
  | Vpaddsb
  | Vpaddsw
  | Vpaddusb
  | Vpaddusw
  | Vpaddw
  | Vpalignr of Lit
  | Vpand
  | Vpandn
  | Vpavgb
  | Vpavgw
  | Vpcmpeqb
  | Vpcmpeqd
  | Vpcmpeqq
  | Vpcmpeqw
  | Vpcmpgtb
  | Vpcmpgtd
  | Vpcmpgtq
  | Vpcmpgtw
  | Vpermilpd
  | Vpermilps
  | Vphaddd
  | Vphaddsw
  | Vphaddw
  | Vphsubd
  | Vphsubsw
  | Vphsubw
  | Vpmaddubsw
  | Vpmaddwd
  | Vpmaxsb
  | Vpmaxsd
  | Vpmaxsw
  | Vpmaxub
  | Vpmaxud
  | Vpmaxuw
  | Vpminsb
  | Vpminsd
  | Vpminsw
  | Vpminub
  | Vpminud
  | Vpminuw
  | Vpmuldq
  | Vpmulhrsw
  | Vpmulhuw
  | Vpmulhw
  | Vpmulld
  | Vpmullw
  | Vpmuludq
  | Vpor
  | Vpsadbw
  | Vpshufb
  | Vpsignb
  | Vpsignd
  | Vpsignw
  | Vpslld
  | Vpsllq
  | Vpsllw
  | Vpsrad
  | Vpsraw
  | Vpsrld
  | Vpsrlq
  | Vpsrlw
  | Vpsubb
  | Vpsubd
  | Vpsubq
  | Vpsubsb
  | Vpsubsw
  | Vpsubusb
  | Vpsubusw
  | Vpsubw
  | Vpunpckhbw
  | Vpunpckhdq
  | Vpunpckhqdq
  | Vpunpckhwd
  | Vpunpcklbw
  | Vpunpckldq
  | Vpunpcklqdq
  | Vpunpcklwd
  | Vpxor
  | Vrcpss
  | Vroundsd of Lit
  | Vroundss of Lit
  | Vrsqrtss
  | Vshufpd of Lit
  | Vshufps of Lit
  | Vsqrtsd
  | Vsqrtss
  | Vsubpd
  | Vsubps
  | Vsubsd
  | Vsubss
  | Vunpckhpd
  | Vunpckhps
  | Vunpcklpd
  | Vunpcklps
  | Vxorpd
  | Vxorps
  | Vaesdec
  | Vaesdeclast
  | Vaesenc
  | Vaesenclast
  | Vpclmulqdq of Lit
  | Vpcomb of Lit
  | Vpcomd of Lit
  | Vpcomq of Lit
  | Vpcomub of Lit
  | Vpcomud of Lit
  | Vpcomuq of Lit
  | Vpcomuw of Lit
  | Vpcomw of Lit
  | Vprotb
  | Vprotd
  | Vprotq
  | Vprotw
  | Vpshab
  | Vpshad
  | Vpshaq
  | Vpshaw
  | Vpshlb
  | Vpshld
  | Vpshlq
  | Vpshlw
and I_XsXsXsXd =
  | Vblendvpd
  | Vblendvps
  | Vpblendvb
  | Vpblendw of Lit
  | Vfmaddpd
  | Vfmaddps
  | Vfmaddsd
  | Vfmaddss
  | Vfmaddsubpd
  | Vfmaddsubps
  | Vfmsubaddpd
  | Vfmsubaddps
  | Vfmsubpd
  | Vfmsubps
  | Vfmsubsd
  | Vfmsubss
  | Vfnmaddpd
  | Vfnmaddps
  | Vfnmaddsd
  | Vfnmaddss
  | Vfnmsubpd
  | Vfnmsubps
  | Vfnmsubsd
  | Vfnmsubss
  | Vpcmov
  | Vpermil2pd of Lit
  | Vpermil2ps of Lit
  | Vpmacsdd
  | Vpmacsdqh
  | Vpmacsdql
  | Vpmacssdd
  | Vpmacssdqh
  | Vpmacssdql
  | Vpmacsswd
  | Vpmacssww
  | Vpmacswd
  | Vpmacsww
  | Vpmadcsswd
  | Vpmadcswd
  | Vpperm
and I_XsYsYd =
  | Vinsertf128 of Lit
and I_YsM128d =
  | Vextractf128 of Lit
and I_YsM256d =
  | Vmovapd
  | Vmovaps
  | Vmovdqa
  | Vmovdqu
  | Vmovntdq
  | Vmovntpd
  | Vmovntps
  | Vmovupd
  | Vmovups
and I_YsR32d =
  | Vmovmskpdl
  | Vmovmskpsl
and I_YsR64d =
  | Vmovmskpdq
  | Vmovmskpsq
and I_YsXd =
  | Vextractf128 of Lit
and I_YsYd =
  | Vmovddup
  | Vmovapd
  | Vmovaps
  | Vmovdqa
  | Vmovdqu
  | Vmovupd
  | Vmovups
  | Vrcpps
  | Vroundpd of Lit
  | Vroundps of Lit
  | Vrsqrtps
  | Vpermilpd of Lit
  | Vpermilps of Lit
and I_YsYsYd =
  | Vperm2f128 of Lit
  | Vpermilpd
  | Vpermilps
  | Vaddpd
  | Vaddps
  | Vaddsubpd
  | Vaddsubps
  | Vandnpd
  | Vandnps
  | Vandpd
  | Vandps
  | Vblendpd of Lit
  | Vblendps of Lit
  | Vcmppd of Lit
  | Vcmpps of Lit
  | Vdivpd
  | Vdivps
  | Vdppd of Lit
  | Vdpps of Lit
  | Vhaddpd
  | Vhaddps
  | Vhsubpd
  | Vhsubps
  | Vmaxpd
  | Vmaxps
  | Vminpd
  | Vminps
  | Vmulpd
  | Vmulps
  | Vorpd
  | Vorps
  | Vshufpd of Lit
  | Vshufps of Lit
  | Vsubpd
  | Vsubps
  | Vunpckhpd
  | Vunpckhps
  | Vunpcklpd
  | Vunpcklps
  | Vxorpd
  | Vxorps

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
