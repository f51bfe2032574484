/*
 * Decodes JSON values into X64instr.Instr cases, with one nested FSharpFunc subclass per
 * instruction shape. The shapes cover register pairs, single memory operands, register-to-memory
 * forms and mixed register widths from 8 to 64 bits. Each class receives two function values
 * through its constructor: a form decoder and an operands decoder. Its Invoke passes element 1 of
 * the incoming value to the form decoder and element 2 to the operands decoder, then wraps both
 * results in the Instr case of the same shape. None of these classes reads element 0, and none
 * keeps any state beyond its two fields.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Value = DataFormats.JSON.Value;

public static partial class AstIO
{
    /// <summary>
    /// Builds the R8sR8s case. As an FSharpFunc subclass, an instance can be passed wherever F#
    /// code expects a function from Value to Instr. Serializable opts it into runtime
    /// serialization, which also has to serialize the two function objects in its fields, so both
    /// must themselves be serializable for that to succeed.
    /// </summary>
    [Serializable]
    internal class Reg8sReg8sDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        /// <summary>
        /// Decodes element 1 of the input; the result becomes the first argument of the Instr case.
        /// The field is public and writable, so assigning a new decoder after construction changes
        /// how every later Invoke decodes.
        /// </summary>
        public FSharpFunc<Value, X64instr.I_R8sR8s> Reg8sReg8sForm;
        /// <summary>
        /// Decodes element 2 into an Iargs_S_S whose two type arguments are both R8, matching what
        /// NewR8sR8s takes as its second argument.
        /// </summary>
        public FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.R8, X64instr.R8>> Reg8sReg8sOperands;

        /// <summary>
        /// Only stores the two decoders and checks neither of them. A null passed here is not
        /// caught until the first Invoke, where calling Invoke on the null field throws
        /// NullReferenceException.
        /// </summary>
        internal Reg8sReg8sDecoder(FSharpFunc<Value, X64instr.I_R8sR8s> _Reg8sReg8sForm, FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.R8, X64instr.R8>> _Reg8sReg8sOperands)
            : base()
        {
            this.Reg8sReg8sForm = _Reg8sReg8sForm;
            this.Reg8sReg8sOperands = _Reg8sReg8sOperands;
        }

        /// <summary>
        /// C# evaluates arguments left to right, so the form decoder runs before the operands
        /// decoder; if the first one throws, the second is never called. For a three-element array
        /// [a, b, c], a is skipped, b goes to the form decoder and c to the operands decoder.
        /// </summary>
        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR8sR8s(this.Reg8sReg8sForm.Invoke(x[1]), this.Reg8sReg8sOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// The same two-step decode at 16-bit register width: the form decoder must produce I_R16sR16s
    /// and the operands decoder an Iargs_S_S over two R16 values.
    /// </summary>
    [Serializable]
    internal class Reg16sReg16sDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R16sR16s> Reg16sReg16sForm;
        public FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.R16, X64instr.R16>> Reg16sReg16sOperands;

        internal Reg16sReg16sDecoder(FSharpFunc<Value, X64instr.I_R16sR16s> _Reg16sReg16sForm, FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.R16, X64instr.R16>> _Reg16sReg16sOperands)
            : base()
        {
            // Stored as given; the constructor's parameter types are the only check that each
            // decoder has the right shape.
            this.Reg16sReg16sForm = _Reg16sReg16sForm;
            this.Reg16sReg16sOperands = _Reg16sReg16sOperands;
        }

        /// <summary>
        /// The indices are fixed by position, so every input decoded here must hold the form at
        /// index 1 and the operands at index 2.
        /// </summary>
        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR16sR16s(this.Reg16sReg16sForm.Invoke(x[1]), this.Reg16sReg16sOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// The 32-bit counterpart. Only the type arguments differ from the 8-bit and 16-bit classes:
    /// I_R32sR32s for the form and Iargs_S_S over R32 for the operands.
    /// </summary>
    [Serializable]
    internal class Reg32sReg32sDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R32sR32s> Reg32sReg32sForm;
        public FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.R32, X64instr.R32>> Reg32sReg32sOperands;

        internal Reg32sReg32sDecoder(FSharpFunc<Value, X64instr.I_R32sR32s> _Reg32sReg32sForm, FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.R32, X64instr.R32>> _Reg32sReg32sOperands)
            : base()
        {
            this.Reg32sReg32sForm = _Reg32sReg32sForm;
            this.Reg32sReg32sOperands = _Reg32sReg32sOperands;
        }

        /// <summary>
        /// The result depends only on the two decoder outputs; no field changes, so the same
        /// instance can decode many values.
        /// </summary>
        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR32sR32s(this.Reg32sReg32sForm.Invoke(x[1]), this.Reg32sReg32sOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// The 64-bit counterpart, producing the R64sR64s case from an I_R64sR64s form and an Iargs_S_S
    /// over two R64 values.
    /// </summary>
    [Serializable]
    internal class Reg64sReg64sDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R64sR64s> Reg64sReg64sForm;
        public FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.R64, X64instr.R64>> Reg64sReg64sOperands;

        internal Reg64sReg64sDecoder(FSharpFunc<Value, X64instr.I_R64sR64s> _Reg64sReg64sForm, FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.R64, X64instr.R64>> _Reg64sReg64sOperands)
            : base()
        {
            this.Reg64sReg64sForm = _Reg64sReg64sForm;
            this.Reg64sReg64sOperands = _Reg64sReg64sOperands;
        }

        /// <summary>
        /// Whatever the operands decoder returns is placed into the case unchanged; any validation
        /// of the register values is left to the two decoders.
        /// </summary>
        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR64sR64s(this.Reg64sReg64sForm.Invoke(x[1]), this.Reg64sReg64sOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// A single-operand shape. The operands type Iargs_S has only one type argument, M8, rather
    /// than a pair, yet the input is still read at indices 1 and 2 just as in the two-operand
    /// decoders.
    /// </summary>
    [Serializable]
    internal class Mem8sDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_M8s> Mem8sForm;
        /// <summary>
        /// Yields one M8 wrapped in Iargs_S. A decoder built for a pair type cannot be stored here,
        /// because the generic types differ.
        /// </summary>
        public FSharpFunc<Value, X64instr.Iargs_S<X64instr.M8>> Mem8sOperands;

        internal Mem8sDecoder(FSharpFunc<Value, X64instr.I_M8s> _Mem8sForm, FSharpFunc<Value, X64instr.Iargs_S<X64instr.M8>> _Mem8sOperands)
            : base()
        {
            this.Mem8sForm = _Mem8sForm;
            this.Mem8sOperands = _Mem8sOperands;
        }

        /// <summary>
        /// An input laid out like the register-pair inputs, [a, b, c], decodes the same way: b
        /// becomes the I_M8s form and c the Iargs_S over M8.
        /// </summary>
        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewM8s(this.Mem8sForm.Invoke(x[1]), this.Mem8sOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// The 16-bit memory-only shape, producing NewM16s from an I_M16s form and an Iargs_S over M16.
    /// </summary>
    [Serializable]
    internal class Mem16sDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_M16s> Mem16sForm;
        public FSharpFunc<Value, X64instr.Iargs_S<X64instr.M16>> Mem16sOperands;

        internal Mem16sDecoder(FSharpFunc<Value, X64instr.I_M16s> _Mem16sForm, FSharpFunc<Value, X64instr.Iargs_S<X64instr.M16>> _Mem16sOperands)
            : base()
        {
            this.Mem16sForm = _Mem16sForm;
            this.Mem16sOperands = _Mem16sOperands;
        }

        /// <summary>
        /// The form decoder finishes before the operands decoder starts, so if the form decoder
        /// throws, the operands decoder never runs.
        /// </summary>
        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewM16s(this.Mem16sForm.Invoke(x[1]), this.Mem16sOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// The 32-bit memory-only shape: the form decoder produces I_M32s and the operands decoder an
    /// Iargs_S over M32.
    /// </summary>
    [Serializable]
    internal class Mem32sDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_M32s> Mem32sForm;
        public FSharpFunc<Value, X64instr.Iargs_S<X64instr.M32>> Mem32sOperands;

        internal Mem32sDecoder(FSharpFunc<Value, X64instr.I_M32s> _Mem32sForm, FSharpFunc<Value, X64instr.Iargs_S<X64instr.M32>> _Mem32sOperands)
            : base()
        {
            this.Mem32sForm = _Mem32sForm;
            this.Mem32sOperands = _Mem32sOperands;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewM32s(this.Mem32sForm.Invoke(x[1]), this.Mem32sOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// The 64-bit memory-only shape, the last of the Iargs_S group; it builds NewM64s.
    /// </summary>
    [Serializable]
    internal class Mem64sDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_M64s> Mem64sForm;
        public FSharpFunc<Value, X64instr.Iargs_S<X64instr.M64>> Mem64sOperands;

        internal Mem64sDecoder(FSharpFunc<Value, X64instr.I_M64s> _Mem64sForm, FSharpFunc<Value, X64instr.Iargs_S<X64instr.M64>> _Mem64sOperands)
            : base()
        {
            this.Mem64sForm = _Mem64sForm;
            this.Mem64sOperands = _Mem64sOperands;
        }

        /// <summary>
        /// Elements 1 and 2 are each decoded exactly once per call, with nothing cached between
        /// calls.
        /// </summary>
        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewM64s(this.Mem64sForm.Invoke(x[1]), this.Mem64sOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// The first of the S_D shapes. The operands decoder returns Iargs_S_D rather than Iargs_S_S,
    /// and the distinct generic types stop a decoder of one family from being passed to a class of
    /// the other at compile time.
    /// </summary>
    [Serializable]
    internal class Reg8sReg8dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R8sR8d> Reg8sReg8dForm;
        /// <summary>
        /// The type arguments follow the order of the class name: the first R8 fills the S slot and
        /// the second R8 fills the D slot.
        /// </summary>
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R8, X64instr.R8>> Reg8sReg8dOperands;

        internal Reg8sReg8dDecoder(FSharpFunc<Value, X64instr.I_R8sR8d> _Reg8sReg8dForm, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R8, X64instr.R8>> _Reg8sReg8dOperands)
            : base()
        {
            this.Reg8sReg8dForm = _Reg8sReg8dForm;
            this.Reg8sReg8dOperands = _Reg8sReg8dOperands;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            // The form at index 1 and the operands at index 2 are combined into NewR8sR8d without
            // any check that the two agree.
            return X64instr.Instr.NewR8sR8d(this.Reg8sReg8dForm.Invoke(x[1]), this.Reg8sReg8dOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// Mixed widths: Iargs_S_D takes R8 as its first type argument and R16 as its second, in the
    /// same order as the class name, so the two operands are decoded as different register types.
    /// </summary>
    [Serializable]
    internal class Reg8sReg16dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R8sR16d> Reg8sReg16dForm;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R8, X64instr.R16>> Reg8sReg16dOperands;

        internal Reg8sReg16dDecoder(FSharpFunc<Value, X64instr.I_R8sR16d> _Reg8sReg16dForm, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R8, X64instr.R16>> _Reg8sReg16dOperands)
            : base()
        {
            this.Reg8sReg16dForm = _Reg8sReg16dForm;
            this.Reg8sReg16dOperands = _Reg8sReg16dOperands;
        }

        /// <summary>
        /// The decoded I_R8sR16d form and the R8/R16 operand pair become the two arguments of
        /// NewR8sR16d, in that order.
        /// </summary>
        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR8sR16d(this.Reg8sReg16dForm.Invoke(x[1]), this.Reg8sReg16dOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// Pairs an R8 in the first slot with an R32 in the second slot of Iargs_S_D, feeding
    /// NewR8sR32d.
    /// </summary>
    [Serializable]
    internal class Reg8sReg32dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R8sR32d> Reg8sReg32dForm;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R8, X64instr.R32>> Reg8sReg32dOperands;

        internal Reg8sReg32dDecoder(FSharpFunc<Value, X64instr.I_R8sR32d> _Reg8sReg32dForm, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R8, X64instr.R32>> _Reg8sReg32dOperands)
            : base()
        {
            this.Reg8sReg32dForm = _Reg8sReg32dForm;
            this.Reg8sReg32dOperands = _Reg8sReg32dOperands;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR8sR32d(this.Reg8sReg32dForm.Invoke(x[1]), this.Reg8sReg32dOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// Pairs an R8 with an R64; of the S_D classes here, this one has the widest gap between its
    /// two register types.
    /// </summary>
    [Serializable]
    internal class Reg8sReg64dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R8sR64d> Reg8sReg64dForm;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R8, X64instr.R64>> Reg8sReg64dOperands;

        internal Reg8sReg64dDecoder(FSharpFunc<Value, X64instr.I_R8sR64d> _Reg8sReg64dForm, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R8, X64instr.R64>> _Reg8sReg64dOperands)
            : base()
        {
            this.Reg8sReg64dForm = _Reg8sReg64dForm;
            this.Reg8sReg64dOperands = _Reg8sReg64dOperands;
        }

        /// <summary>
        /// The order of the type arguments matters here: an Iargs_S_D over R64 then R8 would not
        /// fit this field, so a decoder with the slots reversed is rejected at compile time.
        /// </summary>
        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR8sR64d(this.Reg8sReg64dForm.Invoke(x[1]), this.Reg8sReg64dOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// The 16-bit S_D shape with the same register width on both sides, R16 and R16, building
    /// NewR16sR16d.
    /// </summary>
    [Serializable]
    internal class Reg16sReg16dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R16sR16d> Reg16sReg16dForm;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R16, X64instr.R16>> Reg16sReg16dOperands;

        internal Reg16sReg16dDecoder(FSharpFunc<Value, X64instr.I_R16sR16d> _Reg16sReg16dForm, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R16, X64instr.R16>> _Reg16sReg16dOperands)
            : base()
        {
            this.Reg16sReg16dForm = _Reg16sReg16dForm;
            this.Reg16sReg16dOperands = _Reg16sReg16dOperands;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR16sR16d(this.Reg16sReg16dForm.Invoke(x[1]), this.Reg16sReg16dOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// R16 in the first slot and R32 in the second, building NewR16sR32d from the decoded form and
    /// operands.
    /// </summary>
    [Serializable]
    internal class Reg16sReg32dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R16sR32d> Reg16sReg32dForm;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R16, X64instr.R32>> Reg16sReg32dOperands;

        internal Reg16sReg32dDecoder(FSharpFunc<Value, X64instr.I_R16sR32d> _Reg16sReg32dForm, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R16, X64instr.R32>> _Reg16sReg32dOperands)
            : base()
        {
            this.Reg16sReg32dForm = _Reg16sReg32dForm;
            this.Reg16sReg32dOperands = _Reg16sReg32dOperands;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR16sR32d(this.Reg16sReg32dForm.Invoke(x[1]), this.Reg16sReg32dOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// R16 in the first slot and R64 in the second; apart from the types, the decoding steps match
    /// every other class here.
    /// </summary>
    [Serializable]
    internal class Reg16sReg64dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R16sR64d> Reg16sReg64dForm;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R16, X64instr.R64>> Reg16sReg64dOperands;

        internal Reg16sReg64dDecoder(FSharpFunc<Value, X64instr.I_R16sR64d> _Reg16sReg64dForm, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R16, X64instr.R64>> _Reg16sReg64dOperands)
            : base()
        {
            this.Reg16sReg64dForm = _Reg16sReg64dForm;
            this.Reg16sReg64dOperands = _Reg16sReg64dOperands;
        }

        /// <summary>
        /// The form is decoded from element 1 first, then the operand pair from element 2, and both
        /// go into NewR16sR64d.
        /// </summary>
        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR16sR64d(this.Reg16sReg64dForm.Invoke(x[1]), this.Reg16sReg64dOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// The 32-bit S_D shape with equal widths, using an Iargs_S_D over R32 and R32.
    /// </summary>
    [Serializable]
    internal class Reg32sReg32dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R32sR32d> Reg32sReg32dForm;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R32, X64instr.R32>> Reg32sReg32dOperands;

        internal Reg32sReg32dDecoder(FSharpFunc<Value, X64instr.I_R32sR32d> _Reg32sReg32dForm, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R32, X64instr.R32>> _Reg32sReg32dOperands)
            : base()
        {
            this.Reg32sReg32dForm = _Reg32sReg32dForm;
            this.Reg32sReg32dOperands = _Reg32sReg32dOperands;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR32sR32d(this.Reg32sReg32dForm.Invoke(x[1]), this.Reg32sReg32dOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// R32 in the first slot and R64 in the second, building NewR32sR64d.
    /// </summary>
    [Serializable]
    internal class Reg32sReg64dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R32sR64d> Reg32sReg64dForm;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R32, X64instr.R64>> Reg32sReg64dOperands;

        internal Reg32sReg64dDecoder(FSharpFunc<Value, X64instr.I_R32sR64d> _Reg32sReg64dForm, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R32, X64instr.R64>> _Reg32sReg64dOperands)
            : base()
        {
            this.Reg32sReg64dForm = _Reg32sReg64dForm;
            this.Reg32sReg64dOperands = _Reg32sReg64dOperands;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR32sR64d(this.Reg32sReg64dForm.Invoke(x[1]), this.Reg32sReg64dOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// The 64-bit S_D shape with equal widths, which completes the register-only S_D classes in
    /// this group.
    /// </summary>
    [Serializable]
    internal class Reg64sReg64dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R64sR64d> Reg64sReg64dForm;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R64, X64instr.R64>> Reg64sReg64dOperands;

        internal Reg64sReg64dDecoder(FSharpFunc<Value, X64instr.I_R64sR64d> _Reg64sReg64dForm, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R64, X64instr.R64>> _Reg64sReg64dOperands)
            : base()
        {
            this.Reg64sReg64dForm = _Reg64sReg64dForm;
            this.Reg64sReg64dOperands = _Reg64sReg64dOperands;
        }

        /// <summary>
        /// Each call returns a new Instr built from the two decoded parts; the input value is only
        /// indexed and never modified.
        /// </summary>
        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR64sR64d(this.Reg64sReg64dForm.Invoke(x[1]), this.Reg64sReg64dOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// A register-to-memory S_D shape: Iargs_S_D takes R8 first and M8 second, so the operand pair
    /// mixes a register type with a memory type of the same width.
    /// </summary>
    [Serializable]
    internal class Reg8sMem8dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R8sM8d> Reg8sMem8dForm;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R8, X64instr.M8>> Reg8sMem8dOperands;

        internal Reg8sMem8dDecoder(FSharpFunc<Value, X64instr.I_R8sM8d> _Reg8sMem8dForm, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R8, X64instr.M8>> _Reg8sMem8dOperands)
            : base()
        {
            this.Reg8sMem8dForm = _Reg8sMem8dForm;
            this.Reg8sMem8dOperands = _Reg8sMem8dOperands;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            // As in the register-only classes, element 1 goes to the form decoder and element 2 to
            // the operands decoder before NewR8sM8d is called.
            return X64instr.Instr.NewR8sM8d(this.Reg8sMem8dForm.Invoke(x[1]), this.Reg8sMem8dOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// The 16-bit register-to-memory shape, with R16 in the first slot and M16 in the second.
    /// </summary>
    [Serializable]
    internal class Reg16sMem16dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R16sM16d> Reg16sMem16dForm;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R16, X64instr.M16>> Reg16sMem16dOperands;

        internal Reg16sMem16dDecoder(FSharpFunc<Value, X64instr.I_R16sM16d> _Reg16sMem16dForm, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R16, X64instr.M16>> _Reg16sMem16dOperands)
            : base()
        {
            this.Reg16sMem16dForm = _Reg16sMem16dForm;
            this.Reg16sMem16dOperands = _Reg16sMem16dOperands;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR16sM16d(this.Reg16sMem16dForm.Invoke(x[1]), this.Reg16sMem16dOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// The 32-bit register-to-memory shape, with R32 in the first slot and M32 in the second.
    /// </summary>
    [Serializable]
    internal class Reg32sMem32dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R32sM32d> Reg32sMem32dForm;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R32, X64instr.M32>> Reg32sMem32dOperands;

        internal Reg32sMem32dDecoder(FSharpFunc<Value, X64instr.I_R32sM32d> _Reg32sMem32dForm, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R32, X64instr.M32>> _Reg32sMem32dOperands)
            : base()
        {
            this.Reg32sMem32dForm = _Reg32sMem32dForm;
            this.Reg32sMem32dOperands = _Reg32sMem32dOperands;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR32sM32d(this.Reg32sMem32dForm.Invoke(x[1]), this.Reg32sMem32dOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// The 64-bit register-to-memory shape, the last of the S_D classes here; it produces
    /// NewR64sM64d.
    /// </summary>
    [Serializable]
    internal class Reg64sMem64dDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R64sM64d> Reg64sMem64dForm;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R64, X64instr.M64>> Reg64sMem64dOperands;

        internal Reg64sMem64dDecoder(FSharpFunc<Value, X64instr.I_R64sM64d> _Reg64sMem64dForm, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R64, X64instr.M64>> _Reg64sMem64dOperands)
            : base()
        {
            this.Reg64sMem64dForm = _Reg64sMem64dForm;
            this.Reg64sMem64dOperands = _Reg64sMem64dOperands;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR64sM64d(this.Reg64sMem64dForm.Invoke(x[1]), this.Reg64sMem64dOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// The first of the DS_DS shapes. Both slots of Iargs_DS_DS hold R8, and because the generic
    /// type differs from Iargs_S_S, a register pair decoded for one shape cannot be used for the
    /// other.
    /// </summary>
    [Serializable]
    internal class Reg8dsReg8dsDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R8dsR8ds> Reg8dsReg8dsForm;
        public FSharpFunc<Value, X64instr.Iargs_DS_DS<X64instr.R8, X64instr.R8>> Reg8dsReg8dsOperands;

        internal Reg8dsReg8dsDecoder(FSharpFunc<Value, X64instr.I_R8dsR8ds> _Reg8dsReg8dsForm, FSharpFunc<Value, X64instr.Iargs_DS_DS<X64instr.R8, X64instr.R8>> _Reg8dsReg8dsOperands)
            : base()
        {
            this.Reg8dsReg8dsForm = _Reg8dsReg8dsForm;
            this.Reg8dsReg8dsOperands = _Reg8dsReg8dsOperands;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            // The decoding steps are the same as for the S_S and S_D shapes; only the form type,
            // the operands type and the case constructor change.
            return X64instr.Instr.NewR8dsR8ds(this.Reg8dsReg8dsForm.Invoke(x[1]), this.Reg8dsReg8dsOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// The 16-bit DS_DS shape, with R16 in both slots.
    /// </summary>
    [Serializable]
    internal class Reg16dsReg16dsDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R16dsR16ds> Reg16dsReg16dsForm;
        public FSharpFunc<Value, X64instr.Iargs_DS_DS<X64instr.R16, X64instr.R16>> Reg16dsReg16dsOperands;

        internal Reg16dsReg16dsDecoder(FSharpFunc<Value, X64instr.I_R16dsR16ds> _Reg16dsReg16dsForm, FSharpFunc<Value, X64instr.Iargs_DS_DS<X64instr.R16, X64instr.R16>> _Reg16dsReg16dsOperands)
            : base()
        {
            this.Reg16dsReg16dsForm = _Reg16dsReg16dsForm;
            this.Reg16dsReg16dsOperands = _Reg16dsReg16dsOperands;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR16dsR16ds(this.Reg16dsReg16dsForm.Invoke(x[1]), this.Reg16dsReg16dsOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// The 32-bit DS_DS shape, with R32 in both slots, building NewR32dsR32ds.
    /// </summary>
    [Serializable]
    internal class Reg32dsReg32dsDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R32dsR32ds> Reg32dsReg32dsForm;
        public FSharpFunc<Value, X64instr.Iargs_DS_DS<X64instr.R32, X64instr.R32>> Reg32dsReg32dsOperands;

        internal Reg32dsReg32dsDecoder(FSharpFunc<Value, X64instr.I_R32dsR32ds> _Reg32dsReg32dsForm, FSharpFunc<Value, X64instr.Iargs_DS_DS<X64instr.R32, X64instr.R32>> _Reg32dsReg32dsOperands)
            : base()
        {
            this.Reg32dsReg32dsForm = _Reg32dsReg32dsForm;
            this.Reg32dsReg32dsOperands = _Reg32dsReg32dsOperands;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR32dsR32ds(this.Reg32dsReg32dsForm.Invoke(x[1]), this.Reg32dsReg32dsOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// The 64-bit DS_DS shape, which completes the register-only DS_DS classes in this group.
    /// </summary>
    [Serializable]
    internal class Reg64dsReg64dsDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R64dsR64ds> Reg64dsReg64dsForm;
        public FSharpFunc<Value, X64instr.Iargs_DS_DS<X64instr.R64, X64instr.R64>> Reg64dsReg64dsOperands;

        internal Reg64dsReg64dsDecoder(FSharpFunc<Value, X64instr.I_R64dsR64ds> _Reg64dsReg64dsForm, FSharpFunc<Value, X64instr.Iargs_DS_DS<X64instr.R64, X64instr.R64>> _Reg64dsReg64dsOperands)
            : base()
        {
            this.Reg64dsReg64dsForm = _Reg64dsReg64dsForm;
            this.Reg64dsReg64dsOperands = _Reg64dsReg64dsOperands;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewR64dsR64ds(this.Reg64dsReg64dsForm.Invoke(x[1]), this.Reg64dsReg64dsOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// An S_DS shape with memory first: Iargs_S_DS takes M8 as its first type argument and R8 as
    /// its second, so the memory operand fills the S slot and the register fills the DS slot.
    /// </summary>
    [Serializable]
    internal class Mem8sReg8dsDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_M8sR8ds> Mem8sReg8dsForm;
        public FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.M8, X64instr.R8>> Mem8sReg8dsOperands;

        internal Mem8sReg8dsDecoder(FSharpFunc<Value, X64instr.I_M8sR8ds> _Mem8sReg8dsForm, FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.M8, X64instr.R8>> _Mem8sReg8dsOperands)
            : base()
        {
            this.Mem8sReg8dsForm = _Mem8sReg8dsForm;
            this.Mem8sReg8dsOperands = _Mem8sReg8dsOperands;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            // Produces NewM8sR8ds from the I_M8sR8ds form and the M8/R8 operand pair, in that
            // order.
            return X64instr.Instr.NewM8sR8ds(this.Mem8sReg8dsForm.Invoke(x[1]), this.Mem8sReg8dsOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// The 16-bit memory-first S_DS shape, with M16 in the first slot and R16 in the second.
    /// </summary>
    [Serializable]
    internal class Mem16sReg16dsDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_M16sR16ds> Mem16sReg16dsForm;
        public FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.M16, X64instr.R16>> Mem16sReg16dsOperands;

        internal Mem16sReg16dsDecoder(FSharpFunc<Value, X64instr.I_M16sR16ds> _Mem16sReg16dsForm, FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.M16, X64instr.R16>> _Mem16sReg16dsOperands)
            : base()
        {
            this.Mem16sReg16dsForm = _Mem16sReg16dsForm;
            this.Mem16sReg16dsOperands = _Mem16sReg16dsOperands;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewM16sR16ds(this.Mem16sReg16dsForm.Invoke(x[1]), this.Mem16sReg16dsOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// The 32-bit memory-first S_DS shape, with M32 in the first slot and R32 in the second.
    /// </summary>
    [Serializable]
    internal class Mem32sReg32dsDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_M32sR32ds> Mem32sReg32dsForm;
        public FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.M32, X64instr.R32>> Mem32sReg32dsOperands;

        internal Mem32sReg32dsDecoder(FSharpFunc<Value, X64instr.I_M32sR32ds> _Mem32sReg32dsForm, FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.M32, X64instr.R32>> _Mem32sReg32dsOperands)
            : base()
        {
            this.Mem32sReg32dsForm = _Mem32sReg32dsForm;
            this.Mem32sReg32dsOperands = _Mem32sReg32dsOperands;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewM32sR32ds(this.Mem32sReg32dsForm.Invoke(x[1]), this.Mem32sReg32dsOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// The 64-bit memory-first S_DS shape, producing NewM64sR64ds.
    /// </summary>
    [Serializable]
    internal class Mem64sReg64dsDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_M64sR64ds> Mem64sReg64dsForm;
        public FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.M64, X64instr.R64>> Mem64sReg64dsOperands;

        internal Mem64sReg64dsDecoder(FSharpFunc<Value, X64instr.I_M64sR64ds> _Mem64sReg64dsForm, FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.M64, X64instr.R64>> _Mem64sReg64dsOperands)
            : base()
        {
            this.Mem64sReg64dsForm = _Mem64sReg64dsForm;
            this.Mem64sReg64dsOperands = _Mem64sReg64dsOperands;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            return X64instr.Instr.NewM64sR64ds(this.Mem64sReg64dsForm.Invoke(x[1]), this.Mem64sReg64dsOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// Uses the same Iargs_S_DS generic as the memory-first classes, but with the type arguments
    /// reversed: R8 first and M8 second. The two are therefore different types, and a decoder
    /// written for Mem8sReg8ds cannot be stored here.
    /// </summary>
    [Serializable]
    internal class Reg8sMem8dsDecoder : FSharpFunc<Value, X64instr.Instr>
    {
        public FSharpFunc<Value, X64instr.I_R8sM8ds> Reg8sMem8dsForm;
        public FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.R8, X64instr.M8>> Reg8sMem8dsOperands;

        internal Reg8sMem8dsDecoder(FSharpFunc<Value, X64instr.I_R8sM8ds> _Reg8sMem8dsForm, FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.R8, X64instr.M8>> _Reg8sMem8dsOperands)
            : base()
        {
            this.Reg8sMem8dsForm = _Reg8sMem8dsForm;
            this.Reg8sMem8dsOperands = _Reg8sMem8dsOperands;
        }

        public override X64instr.Instr Invoke(Value x)
        {
            // Element 1 is decoded as an I_R8sM8ds form and element 2 as the R8/M8 pair, then both
            // are wrapped in NewR8sM8ds.
            return X64instr.Instr.NewR8sM8ds(this.Reg8sMem8dsForm.Invoke(x[1]), this.Reg8sMem8dsOperands.Invoke(x[2]));
        }
    }
}
