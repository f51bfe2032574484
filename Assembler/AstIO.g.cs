using System;
using Microsoft.FSharp.Core;

public static partial class AstIO {

    internal partial class MovhlpsSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Movhlps;
        }
    }

    [Serializable]
    internal class MovlhpsSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal MovlhpsSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Movlhps;
        }
    }

    [Serializable]
    internal class MovsdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal MovsdSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Movsd;
        }
    }

    [Serializable]
    internal class MovssSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal MovssSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Movss;
        }
    }

    [Serializable]
    internal class MulpdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal MulpdSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Mulpd;
        }
    }

    [Serializable]
    internal class MulpsSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal MulpsSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Mulps;
        }
    }

    [Serializable]
    internal class MulsdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal MulsdSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Mulsd;
        }
    }

    [Serializable]
    internal class MulssSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal MulssSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Mulss;
        }
    }

    [Serializable]
    internal class OrpdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal OrpdSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Orpd;
        }
    }

    [Serializable]
    internal class OrpsSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal OrpsSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Orps;
        }
    }

    [Serializable]
    internal class PackssdwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PackssdwSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Packssdw;
        }
    }

    [Serializable]
    internal class PacksswbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PacksswbSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Packsswb;
        }
    }

    [Serializable]
    internal class PackuswbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PackuswbSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Packuswb;
        }
    }

    [Serializable]
    internal class PaddbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PaddbSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Paddb;
        }
    }

    [Serializable]
    internal class PadddSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PadddSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Paddd;
        }
    }

    [Serializable]
    internal class PaddqSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PaddqSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Paddq;
        }
    }

    [Serializable]
    internal class PaddsbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PaddsbSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Paddsb;
        }
    }

    [Serializable]
    internal class PaddswSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PaddswSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Paddsw;
        }
    }

    [Serializable]
    internal class PaddusbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PaddusbSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Paddusb;
        }
    }

    [Serializable]
    internal class PadduswSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PadduswSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Paddusw;
        }
    }

    [Serializable]
    internal class PaddwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PaddwSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Paddw;
        }
    }

    [Serializable]
    internal class PandSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PandSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Pand;
        }
    }

    [Serializable]
    internal class PandnSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PandnSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Pandn;
        }
    }

    [Serializable]
    internal class PavgbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PavgbSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Pavgb;
        }
    }

    [Serializable]
    internal class PavgwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PavgwSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Pavgw;
        }
    }

    [Serializable]
    internal class PcmpeqbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PcmpeqbSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Pcmpeqb;
        }
    }

    [Serializable]
    internal class PcmpeqdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PcmpeqdSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Pcmpeqd;
        }
    }

    [Serializable]
    internal class PcmpeqwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PcmpeqwSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Pcmpeqw;
        }
    }

    [Serializable]
    internal class PcmpgtbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PcmpgtbSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Pcmpgtb;
        }
    }

    [Serializable]
    internal class PcmpgtdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PcmpgtdSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Pcmpgtd;
        }
    }

    [Serializable]
    internal class PcmpgtwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PcmpgtwSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Pcmpgtw;
        }
    }

    [Serializable]
    internal class PmaddwdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PmaddwdSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Pmaddwd;
        }
    }

    [Serializable]
    internal class PmaxswSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PmaxswSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Pmaxsw;
        }
    }

    [Serializable]
    internal class PmaxubSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PmaxubSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Pmaxub;
        }
    }

    [Serializable]
    internal class PminswSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PminswSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Pminsw;
        }
    }

    [Serializable]
    internal class PminubSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PminubSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Pminub;
        }
    }

    [Serializable]
    internal class PmulhuwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PmulhuwSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Pmulhuw;
        }
    }

    [Serializable]
    internal class PmulhwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PmulhwSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Pmulhw;
        }
    }

    [Serializable]
    internal class PmullwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PmullwSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Pmullw;
        }
    }

    [Serializable]
    internal class PmuludqSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PmuludqSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Pmuludq;
        }
    }

    [Serializable]
    internal class PorSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PorSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Por;
        }
    }

    [Serializable]
    internal class PsadbwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PsadbwSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Psadbw;
        }
    }

    [Serializable]
    internal class PslldSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PslldSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Pslld;
        }
    }

    [Serializable]
    internal class PsllqSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PsllqSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Psllq;
        }
    }

    [Serializable]
    internal class PsllwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PsllwSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Psllw;
        }
    }

    [Serializable]
    internal class PsradSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PsradSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Psrad;
        }
    }

    [Serializable]
    internal class PsrawSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PsrawSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Psraw;
        }
    }

    [Serializable]
    internal class PsrldSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PsrldSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Psrld;
        }
    }

    [Serializable]
    internal class PsrlqSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PsrlqSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Psrlq;
        }
    }

    [Serializable]
    internal class PsrlwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PsrlwSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Psrlw;
        }
    }

    [Serializable]
    internal class PsubbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PsubbSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Psubb;
        }
    }

    [Serializable]
    internal class PsubdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PsubdSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Psubd;
        }
    }

    [Serializable]
    internal class PsubqSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PsubqSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Psubq;
        }
    }

    [Serializable]
    internal class PsubsbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PsubsbSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Psubsb;
        }
    }

    [Serializable]
    internal class PsubswSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PsubswSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Psubsw;
        }
    }

    [Serializable]
    internal class PsubusbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PsubusbSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Psubusb;
        }
    }

    [Serializable]
    internal class PsubuswSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PsubuswSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Psubusw;
        }
    }

    [Serializable]
    internal class PsubwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PsubwSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Psubw;
        }
    }

    [Serializable]
    internal class PunpckhbwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PunpckhbwSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Punpckhbw;
        }
    }

    [Serializable]
    internal class PunpckhdqSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PunpckhdqSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Punpckhdq;
        }
    }

    [Serializable]
    internal class PunpckhqdqSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PunpckhqdqSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Punpckhqdq;
        }
    }

    [Serializable]
    internal class PunpckhwdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PunpckhwdSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Punpckhwd;
        }
    }

    [Serializable]
    internal class PunpcklbwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PunpcklbwSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Punpcklbw;
        }
    }

    [Serializable]
    internal class PunpckldqSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PunpckldqSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Punpckldq;
        }
    }

    [Serializable]
    internal class PunpcklqdqSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PunpcklqdqSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Punpcklqdq;
        }
    }

    [Serializable]
    internal class PunpcklwdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PunpcklwdSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Punpcklwd;
        }
    }

    [Serializable]
    internal class PxorSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal PxorSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Pxor;
        }
    }

    [Serializable]
    internal class RcpssSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal RcpssSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Rcpss;
        }
    }

    [Serializable]
    internal class RsqrtssSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal RsqrtssSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Rsqrtss;
        }
    }

    [Serializable]
    internal class ShufpdImmediateSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateConverter;
        internal ShufpdImmediateSelector(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateConverter) {
            this.ImmediateConverter = ImmediateConverter;
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            DataFormats.JSON.Value e = x[1];
            return X64instr.I_XsXds.NewShufpd(new X64instr.Lit(ImmediateConverter.Invoke(e["K"])));
        }
    }

    [Serializable]
    internal class ShufpsImmediateSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateConverter;
        internal ShufpsImmediateSelector(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateConverter) {
            this.ImmediateConverter = ImmediateConverter;
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            DataFormats.JSON.Value e = x[1];
            return X64instr.I_XsXds.NewShufps(new X64instr.Lit(ImmediateConverter.Invoke(e["K"])));
        }
    }

    [Serializable]
    internal class SqrtsdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal SqrtsdSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Sqrtsd;
        }
    }

    [Serializable]
    internal class SqrtssSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal SqrtssSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Sqrtss;
        }
    }

    [Serializable]
    internal class SubpdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal SubpdSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Subpd;
        }
    }

    [Serializable]
    internal class SubpsSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal SubpsSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Subps;
        }
    }

    [Serializable]
    internal class SubsdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal SubsdSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Subsd;
        }
    }

    [Serializable]
    internal class SubssSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal SubssSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Subss;
        }
    }

    [Serializable]
    internal class UnpckhpdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal UnpckhpdSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Unpckhpd;
        }
    }

    [Serializable]
    internal class UnpckhpsSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal UnpckhpsSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Unpckhps;
        }
    }

    [Serializable]
    internal class UnpcklpdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal UnpcklpdSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Unpcklpd;
        }
    }

    [Serializable]
    internal class UnpcklpsSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal UnpcklpsSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Unpcklps;
        }
    }

    [Serializable]
    internal class XorpdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal XorpdSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Xorpd;
        }
    }

    [Serializable]
    internal class XorpsSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal XorpsSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Xorps;
        }
    }

    [Serializable]
    internal class AesdecSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal AesdecSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Aesdec;
        }
    }

    [Serializable]
    internal class AesdeclastSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal AesdeclastSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Aesdeclast;
        }
    }

    [Serializable]
    internal class AesencSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal AesencSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Aesenc;
        }
    }

    [Serializable]
    internal class AesenclastSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal AesenclastSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Aesenclast;
        }
    }

    [Serializable]
    internal class PclmulqdqImmediateSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateConverter;
        internal PclmulqdqImmediateSelector(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateConverter) {
            this.ImmediateConverter = ImmediateConverter;
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            DataFormats.JSON.Value e = x[1];
            return X64instr.I_XsXds.NewPclmulqdq(new X64instr.Lit(ImmediateConverter.Invoke(e["K"])));
        }
    }

    [Serializable]
    internal class AddsubpdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal AddsubpdSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Addsubpd;
        }
    }

    [Serializable]
    internal class AddsubpsSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal AddsubpsSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Addsubps;
        }
    }

    [Serializable]
    internal class HaddpdSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal HaddpdSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Haddpd;
        }
    }

    [Serializable]
    internal class HaddpsSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
        internal HaddpsSelector() {
        }
        public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsXds.Haddps;
        }
    }
}
