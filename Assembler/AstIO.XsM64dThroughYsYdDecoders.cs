/*
 * Each class turns one JSON Value into one X64instr.Instr case, using two decoders passed to its
 * constructor and kept in fields. Each Invoke here sends element 1 of the value to a shape
 * decoder, which gives the instruction kind, and element 2 to an operand decoder, which gives a
 * typed operand record. The two results go into the matching Instr.New constructor, and element 0
 * is never read. The classes differ only in operand layout: memory width, Xmm or Ymm registers,
 * and the order of the S, D and DS slots. No reader checks the array itself, so any failure comes
 * from the indexer or the decoders.
 */
using static DataFormats.JSON;
using Microsoft.FSharp.Core;
using System;
using System.Runtime.CompilerServices;
using static X64instr;
using AvxInstruction = X64instr.I_XsXsXd;
using ByteInsertInstr = X64instr.I_M8sXds;
using ByteMemXmmInstruction = X64instr.I_M8sXsXd;
using ByteMemory = X64instr.M8;
using CompareOperation = X64instr.I_XsXs;
using Ymm = X64instr.Y;
using DoubleScalarInstr = X64instr.I_M64sXds;
using DoubleScalarInstr2 = X64instr.I_M64sXsXd;
using FourOperandFormat = X64instr.I_XsXsXsXd;
using Instruction128 = X64instr.I_M128sXsXsXd;
using Instruction32 = X64instr.I_M32sXsXsXd;
using Instruction64 = X64instr.I_M64sXsXsXd;
using M128SXdsInstruction = X64instr.I_M128sXds;
using M128ToXmmInstr = X64instr.I_M128sXs;
using M16InsertInstr = X64instr.I_M16sXds;
using M16sXsXdOpcode = X64instr.I_M16sXsXd;
using M32XmmCompareInstr = X64instr.I_M32sXs;
using M64XmmCompareInstr = X64instr.I_M64sXs;
using Mem128Operand = X64instr.M128;
using Mem16 = X64instr.M16;
using Mem64 = X64instr.M64;
using MemOperand32 = X64instr.M32;
using Opcode128 = X64instr.I_M128sXsXd;
using Xmm = X64instr.X;
using ScalarFmaInstr32 = X64instr.I_XsM32sXsXd;
using ScalarFmaInstr64 = X64instr.I_XsM64sXsXd;
using ScalarSingleOp = X64instr.I_M32sXsXd;
using SingleScalarInstr = X64instr.I_M32sXds;
using SseMemOpcode = X64instr.I_XsXsM128ds;
using SseOperation = X64instr.I_XsXds;
using VectorShiftInstr = X64instr.I_Xds;
using X64Instruction = X64instr.I_XsXd;
using XmmMem128ThreeOperandInstr = X64instr.I_XsM128sXd;
using XmmToM128Instr = X64instr.I_XsM128d;
using XmmToM64Instr = X64instr.I_XsM64d;
using YmmInstr = X64instr.I_YsYd;

public static partial class AstIO
{
    internal partial class XmmToMem64Decoder : FSharpFunc<Value, X64instr.Instr> {
        /// <summary>
        /// Stores both decoders without checking them. A null argument is kept as is and only
        /// fails, as a NullReferenceException, on the first Invoke that calls through it.
        /// </summary>
        internal XmmToMem64Decoder(FSharpFunc<Value, XmmToM64Instr> XmmToMem64Form, FSharpFunc<Value, Iargs_S_D<Xmm, Mem64>> XmmToMem64Operands) {
            this.XmmToMem64Form = XmmToMem64Form;
            this.XmmToMem64Operands = XmmToMem64Operands;
        }
        /// <summary>
        /// For an input array [t, s, a], the result is Instr.NewXsM64d(XmmToMem64Form(s),
        /// XmmToMem64Operands(a)), and t is never touched. C# evaluates arguments left to right, so
        /// the shape decoder runs first, and if it throws, element 2 is never decoded.
        /// </summary>
        public override Instr Invoke(Value x) {
            return Instr.NewXsM64d(XmmToMem64Form.Invoke(x[1]), XmmToMem64Operands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// Reads an Xmm source stored to a 128-bit memory destination. Serializable lets the reader and
    /// its two decoder fields be serialized as one object. That succeeds only if both decoders can
    /// themselves be serialized.
    /// </summary>
    [Serializable]
    internal class XsM128dReader : FSharpFunc<Value, X64instr.Instr> {
        /// <summary>
        /// Decodes element 1 into the instruction kind. Its result type fixes this reader to the
        /// XsM128d case of Instr.
        /// </summary>
        public FSharpFunc<Value, XmmToM128Instr> XsM128dShape;
        /// <summary>
        /// Decodes element 2 into a record whose first type argument is the Xmm source and whose
        /// second is the 128-bit memory destination.
        /// </summary>
        public FSharpFunc<Value, Iargs_S_D<Xmm, Mem128Operand>> XsM128dOperands;

        internal XsM128dReader(FSharpFunc<Value, XmmToM128Instr> XsM128dShape, FSharpFunc<Value, Iargs_S_D<Xmm, Mem128Operand>> XsM128dOperands) {
            this.XsM128dShape = XsM128dShape;
            this.XsM128dOperands = XsM128dOperands;
        }
        /// <summary>
        /// Same two-step flow as the other readers: shape from element 1, operands from element 2,
        /// and both results go straight into Instr.NewXsM128d without further checks.
        /// </summary>
        public override Instr Invoke(Value x) {
            return Instr.NewXsM128d(XsM128dShape.Invoke(x[1]), XsM128dOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// Reads the layout with two S slots and no D slot, in the order 32-bit memory, then Xmm. The
    /// operand record type Iargs_S_S carries no destination.
    /// </summary>
    [Serializable]
    internal class M32sXsReader : FSharpFunc<Value, X64instr.Instr> {
        /// <summary>
        /// The field is public and mutable. Replacing it after construction changes what every
        /// later Invoke produces, because Invoke reads the field on each call.
        /// </summary>
        public FSharpFunc<Value, M32XmmCompareInstr> M32sXsShape;
        public FSharpFunc<Value, Iargs_S_S<MemOperand32, Xmm>> M32sXsOperands;

        internal M32sXsReader(FSharpFunc<Value, M32XmmCompareInstr> M32sXsShape, FSharpFunc<Value, Iargs_S_S<MemOperand32, Xmm>> M32sXsOperands) {
            this.M32sXsShape = M32sXsShape;
            this.M32sXsOperands = M32sXsOperands;
        }
        /// <summary>
        /// The element 1 and element 2 roles match every other reader. Only the Instr.NewM32sXs
        /// constructor and the MemOperand32/Xmm pair are specific to this class.
        /// </summary>
        public override Instr Invoke(Value x) {
            return Instr.NewM32sXs(M32sXsShape.Invoke(x[1]), M32sXsOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// The 64-bit memory counterpart of M32sXsReader. It follows the same flow, with Mem64 in the
    /// first S slot.
    /// </summary>
    [Serializable]
    internal class M64sXsReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, M64XmmCompareInstr> M64sXsShape;
        public FSharpFunc<Value, Iargs_S_S<Mem64, Xmm>> M64sXsOperands;

        internal M64sXsReader(FSharpFunc<Value, M64XmmCompareInstr> M64sXsShape, FSharpFunc<Value, Iargs_S_S<Mem64, Xmm>> M64sXsOperands) {
            this.M64sXsShape = M64sXsShape;
            this.M64sXsOperands = M64sXsOperands;
        }
        public override Instr Invoke(Value x) {
            // The operand decoder must yield Iargs_S_S<Mem64, Xmm>. A decoder built for the 32-bit
            // form has the wrong type and cannot be passed to the constructor.
            return Instr.NewM64sXs(M64sXsShape.Invoke(x[1]), M64sXsOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// The 128-bit memory version of the two-S-slot layout. Its first slot is Mem128Operand and its
    /// second is Xmm.
    /// </summary>
    [Serializable]
    internal class M128sXsReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, M128ToXmmInstr> M128sXsShape;
        public FSharpFunc<Value, Iargs_S_S<Mem128Operand, Xmm>> M128sXsOperands;

        internal M128sXsReader(FSharpFunc<Value, M128ToXmmInstr> M128sXsShape, FSharpFunc<Value, Iargs_S_S<Mem128Operand, Xmm>> M128sXsOperands) {
            this.M128sXsShape = M128sXsShape;
            this.M128sXsOperands = M128sXsOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewM128sXs(M128sXsShape.Invoke(x[1]), M128sXsOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// First of the readers whose second slot is typed DS rather than D. Here the S slot is an
    /// 8-bit memory operand and the DS slot is an Xmm register.
    /// </summary>
    [Serializable]
    internal class M8sXdsReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, ByteInsertInstr> M8sXdsShape;
        /// <summary>
        /// The operand record type is Iargs_S_DS, so the decoder must produce a DS slot. A decoder
        /// that yields Iargs_S_D does not fit this field.
        /// </summary>
        public FSharpFunc<Value, Iargs_S_DS<ByteMemory, Xmm>> M8sXdsOperands;

        internal M8sXdsReader(FSharpFunc<Value, ByteInsertInstr> M8sXdsShape, FSharpFunc<Value, Iargs_S_DS<ByteMemory, Xmm>> M8sXdsOperands) {
            this.M8sXdsShape = M8sXdsShape;
            this.M8sXdsOperands = M8sXdsOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewM8sXds(M8sXdsShape.Invoke(x[1]), M8sXdsOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// The 16-bit memory form of the S then DS layout. Apart from Mem16 and the constructor
    /// Instr.NewM16sXds, it matches M8sXdsReader.
    /// </summary>
    [Serializable]
    internal class M16sXdsReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, M16InsertInstr> M16sXdsShape;
        public FSharpFunc<Value, Iargs_S_DS<Mem16, Xmm>> M16sXdsOperands;

        internal M16sXdsReader(FSharpFunc<Value, M16InsertInstr> M16sXdsShape, FSharpFunc<Value, Iargs_S_DS<Mem16, Xmm>> M16sXdsOperands) {
            this.M16sXdsShape = M16sXdsShape;
            this.M16sXdsOperands = M16sXdsOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewM16sXds(M16sXdsShape.Invoke(x[1]), M16sXdsOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// The 32-bit memory form of the S then DS layout, with MemOperand32 in the S slot and Xmm in
    /// the DS slot.
    /// </summary>
    [Serializable]
    internal class M32sXdsReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, SingleScalarInstr> M32sXdsShape;
        public FSharpFunc<Value, Iargs_S_DS<MemOperand32, Xmm>> M32sXdsOperands;

        internal M32sXdsReader(FSharpFunc<Value, SingleScalarInstr> M32sXdsShape, FSharpFunc<Value, Iargs_S_DS<MemOperand32, Xmm>> M32sXdsOperands) {
            this.M32sXdsShape = M32sXdsShape;
            this.M32sXdsOperands = M32sXdsOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewM32sXds(M32sXdsShape.Invoke(x[1]), M32sXdsOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// The 64-bit memory form of the S then DS layout, with Mem64 in the S slot.
    /// </summary>
    [Serializable]
    internal class M64sXdsReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, DoubleScalarInstr> M64sXdsShape;
        public FSharpFunc<Value, Iargs_S_DS<Mem64, Xmm>> M64sXdsOperands;

        internal M64sXdsReader(FSharpFunc<Value, DoubleScalarInstr> M64sXdsShape, FSharpFunc<Value, Iargs_S_DS<Mem64, Xmm>> M64sXdsOperands) {
            this.M64sXdsShape = M64sXdsShape;
            this.M64sXdsOperands = M64sXdsOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewM64sXds(M64sXdsShape.Invoke(x[1]), M64sXdsOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// The 128-bit memory form of the S then DS layout. It is the widest memory operand among the S
    /// then DS readers.
    /// </summary>
    [Serializable]
    internal class M128sXdsReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, M128SXdsInstruction> M128sXdsShape;
        public FSharpFunc<Value, Iargs_S_DS<Mem128Operand, Xmm>> M128sXdsOperands;

        internal M128sXdsReader(FSharpFunc<Value, M128SXdsInstruction> M128sXdsShape, FSharpFunc<Value, Iargs_S_DS<Mem128Operand, Xmm>> M128sXdsOperands) {
            this.M128sXdsShape = M128sXdsShape;
            this.M128sXdsOperands = M128sXdsOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewM128sXds(M128sXdsShape.Invoke(x[1]), M128sXdsOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// The only single-slot reader here. Iargs_DS holds one Xmm in a DS slot, with no separate S
    /// operand.
    /// </summary>
    [Serializable]
    internal class XdsReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, VectorShiftInstr> XdsShape;
        /// <summary>
        /// Decodes element 2 into the lone DS operand. The shape decoder alone decides which
        /// instruction of this kind is built.
        /// </summary>
        public FSharpFunc<Value, Iargs_DS<Xmm>> XdsOperands;

        internal XdsReader(FSharpFunc<Value, VectorShiftInstr> XdsShape, FSharpFunc<Value, Iargs_DS<Xmm>> XdsOperands) {
            this.XdsShape = XdsShape;
            this.XdsOperands = XdsOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewXds(XdsShape.Invoke(x[1]), XdsOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// Reads a register-to-register layout with an Xmm S slot followed by an Xmm D slot.
    /// </summary>
    [Serializable]
    internal class XsXdReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, X64Instruction> XsXdShape;
        /// <summary>
        /// Source and destination are both Xmm, so the operand reader decides how to tell the
        /// two apart from the JSON.
        /// </summary>
        public FSharpFunc<Value, Iargs_S_D<Xmm, Xmm>> XsXdOperands;

        internal XsXdReader(FSharpFunc<Value, X64Instruction> XsXdShape, FSharpFunc<Value, Iargs_S_D<Xmm, Xmm>> XsXdOperands) {
            this.XsXdShape = XsXdShape;
            this.XsXdOperands = XsXdOperands;
        }
        /// <summary>
        /// Example: for [t, s, a], the result is Instr.NewXsXd(XsXdShape(s), XsXdOperands(a)). Any
        /// swap of source and destination can happen only inside XsXdOperands, because this method
        /// passes its result through unchanged.
        /// </summary>
        public override Instr Invoke(Value x) {
            return Instr.NewXsXd(XsXdShape.Invoke(x[1]), XsXdOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// Pairs an Xmm S slot with an Xmm DS slot. It differs from XsXdReader only in the role of the
    /// second slot.
    /// </summary>
    [Serializable]
    internal class XsXdsReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, SseOperation> XsXdsShape;
        public FSharpFunc<Value, Iargs_S_DS<Xmm, Xmm>> XsXdsOperands;

        internal XsXdsReader(FSharpFunc<Value, SseOperation> XsXdsShape, FSharpFunc<Value, Iargs_S_DS<Xmm, Xmm>> XsXdsOperands) {
            this.XsXdsShape = XsXdsShape;
            this.XsXdsOperands = XsXdsOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewXsXds(XsXdsShape.Invoke(x[1]), XsXdsOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// Two Xmm S slots and no D or DS slot. It is the register-only counterpart of the memory and
    /// Xmm S_S readers above.
    /// </summary>
    [Serializable]
    internal class XsXsReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, CompareOperation> XsXsShape;
        public FSharpFunc<Value, Iargs_S_S<Xmm, Xmm>> XsXsOperands;

        internal XsXsReader(FSharpFunc<Value, CompareOperation> XsXsShape, FSharpFunc<Value, Iargs_S_S<Xmm, Xmm>> XsXsOperands) {
            this.XsXsShape = XsXsShape;
            this.XsXsOperands = XsXsOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewXsXs(XsXsShape.Invoke(x[1]), XsXsOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// Three slots: two Xmm S slots, then a 128-bit memory operand in the DS slot. It is the only
    /// three-slot layout here where memory comes last.
    /// </summary>
    [Serializable]
    internal class XsXsM128dsReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, SseMemOpcode> XsXsM128dsShape;
        /// <summary>
        /// The type order in Iargs_S_S_DS fixes which slot is memory. Reordering the type arguments
        /// would require a different Instr constructor.
        /// </summary>
        public FSharpFunc<Value, Iargs_S_S_DS<Xmm, Xmm, Mem128Operand>> XsXsM128dsOperands;

        internal XsXsM128dsReader(FSharpFunc<Value, SseMemOpcode> XsXsM128dsShape, FSharpFunc<Value, Iargs_S_S_DS<Xmm, Xmm, Mem128Operand>> XsXsM128dsOperands) {
            this.XsXsM128dsShape = XsXsM128dsShape;
            this.XsXsM128dsOperands = XsXsM128dsOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewXsXsM128ds(XsXsM128dsShape.Invoke(x[1]), XsXsM128dsOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// Reads a three-slot layout with two Xmm sources and an Xmm destination. Invoke hands both
    /// decoded parts to Instr.NewXsXsXd.
    /// </summary>
    [Serializable]
    internal class XsXsXdReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, AvxInstruction> XsXsXdShape;
        /// <summary>
        /// All three slots of Iargs_S_S_D are Xmm, so this layout carries no memory operand.
        /// </summary>
        public FSharpFunc<Value, Iargs_S_S_D<Xmm, Xmm, Xmm>> XsXsXdOperands;

        internal XsXsXdReader(FSharpFunc<Value, AvxInstruction> XsXsXdShape, FSharpFunc<Value, Iargs_S_S_D<Xmm, Xmm, Xmm>> XsXsXdOperands) {
            this.XsXsXdShape = XsXsXdShape;
            this.XsXsXdOperands = XsXsXdOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewXsXsXd(XsXsXdShape.Invoke(x[1]), XsXsXdOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// Memory-first three-slot layout: an 8-bit memory S slot, then an Xmm S slot, then an Xmm D
    /// slot.
    /// </summary>
    [Serializable]
    internal class M8sXsXdReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, ByteMemXmmInstruction> M8sXsXdShape;
        public FSharpFunc<Value, Iargs_S_S_D<ByteMemory, Xmm, Xmm>> M8sXsXdOperands;

        internal M8sXsXdReader(FSharpFunc<Value, ByteMemXmmInstruction> M8sXsXdShape, FSharpFunc<Value, Iargs_S_S_D<ByteMemory, Xmm, Xmm>> M8sXsXdOperands) {
            this.M8sXsXdShape = M8sXsXdShape;
            this.M8sXsXdOperands = M8sXsXdOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewM8sXsXd(M8sXsXdShape.Invoke(x[1]), M8sXsXdOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// The 16-bit memory form of the memory-first three-slot layout. Only Mem16 and
    /// Instr.NewM16sXsXd differ from M8sXsXdReader.
    /// </summary>
    [Serializable]
    internal class M16sXsXdReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, M16sXsXdOpcode> M16sXsXdShape;
        public FSharpFunc<Value, Iargs_S_S_D<Mem16, Xmm, Xmm>> M16sXsXdOperands;

        internal M16sXsXdReader(FSharpFunc<Value, M16sXsXdOpcode> M16sXsXdShape, FSharpFunc<Value, Iargs_S_S_D<Mem16, Xmm, Xmm>> M16sXsXdOperands) {
            this.M16sXsXdShape = M16sXsXdShape;
            this.M16sXsXdOperands = M16sXsXdOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewM16sXsXd(M16sXsXdShape.Invoke(x[1]), M16sXsXdOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// The 32-bit memory form of the memory-first three-slot layout. Its operand record is
    /// Iargs_S_S_D&lt;MemOperand32, Xmm, Xmm&gt;.
    /// </summary>
    [Serializable]
    internal class M32sXsXdReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, ScalarSingleOp> M32sXsXdShape;
        public FSharpFunc<Value, Iargs_S_S_D<MemOperand32, Xmm, Xmm>> M32sXsXdOperands;

        internal M32sXsXdReader(FSharpFunc<Value, ScalarSingleOp> M32sXsXdShape, FSharpFunc<Value, Iargs_S_S_D<MemOperand32, Xmm, Xmm>> M32sXsXdOperands) {
            this.M32sXsXdShape = M32sXsXdShape;
            this.M32sXsXdOperands = M32sXsXdOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewM32sXsXd(M32sXsXdShape.Invoke(x[1]), M32sXsXdOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// The 64-bit memory form of the memory-first three-slot layout, with Mem64 leading.
    /// </summary>
    [Serializable]
    internal class M64sXsXdReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, DoubleScalarInstr2> M64sXsXdShape;
        public FSharpFunc<Value, Iargs_S_S_D<Mem64, Xmm, Xmm>> M64sXsXdOperands;

        internal M64sXsXdReader(FSharpFunc<Value, DoubleScalarInstr2> M64sXsXdShape, FSharpFunc<Value, Iargs_S_S_D<Mem64, Xmm, Xmm>> M64sXsXdOperands) {
            this.M64sXsXdShape = M64sXsXdShape;
            this.M64sXsXdOperands = M64sXsXdOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewM64sXsXd(M64sXsXdShape.Invoke(x[1]), M64sXsXdOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// The 128-bit memory form of the memory-first three-slot layout. It completes the 8, 16, 32,
    /// 64 and 128 series of these readers.
    /// </summary>
    [Serializable]
    internal class M128sXsXdReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, Opcode128> M128sXsXdShape;
        public FSharpFunc<Value, Iargs_S_S_D<Mem128Operand, Xmm, Xmm>> M128sXsXdOperands;

        internal M128sXsXdReader(FSharpFunc<Value, Opcode128> M128sXsXdShape, FSharpFunc<Value, Iargs_S_S_D<Mem128Operand, Xmm, Xmm>> M128sXsXdOperands) {
            this.M128sXsXdShape = M128sXsXdShape;
            this.M128sXsXdOperands = M128sXsXdOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewM128sXsXd(M128sXsXdShape.Invoke(x[1]), M128sXsXdOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// Three slots with memory in the middle: Xmm S, 128-bit memory S, then Xmm D.
    /// </summary>
    [Serializable]
    internal class XsM128sXdReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, XmmMem128ThreeOperandInstr> XsM128sXdShape;
        /// <summary>
        /// The memory operand sits in the second slot, between two Xmm slots. A reader built
        /// for memory-first layouts cannot be reused here.
        /// </summary>
        public FSharpFunc<Value, Iargs_S_S_D<Xmm, Mem128Operand, Xmm>> XsM128sXdOperands;

        internal XsM128sXdReader(FSharpFunc<Value, XmmMem128ThreeOperandInstr> XsM128sXdShape, FSharpFunc<Value, Iargs_S_S_D<Xmm, Mem128Operand, Xmm>> XsM128sXdOperands) {
            this.XsM128sXdShape = XsM128sXdShape;
            this.XsM128sXdOperands = XsM128sXdOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewXsM128sXd(XsM128sXdShape.Invoke(x[1]), XsM128sXdOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// Reads a four-slot register layout: three Xmm S slots followed by an Xmm D slot.
    /// </summary>
    [Serializable]
    internal class XsXsXsXdReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, FourOperandFormat> XsXsXsXdShape;
        /// <summary>
        /// This is the four-slot form, Iargs_S_S_S_D, with the final slot as D. Every slot here is
        /// Xmm.
        /// </summary>
        public FSharpFunc<Value, Iargs_S_S_S_D<Xmm, Xmm, Xmm, Xmm>> XsXsXsXdOperands;

        internal XsXsXsXdReader(FSharpFunc<Value, FourOperandFormat> XsXsXsXdShape, FSharpFunc<Value, Iargs_S_S_S_D<Xmm, Xmm, Xmm, Xmm>> XsXsXsXdOperands) {
            this.XsXsXsXdShape = XsXsXsXdShape;
            this.XsXsXsXdOperands = XsXsXsXdOperands;
        }
        public override Instr Invoke(Value x) {
            // As in the narrower readers, the whole operand record comes from element 2. Element 2
            // must therefore be shaped so that XsXsXsXdOperands can fill all four slots from it.
            return Instr.NewXsXsXsXd(XsXsXsXdShape.Invoke(x[1]), XsXsXsXdOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// Memory-first four-slot layout: a 32-bit memory S slot, two Xmm S slots, then an Xmm D slot.
    /// </summary>
    [Serializable]
    internal class M32sXsXsXdReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, Instruction32> M32sXsXsXdShape;
        public FSharpFunc<Value, Iargs_S_S_S_D<MemOperand32, Xmm, Xmm, Xmm>> M32sXsXsXdOperands;

        internal M32sXsXsXdReader(FSharpFunc<Value, Instruction32> M32sXsXsXdShape, FSharpFunc<Value, Iargs_S_S_S_D<MemOperand32, Xmm, Xmm, Xmm>> M32sXsXsXdOperands) {
            this.M32sXsXsXdShape = M32sXsXsXdShape;
            this.M32sXsXsXdOperands = M32sXsXsXdOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewM32sXsXsXd(M32sXsXsXdShape.Invoke(x[1]), M32sXsXsXdOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// The 64-bit memory form of the memory-first four-slot layout, with Mem64 in the first S slot.
    /// </summary>
    [Serializable]
    internal class M64sXsXsXdReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, Instruction64> M64sXsXsXdShape;
        public FSharpFunc<Value, Iargs_S_S_S_D<Mem64, Xmm, Xmm, Xmm>> M64sXsXsXdOperands;

        internal M64sXsXsXdReader(FSharpFunc<Value, Instruction64> M64sXsXsXdShape, FSharpFunc<Value, Iargs_S_S_S_D<Mem64, Xmm, Xmm, Xmm>> M64sXsXsXdOperands) {
            this.M64sXsXsXdShape = M64sXsXsXdShape;
            this.M64sXsXsXdOperands = M64sXsXsXdOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewM64sXsXsXd(M64sXsXsXdShape.Invoke(x[1]), M64sXsXsXdOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// The 128-bit memory form of the memory-first four-slot layout, with Mem128Operand in the
    /// first S slot.
    /// </summary>
    [Serializable]
    internal class M128sXsXsXdReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, Instruction128> M128sXsXsXdShape;
        public FSharpFunc<Value, Iargs_S_S_S_D<Mem128Operand, Xmm, Xmm, Xmm>> M128sXsXsXdOperands;

        internal M128sXsXsXdReader(FSharpFunc<Value, Instruction128> M128sXsXsXdShape, FSharpFunc<Value, Iargs_S_S_S_D<Mem128Operand, Xmm, Xmm, Xmm>> M128sXsXsXdOperands) {
            this.M128sXsXsXdShape = M128sXsXsXdShape;
            this.M128sXsXsXdOperands = M128sXsXsXdOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewM128sXsXsXd(M128sXsXsXdShape.Invoke(x[1]), M128sXsXsXdOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// Four slots with memory second: Xmm S, 32-bit memory S, Xmm S, then Xmm D. The operand record
    /// follows that exact type order.
    /// </summary>
    [Serializable]
    internal class XsM32sXsXdReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, ScalarFmaInstr32> XsM32sXsXdShape;
        public FSharpFunc<Value, Iargs_S_S_S_D<Xmm, MemOperand32, Xmm, Xmm>> XsM32sXsXdOperands;

        internal XsM32sXsXdReader(FSharpFunc<Value, ScalarFmaInstr32> XsM32sXsXdShape, FSharpFunc<Value, Iargs_S_S_S_D<Xmm, MemOperand32, Xmm, Xmm>> XsM32sXsXdOperands) {
            this.XsM32sXsXdShape = XsM32sXsXdShape;
            this.XsM32sXsXdOperands = XsM32sXsXdOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewXsM32sXsXd(XsM32sXsXdShape.Invoke(x[1]), XsM32sXsXdOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// The 64-bit memory form of the memory-second four-slot layout. Only Mem64 and
    /// Instr.NewXsM64sXsXd differ from XsM32sXsXdReader.
    /// </summary>
    [Serializable]
    internal class XsM64sXsXdReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, ScalarFmaInstr64> XsM64sXsXdShape;
        public FSharpFunc<Value, Iargs_S_S_S_D<Xmm, Mem64, Xmm, Xmm>> XsM64sXsXdOperands;

        internal XsM64sXsXdReader(FSharpFunc<Value, ScalarFmaInstr64> XsM64sXsXdShape, FSharpFunc<Value, Iargs_S_S_S_D<Xmm, Mem64, Xmm, Xmm>> XsM64sXsXdOperands) {
            this.XsM64sXsXdShape = XsM64sXsXdShape;
            this.XsM64sXsXdOperands = XsM64sXsXdOperands;
        }
        public override Instr Invoke(Value x) {
            return Instr.NewXsM64sXsXd(XsM64sXsXdShape.Invoke(x[1]), XsM64sXsXdOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// The 128-bit memory form of the memory-second four-slot layout. Its shape type is written as
    /// I_XsM128sXsXd directly, with no alias.
    /// </summary>
    [Serializable]
    internal class XsM128sXsXdReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, I_XsM128sXsXd> XsM128sXsXdShape;
        public FSharpFunc<Value, Iargs_S_S_S_D<Xmm, Mem128Operand, Xmm, Xmm>> XsM128sXsXdOperands;

        internal XsM128sXsXdReader(FSharpFunc<Value, I_XsM128sXsXd> XsM128sXsXdShape, FSharpFunc<Value, Iargs_S_S_S_D<Xmm, Mem128Operand, Xmm, Xmm>> XsM128sXsXdOperands) {
            this.XsM128sXsXdShape = XsM128sXsXdShape;
            this.XsM128sXsXdOperands = XsM128sXsXdOperands;
        }
        public override Instr Invoke(Value x) {
            // The two decoded parts go unchanged into Instr.NewXsM128sXsXd. This reader adds no
            // check on the memory operand beyond what its decoder does.
            return Instr.NewXsM128sXsXd(XsM128sXsXdShape.Invoke(x[1]), XsM128sXsXdOperands.Invoke(x[2]));
        }
    }
    /// <summary>
    /// Reads a register-to-register layout on Ymm registers: one Ymm S slot and one Ymm D slot.
    /// </summary>
    [Serializable]
    internal class YsYdReader : FSharpFunc<Value, X64instr.Instr> {
        public FSharpFunc<Value, YmmInstr> YsYdShape;
        /// <summary>
        /// Both operand slots use Ymm, unlike the Xmm slots in the readers above.
        /// Swapping in an Xmm reader will not compile against Instr.NewYsYd.
        /// </summary>
        public FSharpFunc<Value, Iargs_S_D<Ymm, Ymm>> YsYdOperands;

        internal YsYdReader(FSharpFunc<Value, YmmInstr> YsYdShape, FSharpFunc<Value, Iargs_S_D<Ymm, Ymm>> YsYdOperands) {
            this.YsYdShape = YsYdShape;
            this.YsYdOperands = YsYdOperands;
        }
        public override Instr Invoke(Value x) {
            // Builds the YsYd case from element 1 through YsYdShape and element 2 through
            // YsYdOperands, in that order.
            return Instr.NewYsYd(YsYdShape.Invoke(x[1]), YsYdOperands.Invoke(x[2]));
        }
    }
    [Serializable]
    internal partial class M32sYdReader : FSharpFunc<Value, X64instr.Instr> {
        /// <summary>
        /// Decodes element 1 into the instruction kind for a layout that reads 32-bit memory into a
        /// Ymm destination, with its result typed I_M32sYd.
        /// </summary>
        public FSharpFunc<Value, I_M32sYd> M32sYdShape;
        /// <summary>
        /// This is the operand parser for MemOperand32 then Ymm. It is named ArgsParser
        /// rather than following the …Operands pattern used by the other readers.
        /// </summary>
        public FSharpFunc<Value, Iargs_S_D<MemOperand32, Ymm>> ArgsParser;
    }
}
