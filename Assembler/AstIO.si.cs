/*
 * Turns JSON nodes into X64instr.Instr values, with one function class for each operand shape:
 * memory with general register, general register with XMM, or XMM with memory. Each class is an
 * FSharpFunc<Value, Instr> built from two smaller parsers. One parser turns element 1 of the
 * incoming node into the shape's form value, and the other turns element 2 into its operand tuple.
 * Invoke then wraps both results in the matching Instr union case, and the Invoke methods here
 * leave element 0 alone. The parsers are set by the constructor and kept in fields, so one
 * instance can decode any number of nodes.
 */
using System;
using Microsoft.FSharp.Core;
using Value = DataFormats.JSON.Value;
using Instr = X64instr.Instr;

public static partial class AstIO
{
    internal partial class M16sR64dInstrParser : FSharpFunc<Value, Instr>
    {
        /// <summary>
        /// Keeps both parsers without checking them. A null parser does not fail here; it throws
        /// NullReferenceException on the first Invoke instead.
        /// </summary>
        internal M16sR64dInstrParser(FSharpFunc<Value, X64instr.I_M16sR64d> mem16ToReg64Form, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.M16, X64instr.R64>> argsParser)
        {
            this.Mem16ToReg64Form = mem16ToReg64Form;
            this.ArgsParser = argsParser;
        }

        /// <summary>
        /// Decodes one node. The element at index 1 goes to the form parser and the element at
        /// index 2 goes to the argument parser; any other elements are ignored.
        /// </summary>
        public override Instr Invoke(Value x)
        {
            // C# evaluates arguments left to right, so the form parser runs first. If it throws,
            // the argument parser is never called and no Instr is built. NewM16sR64d is the
            // factory F# generates for the union case, so the result is the M16sR64d case holding
            // both parsed parts.
            return Instr.NewM16sR64d(Mem16ToReg64Form.Invoke(x[1]), ArgsParser.Invoke(x[2]));
        }
    }

    /// <summary>
    /// Decoder for the shape whose form type is I_M32sR32d and whose operand type is
    /// Iargs_S_D&lt;M32, R32&gt;, with M32 first and R32 second. [Serializable] lets binary
    /// serialization copy the two public fields, which only succeeds if the stored function objects
    /// are serializable as well.
    /// </summary>
    [Serializable]
    internal class Mem32ToReg32Decoder : FSharpFunc<Value, Instr>
    {
        /// <summary>
        /// Public and writable. Assigning a different function after construction changes how every
        /// later Invoke decodes the form element.
        /// </summary>
        public FSharpFunc<Value, X64instr.I_M32sR32d> Mem32ToReg32Form;
        /// <summary>
        /// Parses the node's element 2 into the M32 and R32 pair. Its generic arguments must match
        /// those of NewM32sR32d, or the call in Invoke would not compile.
        /// </summary>
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.M32, X64instr.R32>> Mem32ToReg32Operands;

        /// <summary>
        /// Parameter order is form parser, then operand parser, the same order Invoke uses them in.
        /// </summary>
        internal Mem32ToReg32Decoder(FSharpFunc<Value, X64instr.I_M32sR32d> mem32ToReg32Form, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.M32, X64instr.R32>> mem32ToReg32Operands)
        {
            this.Mem32ToReg32Form = mem32ToReg32Form;
            this.Mem32ToReg32Operands = mem32ToReg32Operands;
        }

        public override Instr Invoke(Value x)
        {
            // For a node with at least three elements, index 1 yields the I_M32sR32d value and
            // index 2 the operand pair. Both go into the M32sR32d case.
            return Instr.NewM32sR32d(Mem32ToReg32Form.Invoke(x[1]), Mem32ToReg32Operands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// Same pattern as the M32-to-R32 decoder, but the operand type is Iargs_S_D&lt;M32, R64&gt;, a
    /// 32-bit memory operand paired with a 64-bit register.
    /// </summary>
    [Serializable]
    internal class Mem32ToReg64Decoder : FSharpFunc<Value, Instr>
    {
        /// <summary>
        /// Turns element 1 into the I_M32sR64d form value.
        /// </summary>
        public FSharpFunc<Value, X64instr.I_M32sR64d> Mem32ToReg64Form;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.M32, X64instr.R64>> Mem32ToReg64Operands;

        /// <summary>
        /// The two arguments are stored unchanged; nothing is parsed until Invoke is called.
        /// </summary>
        internal Mem32ToReg64Decoder(FSharpFunc<Value, X64instr.I_M32sR64d> mem32ToReg64Form, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.M32, X64instr.R64>> mem32ToReg64Operands)
        {
            this.Mem32ToReg64Form = mem32ToReg64Form;
            this.Mem32ToReg64Operands = mem32ToReg64Operands;
        }

        public override Instr Invoke(Value x)
        {
            // Builds the M32sR64d case. The form is decoded before the operands, so an exception
            // from the form parser hides any problem in element 2.
            return Instr.NewM32sR64d(Mem32ToReg64Form.Invoke(x[1]), Mem32ToReg64Operands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// Decoder for 64-bit memory with 64-bit register, using Iargs_S_D&lt;M64, R64&gt;.
    /// </summary>
    [Serializable]
    internal class Mem64ToReg64Decoder : FSharpFunc<Value, Instr>
    {
        /// <summary>
        /// Form parser for I_M64sR64d.
        /// </summary>
        public FSharpFunc<Value, X64instr.I_M64sR64d> Mem64ToReg64Form;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.M64, X64instr.R64>> Mem64ToReg64Operands;

        internal Mem64ToReg64Decoder(FSharpFunc<Value, X64instr.I_M64sR64d> mem64ToReg64Form, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.M64, X64instr.R64>> mem64ToReg64Operands)
        {
            this.Mem64ToReg64Form = mem64ToReg64Form;
            this.Mem64ToReg64Operands = mem64ToReg64Operands;
        }

        public override Instr Invoke(Value x)
        {
            // Element 1 becomes the form and element 2 the operand pair, packed into M64sR64d.
            return Instr.NewM64sR64d(Mem64ToReg64Form.Invoke(x[1]), Mem64ToReg64Operands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// Register-first shape whose operands use Iargs_S_S. Both type arguments sit in S slots, so
    /// the form name I_R8sM8s carries an s after each operand.
    /// </summary>
    [Serializable]
    internal class Reg8AndMem8Decoder : FSharpFunc<Value, Instr>
    {
        /// <summary>
        /// Form parser for I_R8sM8s.
        /// </summary>
        public FSharpFunc<Value, X64instr.I_R8sM8s> Reg8AndMem8Form;
        /// <summary>
        /// Produces the R8 then M8 operand pair from element 2.
        /// </summary>
        public FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.R8, X64instr.M8>> Reg8AndMem8Operands;

        internal Reg8AndMem8Decoder(FSharpFunc<Value, X64instr.I_R8sM8s> reg8AndMem8Form, FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.R8, X64instr.M8>> reg8AndMem8Operands)
        {
            this.Reg8AndMem8Form = reg8AndMem8Form;
            this.Reg8AndMem8Operands = reg8AndMem8Operands;
        }

        public override Instr Invoke(Value x)
        {
            // Builds R8sM8s. This is a different case from M8sR8s, built by Mem8AndReg8Decoder, so
            // register order decides which case a node ends up in.
            return Instr.NewR8sM8s(Reg8AndMem8Form.Invoke(x[1]), Reg8AndMem8Operands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 16-bit counterpart of the register-then-memory decoder, with Iargs_S_S&lt;R16, M16&gt;.
    /// </summary>
    [Serializable]
    internal class Reg16AndMem16Decoder : FSharpFunc<Value, Instr>
    {
        /// <summary>
        /// Form parser for I_R16sM16s.
        /// </summary>
        public FSharpFunc<Value, X64instr.I_R16sM16s> Reg16AndMem16Form;
        public FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.R16, X64instr.M16>> Reg16AndMem16Operands;

        internal Reg16AndMem16Decoder(FSharpFunc<Value, X64instr.I_R16sM16s> reg16AndMem16Form, FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.R16, X64instr.M16>> reg16AndMem16Operands)
        {
            this.Reg16AndMem16Form = reg16AndMem16Form;
            this.Reg16AndMem16Operands = reg16AndMem16Operands;
        }

        public override Instr Invoke(Value x)
        {
            // Element 1 becomes the form and element 2 the R16 and M16 pair, combined into
            // R16sM16s.
            return Instr.NewR16sM16s(Reg16AndMem16Form.Invoke(x[1]), Reg16AndMem16Operands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 32-bit register-then-memory decoder, with Iargs_S_S&lt;R32, M32&gt;.
    /// </summary>
    [Serializable]
    internal class Reg32AndMem32Decoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_R32sM32s> Reg32AndMem32Form;
        public FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.R32, X64instr.M32>> Reg32AndMem32Operands;

        internal Reg32AndMem32Decoder(FSharpFunc<Value, X64instr.I_R32sM32s> reg32AndMem32Form, FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.R32, X64instr.M32>> reg32AndMem32Operands)
        {
            this.Reg32AndMem32Form = reg32AndMem32Form;
            this.Reg32AndMem32Operands = reg32AndMem32Operands;
        }

        public override Instr Invoke(Value x)
        {
            // Evaluates the form before the operands, then wraps both in R32sM32s.
            return Instr.NewR32sM32s(Reg32AndMem32Form.Invoke(x[1]), Reg32AndMem32Operands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 64-bit register-then-memory decoder, with Iargs_S_S&lt;R64, M64&gt;.
    /// </summary>
    [Serializable]
    internal class Reg64AndMem64Decoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_R64sM64s> Reg64AndMem64Form;
        public FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.R64, X64instr.M64>> Reg64AndMem64Operands;

        internal Reg64AndMem64Decoder(FSharpFunc<Value, X64instr.I_R64sM64s> reg64AndMem64Form, FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.R64, X64instr.M64>> reg64AndMem64Operands)
        {
            this.Reg64AndMem64Form = reg64AndMem64Form;
            this.Reg64AndMem64Operands = reg64AndMem64Operands;
        }

        public override Instr Invoke(Value x)
        {
            // Builds R64sM64s from element 1 and element 2 of the node.
            return Instr.NewR64sM64s(Reg64AndMem64Form.Invoke(x[1]), Reg64AndMem64Operands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// Memory-first mirror of Reg8AndMem8Decoder. The operand order is M8 then R8, and the result
    /// is the M8sR8s case.
    /// </summary>
    [Serializable]
    internal class Mem8AndReg8Decoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_M8sR8s> Mem8AndReg8Form;
        /// <summary>
        /// Its generic order is M8 then R8, so it cannot be swapped with the field in
        /// Reg8AndMem8Decoder.
        /// </summary>
        public FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.M8, X64instr.R8>> Mem8AndReg8Operands;

        internal Mem8AndReg8Decoder(FSharpFunc<Value, X64instr.I_M8sR8s> mem8AndReg8Form, FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.M8, X64instr.R8>> mem8AndReg8Operands)
        {
            this.Mem8AndReg8Form = mem8AndReg8Form;
            this.Mem8AndReg8Operands = mem8AndReg8Operands;
        }

        public override Instr Invoke(Value x)
        {
            // Builds M8sR8s. Element 2 must hold the memory operand before the register for the
            // operand parser to accept it.
            return Instr.NewM8sR8s(Mem8AndReg8Form.Invoke(x[1]), Mem8AndReg8Operands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 16-bit memory-then-register decoder, with Iargs_S_S&lt;M16, R16&gt;.
    /// </summary>
    [Serializable]
    internal class Mem16AndReg16Decoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_M16sR16s> Mem16AndReg16Form;
        public FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.M16, X64instr.R16>> Mem16AndReg16Operands;

        internal Mem16AndReg16Decoder(FSharpFunc<Value, X64instr.I_M16sR16s> mem16AndReg16Form, FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.M16, X64instr.R16>> mem16AndReg16Operands)
        {
            this.Mem16AndReg16Form = mem16AndReg16Form;
            this.Mem16AndReg16Operands = mem16AndReg16Operands;
        }

        public override Instr Invoke(Value x)
        {
            // Element 1 becomes the I_M16sR16s form and element 2 the M16 and R16 pair.
            return Instr.NewM16sR16s(Mem16AndReg16Form.Invoke(x[1]), Mem16AndReg16Operands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 32-bit memory-then-register decoder, with Iargs_S_S&lt;M32, R32&gt;.
    /// </summary>
    [Serializable]
    internal class Mem32AndReg32Decoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_M32sR32s> Mem32AndReg32Form;
        public FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.M32, X64instr.R32>> Mem32AndReg32Operands;

        internal Mem32AndReg32Decoder(FSharpFunc<Value, X64instr.I_M32sR32s> mem32AndReg32Form, FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.M32, X64instr.R32>> mem32AndReg32Operands)
        {
            this.Mem32AndReg32Form = mem32AndReg32Form;
            this.Mem32AndReg32Operands = mem32AndReg32Operands;
        }

        public override Instr Invoke(Value x)
        {
            // Builds M32sR32s. As in the other decoders, a failure in either parser propagates out
            // of Invoke unchanged.
            return Instr.NewM32sR32s(Mem32AndReg32Form.Invoke(x[1]), Mem32AndReg32Operands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 64-bit memory-then-register decoder, with Iargs_S_S&lt;M64, R64&gt;.
    /// </summary>
    [Serializable]
    internal class Mem64AndReg64Decoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_M64sR64s> Mem64AndReg64Form;
        public FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.M64, X64instr.R64>> Mem64AndReg64Operands;

        internal Mem64AndReg64Decoder(FSharpFunc<Value, X64instr.I_M64sR64s> mem64AndReg64Form, FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.M64, X64instr.R64>> mem64AndReg64Operands)
        {
            this.Mem64AndReg64Form = mem64AndReg64Form;
            this.Mem64AndReg64Operands = mem64AndReg64Operands;
        }

        public override Instr Invoke(Value x)
        {
            // Element 1 becomes the I_M64sR64d form and element 2 the M64 and R64 pair, combined
            // into M64sR64s.
            return Instr.NewM64sR64s(Mem64AndReg64Form.Invoke(x[1]), Mem64AndReg64Operands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// Decoder for a three-operand shape. Iargs_S_S_D holds an R8 and two X operands, and the form
    /// name I_R8sXsXd follows the same order.
    /// </summary>
    [Serializable]
    internal class Reg8XmmPairDecoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_R8sXsXd> Reg8XmmPairForm;
        /// <summary>
        /// Parses element 2 into all three operands at once, so element 2 holds the whole operand
        /// group rather than one operand per node element.
        /// </summary>
        public FSharpFunc<Value, X64instr.Iargs_S_S_D<X64instr.R8, X64instr.X, X64instr.X>> Reg8XmmPairOperands;

        internal Reg8XmmPairDecoder(FSharpFunc<Value, X64instr.I_R8sXsXd> reg8XmmPairForm, FSharpFunc<Value, X64instr.Iargs_S_S_D<X64instr.R8, X64instr.X, X64instr.X>> reg8XmmPairOperands)
        {
            this.Reg8XmmPairForm = reg8XmmPairForm;
            this.Reg8XmmPairOperands = reg8XmmPairOperands;
        }

        public override Instr Invoke(Value x)
        {
            // Builds R8sXsXd. The form comes from element 1, and elements beyond 2 are not read.
            return Instr.NewR8sXsXd(Reg8XmmPairForm.Invoke(x[1]), Reg8XmmPairOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 16-bit variant of the three-operand shape, with Iargs_S_S_D&lt;R16, X, X&gt;.
    /// </summary>
    [Serializable]
    internal class Reg16XmmPairDecoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_R16sXsXd> Reg16XmmPairForm;
        public FSharpFunc<Value, X64instr.Iargs_S_S_D<X64instr.R16, X64instr.X, X64instr.X>> Reg16XmmPairOperands;

        internal Reg16XmmPairDecoder(FSharpFunc<Value, X64instr.I_R16sXsXd> reg16XmmPairForm, FSharpFunc<Value, X64instr.Iargs_S_S_D<X64instr.R16, X64instr.X, X64instr.X>> reg16XmmPairOperands)
        {
            this.Reg16XmmPairForm = reg16XmmPairForm;
            this.Reg16XmmPairOperands = reg16XmmPairOperands;
        }

        public override Instr Invoke(Value x)
        {
            // Element 1 becomes the I_R16sXsXd form and element 2 the R16, X and X triple.
            return Instr.NewR16sXsXd(Reg16XmmPairForm.Invoke(x[1]), Reg16XmmPairOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 32-bit variant, with Iargs_S_S_D&lt;R32, X, X&gt;.
    /// </summary>
    [Serializable]
    internal class Reg32XmmPairDecoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_R32sXsXd> Reg32XmmPairForm;
        public FSharpFunc<Value, X64instr.Iargs_S_S_D<X64instr.R32, X64instr.X, X64instr.X>> Reg32XmmPairOperands;

        internal Reg32XmmPairDecoder(FSharpFunc<Value, X64instr.I_R32sXsXd> reg32XmmPairForm, FSharpFunc<Value, X64instr.Iargs_S_S_D<X64instr.R32, X64instr.X, X64instr.X>> reg32XmmPairOperands)
        {
            this.Reg32XmmPairForm = reg32XmmPairForm;
            this.Reg32XmmPairOperands = reg32XmmPairOperands;
        }

        public override Instr Invoke(Value x)
        {
            // Builds R32sXsXd. The form is parsed before the three operands.
            return Instr.NewR32sXsXd(Reg32XmmPairForm.Invoke(x[1]), Reg32XmmPairOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 64-bit variant, with Iargs_S_S_D&lt;R64, X, X&gt;.
    /// </summary>
    [Serializable]
    internal class Reg64XmmPairDecoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_R64sXsXd> Reg64XmmPairForm;
        public FSharpFunc<Value, X64instr.Iargs_S_S_D<X64instr.R64, X64instr.X, X64instr.X>> Reg64XmmPairOperands;

        internal Reg64XmmPairDecoder(FSharpFunc<Value, X64instr.I_R64sXsXd> reg64XmmPairForm, FSharpFunc<Value, X64instr.Iargs_S_S_D<X64instr.R64, X64instr.X, X64instr.X>> reg64XmmPairOperands)
        {
            this.Reg64XmmPairForm = reg64XmmPairForm;
            this.Reg64XmmPairOperands = reg64XmmPairOperands;
        }

        public override Instr Invoke(Value x)
        {
            // Element 1 becomes the I_R64sXsXd form and element 2 the R64, X and X triple.
            return Instr.NewR64sXsXd(Reg64XmmPairForm.Invoke(x[1]), Reg64XmmPairOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// Two-operand shape whose second slot is DS, as in Iargs_S_DS&lt;R8, X&gt;. The X operand
    /// fills that combined slot, and the form name ends in Xds to match.
    /// </summary>
    [Serializable]
    internal class Reg8AndXmmDecoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_R8sXds> Reg8AndXmmForm;
        /// <summary>
        /// The operand type has two generic arguments, R8 and X. This differs from the S_S_D
        /// decoders even though both involve XMM operands.
        /// </summary>
        public FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.R8, X64instr.X>> Reg8AndXmmOperands;

        internal Reg8AndXmmDecoder(FSharpFunc<Value, X64instr.I_R8sXds> reg8AndXmmForm, FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.R8, X64instr.X>> reg8AndXmmOperands)
        {
            this.Reg8AndXmmForm = reg8AndXmmForm;
            this.Reg8AndXmmOperands = reg8AndXmmOperands;
        }

        public override Instr Invoke(Value x)
        {
            // Builds R8sXds from the form in element 1 and the R8 and X pair in element 2.
            return Instr.NewR8sXds(Reg8AndXmmForm.Invoke(x[1]), Reg8AndXmmOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 16-bit register variant of the DS shape, with Iargs_S_DS&lt;R16, X&gt;.
    /// </summary>
    [Serializable]
    internal class Reg16AndXmmDecoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_R16sXds> Reg16AndXmmForm;
        public FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.R16, X64instr.X>> Reg16AndXmmOperands;

        internal Reg16AndXmmDecoder(FSharpFunc<Value, X64instr.I_R16sXds> reg16AndXmmForm, FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.R16, X64instr.X>> reg16AndXmmOperands)
        {
            this.Reg16AndXmmForm = reg16AndXmmForm;
            this.Reg16AndXmmOperands = reg16AndXmmOperands;
        }

        public override Instr Invoke(Value x)
        {
            // Element 1 becomes the I_R16sXds form and element 2 the R16 and X pair.
            return Instr.NewR16sXds(Reg16AndXmmForm.Invoke(x[1]), Reg16AndXmmOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 32-bit register variant of the DS shape, with Iargs_S_DS&lt;R32, X&gt;.
    /// </summary>
    [Serializable]
    internal class Reg32AndXmmDecoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_R32sXds> Reg32AndXmmForm;
        public FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.R32, X64instr.X>> Reg32AndXmmOperands;

        internal Reg32AndXmmDecoder(FSharpFunc<Value, X64instr.I_R32sXds> reg32AndXmmForm, FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.R32, X64instr.X>> reg32AndXmmOperands)
        {
            this.Reg32AndXmmForm = reg32AndXmmForm;
            this.Reg32AndXmmOperands = reg32AndXmmOperands;
        }

        public override Instr Invoke(Value x)
        {
            // Builds R32sXds, parsing the form first and then the operands.
            return Instr.NewR32sXds(Reg32AndXmmForm.Invoke(x[1]), Reg32AndXmmOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 64-bit register variant of the DS shape, with Iargs_S_DS&lt;R64, X&gt;.
    /// </summary>
    [Serializable]
    internal class Reg64AndXmmDecoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_R64sXds> Reg64AndXmmForm;
        public FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.R64, X64instr.X>> Reg64AndXmmOperands;

        internal Reg64AndXmmDecoder(FSharpFunc<Value, X64instr.I_R64sXds> reg64AndXmmForm, FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.R64, X64instr.X>> reg64AndXmmOperands)
        {
            this.Reg64AndXmmForm = reg64AndXmmForm;
            this.Reg64AndXmmOperands = reg64AndXmmOperands;
        }

        public override Instr Invoke(Value x)
        {
            // Element 1 becomes the I_R64sXds form and element 2 the R64 and X pair.
            return Instr.NewR64sXds(Reg64AndXmmForm.Invoke(x[1]), Reg64AndXmmOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// Decoder for XMM then 32-bit register, with Iargs_S_D&lt;X, R32&gt;. The X operand takes the
    /// S slot.
    /// </summary>
    [Serializable]
    internal class XmmToReg32Decoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_XsR32d> XmmToReg32Form;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.X, X64instr.R32>> XmmToReg32Operands;

        internal XmmToReg32Decoder(FSharpFunc<Value, X64instr.I_XsR32d> xmmToReg32Form, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.X, X64instr.R32>> xmmToReg32Operands)
        {
            this.XmmToReg32Form = xmmToReg32Form;
            this.XmmToReg32Operands = xmmToReg32Operands;
        }

        public override Instr Invoke(Value x)
        {
            // Builds XsR32d from element 1 and element 2.
            return Instr.NewXsR32d(XmmToReg32Form.Invoke(x[1]), XmmToReg32Operands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// Same as XmmToReg32Decoder but with a 64-bit register, using Iargs_S_D&lt;X, R64&gt;.
    /// </summary>
    [Serializable]
    internal class XmmToReg64Decoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_XsR64d> XmmToReg64Form;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.X, X64instr.R64>> XmmToReg64Operands;

        internal XmmToReg64Decoder(FSharpFunc<Value, X64instr.I_XsR64d> xmmToReg64Form, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.X, X64instr.R64>> xmmToReg64Operands)
        {
            this.XmmToReg64Form = xmmToReg64Form;
            this.XmmToReg64Operands = xmmToReg64Operands;
        }

        public override Instr Invoke(Value x)
        {
            // Form first, then operands, wrapped in XsR64d.
            return Instr.NewXsR64d(XmmToReg64Form.Invoke(x[1]), XmmToReg64Operands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// Reverse direction of XmmToReg32Decoder: the R32 operand comes first and the X operand
    /// second, in Iargs_S_D&lt;R32, X&gt;.
    /// </summary>
    [Serializable]
    internal class Reg32ToXmmDecoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_R32sXd> Reg32ToXmmForm;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R32, X64instr.X>> Reg32ToXmmOperands;

        internal Reg32ToXmmDecoder(FSharpFunc<Value, X64instr.I_R32sXd> reg32ToXmmForm, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R32, X64instr.X>> reg32ToXmmOperands)
        {
            this.Reg32ToXmmForm = reg32ToXmmForm;
            this.Reg32ToXmmOperands = reg32ToXmmOperands;
        }

        public override Instr Invoke(Value x)
        {
            // Builds R32sXd. Swapping this decoder with XmmToReg32Decoder would not compile,
            // because the operand types differ.
            return Instr.NewR32sXd(Reg32ToXmmForm.Invoke(x[1]), Reg32ToXmmOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 64-bit register then XMM, with Iargs_S_D&lt;R64, X&gt;.
    /// </summary>
    [Serializable]
    internal class Reg64ToXmmDecoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_R64sXd> Reg64ToXmmForm;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R64, X64instr.X>> Reg64ToXmmOperands;

        internal Reg64ToXmmDecoder(FSharpFunc<Value, X64instr.I_R64sXd> reg64ToXmmForm, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.R64, X64instr.X>> reg64ToXmmOperands)
        {
            this.Reg64ToXmmForm = reg64ToXmmForm;
            this.Reg64ToXmmOperands = reg64ToXmmOperands;
        }

        public override Instr Invoke(Value x)
        {
            // Element 1 becomes the I_R64sXd form and element 2 the R64 and X pair.
            return Instr.NewR64sXd(Reg64ToXmmForm.Invoke(x[1]), Reg64ToXmmOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// First of four memory-to-XMM decoders. They differ only in memory width (16, 32, 64 and 128
    /// bits), each with its own form type and union case.
    /// </summary>
    [Serializable]
    internal class Mem16ToXmmDecoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_M16sXd> Mem16ToXmmForm;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.M16, X64instr.X>> Mem16ToXmmOperands;

        internal Mem16ToXmmDecoder(FSharpFunc<Value, X64instr.I_M16sXd> mem16ToXmmForm, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.M16, X64instr.X>> mem16ToXmmOperands)
        {
            this.Mem16ToXmmForm = mem16ToXmmForm;
            this.Mem16ToXmmOperands = mem16ToXmmOperands;
        }

        public override Instr Invoke(Value x)
        {
            // Builds M16sXd from the form in element 1 and the M16 and X pair in element 2.
            return Instr.NewM16sXd(Mem16ToXmmForm.Invoke(x[1]), Mem16ToXmmOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 32-bit memory into XMM, with Iargs_S_D&lt;M32, X&gt;.
    /// </summary>
    [Serializable]
    internal class Mem32ToXmmDecoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_M32sXd> Mem32ToXmmForm;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.M32, X64instr.X>> Mem32ToXmmOperands;

        internal Mem32ToXmmDecoder(FSharpFunc<Value, X64instr.I_M32sXd> mem32ToXmmForm, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.M32, X64instr.X>> mem32ToXmmOperands)
        {
            this.Mem32ToXmmForm = mem32ToXmmForm;
            this.Mem32ToXmmOperands = mem32ToXmmOperands;
        }

        public override Instr Invoke(Value x)
        {
            // Element 1 becomes the I_M32sXd form and element 2 the operands, combined into
            // M32sXd.
            return Instr.NewM32sXd(Mem32ToXmmForm.Invoke(x[1]), Mem32ToXmmOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 64-bit memory into XMM, with Iargs_S_D&lt;M64, X&gt;.
    /// </summary>
    [Serializable]
    internal class Mem64ToXmmDecoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_M64sXd> Mem64ToXmmForm;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.M64, X64instr.X>> Mem64ToXmmOperands;

        internal Mem64ToXmmDecoder(FSharpFunc<Value, X64instr.I_M64sXd> mem64ToXmmForm, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.M64, X64instr.X>> mem64ToXmmOperands)
        {
            this.Mem64ToXmmForm = mem64ToXmmForm;
            this.Mem64ToXmmOperands = mem64ToXmmOperands;
        }

        public override Instr Invoke(Value x)
        {
            // Builds M64sXd, parsing the form before the operands.
            return Instr.NewM64sXd(Mem64ToXmmForm.Invoke(x[1]), Mem64ToXmmOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// 128-bit memory into XMM. M128 appears only in this decoder.
    /// </summary>
    [Serializable]
    internal class Mem128ToXmmDecoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_M128sXd> Mem128ToXmmForm;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.M128, X64instr.X>> Mem128ToXmmOperands;

        internal Mem128ToXmmDecoder(FSharpFunc<Value, X64instr.I_M128sXd> mem128ToXmmForm, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.M128, X64instr.X>> mem128ToXmmOperands)
        {
            this.Mem128ToXmmForm = mem128ToXmmForm;
            this.Mem128ToXmmOperands = mem128ToXmmOperands;
        }

        public override Instr Invoke(Value x)
        {
            // Element 1 becomes the I_M128sXd form and element 2 the M128 and X pair.
            return Instr.NewM128sXd(Mem128ToXmmForm.Invoke(x[1]), Mem128ToXmmOperands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// First of the XMM-to-memory decoders. X takes the S slot and memory of the given width the D
    /// slot.
    /// </summary>
    [Serializable]
    internal class XmmToMem8Decoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_XsM8d> XmmToMem8Form;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.X, X64instr.M8>> XmmToMem8Operands;

        internal XmmToMem8Decoder(FSharpFunc<Value, X64instr.I_XsM8d> xmmToMem8Form, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.X, X64instr.M8>> xmmToMem8Operands)
        {
            this.XmmToMem8Form = xmmToMem8Form;
            this.XmmToMem8Operands = xmmToMem8Operands;
        }

        public override Instr Invoke(Value x)
        {
            // Builds XsM8d from the form in element 1 and the X and M8 pair in element 2.
            return Instr.NewXsM8d(XmmToMem8Form.Invoke(x[1]), XmmToMem8Operands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// XMM to 16-bit memory, with Iargs_S_D&lt;X, M16&gt;.
    /// </summary>
    [Serializable]
    internal class XmmToMem16Decoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_XsM16d> XmmToMem16Form;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.X, X64instr.M16>> XmmToMem16Operands;

        internal XmmToMem16Decoder(FSharpFunc<Value, X64instr.I_XsM16d> xmmToMem16Form, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.X, X64instr.M16>> xmmToMem16Operands)
        {
            this.XmmToMem16Form = xmmToMem16Form;
            this.XmmToMem16Operands = xmmToMem16Operands;
        }

        public override Instr Invoke(Value x)
        {
            // Form first, then operands, wrapped in XsM16d.
            return Instr.NewXsM16d(XmmToMem16Form.Invoke(x[1]), XmmToMem16Operands.Invoke(x[2]));
        }
    }

    /// <summary>
    /// XMM to 32-bit memory, with Iargs_S_D&lt;X, M32&gt;.
    /// </summary>
    [Serializable]
    internal class XmmToMem32Decoder : FSharpFunc<Value, Instr>
    {
        public FSharpFunc<Value, X64instr.I_XsM32d> XmmToMem32Form;
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.X, X64instr.M32>> XmmToMem32Operands;

        internal XmmToMem32Decoder(FSharpFunc<Value, X64instr.I_XsM32d> xmmToMem32Form, FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.X, X64instr.M32>> xmmToMem32Operands)
        {
            this.XmmToMem32Form = xmmToMem32Form;
            this.XmmToMem32Operands = xmmToMem32Operands;
        }

        public override Instr Invoke(Value x)
        {
            // Element 1 becomes the I_XsM32d form and element 2 the operands, combined into
            // XsM32d.
            return Instr.NewXsM32d(XmmToMem32Form.Invoke(x[1]), XmmToMem32Operands.Invoke(x[2]));
        }
    }

    [Serializable]
    internal partial class XmmToMem64Decoder : FSharpFunc<Value, Instr>
    {
        /// <summary>
        /// Form parser for the XMM to 64-bit memory shape. Like the other fields, it turns a node's
        /// element into the I_XsM64d form value.
        /// </summary>
        public FSharpFunc<Value, X64instr.I_XsM64d> XmmToMem64Form;
        /// <summary>
        /// Operand parser with generic order X then M64. It must agree with that order in the
        /// operand element it is given.
        /// </summary>
        public FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.X, X64instr.M64>> XmmToMem64Operands;
    }
}
