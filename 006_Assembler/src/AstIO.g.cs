using System;
using Microsoft.FSharp.Core;

public static partial class AstIO {

    internal partial class MovhlpsSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Movhlps;
        }
    }

    [Serializable]
    internal class MovlhpsSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal MovlhpsSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Movlhps;
        }
    }

    [Serializable]
    internal class MovsdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal MovsdSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Movsd;
        }
    }

    [Serializable]
    internal class MovssSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal MovssSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Movss;
        }
    }

    [Serializable]
    internal class MulpdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal MulpdSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Mulpd;
        }
    }

    [Serializable]
    internal class MulpsSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal MulpsSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Mulps;
        }
    }

    [Serializable]
    internal class MulsdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal MulsdSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Mulsd;
        }
    }

    [Serializable]
    internal class MulssSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal MulssSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Mulss;
        }
    }

    [Serializable]
    internal class OrpdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal OrpdSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Orpd;
        }
    }

    [Serializable]
    internal class OrpsSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal OrpsSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Orps;
        }
    }

    [Serializable]
    internal class PackssdwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PackssdwSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Packssdw;
        }
    }

    [Serializable]
    internal class PacksswbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PacksswbSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Packsswb;
        }
    }

    [Serializable]
    internal class PackuswbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PackuswbSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Packuswb;
        }
    }

    [Serializable]
    internal class PaddbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PaddbSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Paddb;
        }
    }

    [Serializable]
    internal class PadddSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PadddSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Paddd;
        }
    }

    [Serializable]
    internal class PaddqSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PaddqSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Paddq;
        }
    }

    [Serializable]
    internal class PaddsbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PaddsbSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Paddsb;
        }
    }

    [Serializable]
    internal class PaddswSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PaddswSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Paddsw;
        }
    }

    [Serializable]
    internal class PaddusbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PaddusbSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Paddusb;
        }
    }

    [Serializable]
    internal class PadduswSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PadduswSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Paddusw;
        }
    }

    [Serializable]
    internal class PaddwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PaddwSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Paddw;
        }
    }

    [Serializable]
    internal class PandSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PandSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Pand;
        }
    }

    [Serializable]
    internal class PandnSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PandnSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Pandn;
        }
    }

    [Serializable]
    internal class PavgbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PavgbSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Pavgb;
        }
    }

    [Serializable]
    internal class PavgwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PavgwSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Pavgw;
        }
    }

    [Serializable]
    internal class PcmpeqbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PcmpeqbSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Pcmpeqb;
        }
    }

    [Serializable]
    internal class PcmpeqdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PcmpeqdSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Pcmpeqd;
        }
    }

    [Serializable]
    internal class PcmpeqwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PcmpeqwSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Pcmpeqw;
        }
    }

    [Serializable]
    internal class PcmpgtbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PcmpgtbSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Pcmpgtb;
        }
    }

    [Serializable]
    internal class PcmpgtdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PcmpgtdSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Pcmpgtd;
        }
    }

    [Serializable]
    internal class PcmpgtwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PcmpgtwSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Pcmpgtw;
        }
    }

    [Serializable]
    internal class PmaddwdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PmaddwdSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Pmaddwd;
        }
    }

    [Serializable]
    internal class PmaxswSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PmaxswSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Pmaxsw;
        }
    }

    [Serializable]
    internal class PmaxubSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PmaxubSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Pmaxub;
        }
    }

    [Serializable]
    internal class PminswSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PminswSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Pminsw;
        }
    }

    [Serializable]
    internal class PminubSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PminubSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Pminub;
        }
    }

    [Serializable]
    internal class PmulhuwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PmulhuwSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Pmulhuw;
        }
    }

    [Serializable]
    internal class PmulhwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PmulhwSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Pmulhw;
        }
    }

    [Serializable]
    internal class PmullwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PmullwSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Pmullw;
        }
    }

    [Serializable]
    internal class PmuludqSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PmuludqSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Pmuludq;
        }
    }

    [Serializable]
    internal class PorSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PorSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Por;
        }
    }

    [Serializable]
    internal class PsadbwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PsadbwSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Psadbw;
        }
    }

    [Serializable]
    internal class PslldSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PslldSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Pslld;
        }
    }

    [Serializable]
    internal class PsllqSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PsllqSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Psllq;
        }
    }

    [Serializable]
    internal class PsllwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PsllwSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Psllw;
        }
    }

    [Serializable]
    internal class PsradSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PsradSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Psrad;
        }
    }

    [Serializable]
    internal class PsrawSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PsrawSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Psraw;
        }
    }

    [Serializable]
    internal class PsrldSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PsrldSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Psrld;
        }
    }

    [Serializable]
    internal class PsrlqSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PsrlqSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Psrlq;
        }
    }

    [Serializable]
    internal class PsrlwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PsrlwSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Psrlw;
        }
    }

    [Serializable]
    internal class PsubbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PsubbSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Psubb;
        }
    }

    [Serializable]
    internal class PsubdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PsubdSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Psubd;
        }
    }

    [Serializable]
    internal class PsubqSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PsubqSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Psubq;
        }
    }

    [Serializable]
    internal class PsubsbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PsubsbSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Psubsb;
        }
    }

    [Serializable]
    internal class PsubswSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PsubswSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Psubsw;
        }
    }

    [Serializable]
    internal class PsubusbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PsubusbSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Psubusb;
        }
    }

    [Serializable]
    internal class PsubuswSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PsubuswSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Psubusw;
        }
    }

    [Serializable]
    internal class PsubwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PsubwSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Psubw;
        }
    }

    [Serializable]
    internal class PunpckhbwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PunpckhbwSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Punpckhbw;
        }
    }

    [Serializable]
    internal class PunpckhdqSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PunpckhdqSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Punpckhdq;
        }
    }

    [Serializable]
    internal class PunpckhqdqSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PunpckhqdqSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Punpckhqdq;
        }
    }

    [Serializable]
    internal class PunpckhwdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PunpckhwdSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Punpckhwd;
        }
    }

    [Serializable]
    internal class PunpcklbwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PunpcklbwSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Punpcklbw;
        }
    }

    [Serializable]
    internal class PunpckldqSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PunpckldqSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Punpckldq;
        }
    }

    [Serializable]
    internal class PunpcklqdqSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PunpcklqdqSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Punpcklqdq;
        }
    }

    [Serializable]
    internal class PunpcklwdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PunpcklwdSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Punpcklwd;
        }
    }

    [Serializable]
    internal class PxorSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal PxorSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Pxor;
        }
    }

    [Serializable]
    internal class RcpssSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal RcpssSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Rcpss;
        }
    }

    [Serializable]
    internal class RsqrtssSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal RsqrtssSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Rsqrtss;
        }
    }

    [Serializable]
    internal class ShufpdImmediateSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateConverter;
        internal ShufpdImmediateSelector(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateConverter) {
            this.ImmediateConverter = ImmediateConverter;
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            DataFormats.JSON.Value e = x[1];
            return X64instr.SseOperation.NewShufpd(new X64instr.Literal2(ImmediateConverter.Invoke(e["K"])));
        }
    }

    [Serializable]
    internal class ShufpsImmediateSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateConverter;
        internal ShufpsImmediateSelector(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateConverter) {
            this.ImmediateConverter = ImmediateConverter;
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            DataFormats.JSON.Value e = x[1];
            return X64instr.SseOperation.NewShufps(new X64instr.Literal2(ImmediateConverter.Invoke(e["K"])));
        }
    }

    [Serializable]
    internal class SqrtsdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal SqrtsdSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Sqrtsd;
        }
    }

    [Serializable]
    internal class SqrtssSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal SqrtssSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Sqrtss;
        }
    }

    [Serializable]
    internal class SubpdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal SubpdSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Subpd;
        }
    }

    [Serializable]
    internal class SubpsSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal SubpsSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Subps;
        }
    }

    [Serializable]
    internal class SubsdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal SubsdSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Subsd;
        }
    }

    [Serializable]
    internal class SubssSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal SubssSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Subss;
        }
    }

    [Serializable]
    internal class UnpckhpdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal UnpckhpdSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Unpckhpd;
        }
    }

    [Serializable]
    internal class UnpckhpsSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal UnpckhpsSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Unpckhps;
        }
    }

    [Serializable]
    internal class UnpcklpdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal UnpcklpdSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Unpcklpd;
        }
    }

    [Serializable]
    internal class UnpcklpsSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal UnpcklpsSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Unpcklps;
        }
    }

    [Serializable]
    internal class XorpdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal XorpdSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Xorpd;
        }
    }

    [Serializable]
    internal class XorpsSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal XorpsSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Xorps;
        }
    }

    [Serializable]
    internal class AesdecSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal AesdecSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Aesdec;
        }
    }

    [Serializable]
    internal class AesdeclastSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal AesdeclastSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Aesdeclast;
        }
    }

    [Serializable]
    internal class AesencSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal AesencSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Aesenc;
        }
    }

    [Serializable]
    internal class AesenclastSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal AesenclastSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Aesenclast;
        }
    }

    [Serializable]
    internal class PclmulqdqImmediateSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateConverter;
        internal PclmulqdqImmediateSelector(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateConverter) {
            this.ImmediateConverter = ImmediateConverter;
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            DataFormats.JSON.Value e = x[1];
            return X64instr.SseOperation.NewPclmulqdq(new X64instr.Literal2(ImmediateConverter.Invoke(e["K"])));
        }
    }

    [Serializable]
    internal class AddsubpdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal AddsubpdSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Addsubpd;
        }
    }

    [Serializable]
    internal class AddsubpsSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal AddsubpsSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Addsubps;
        }
    }

    [Serializable]
    internal class HaddpdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal HaddpdSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Haddpd;
        }
    }

    [Serializable]
    internal class HaddpsSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.SseOperation> {
        internal HaddpsSelector() {
        }
        public override X64instr.SseOperation Invoke(DataFormats.JSON.Value x) {
            return X64instr.SseOperation.Haddps;
        }
    }
}
