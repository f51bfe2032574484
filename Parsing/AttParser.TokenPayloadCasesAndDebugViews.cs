/*
 * Defines ten of the payload-carrying cases of the token type and one read-only debugger view
 * class for each of thirteen cases. Each case is a subclass of token that keeps one immutable
 * payload value: a register from X64instr, a string, a double or a BigInteger. Each case is tagged
 * by the number it passes to the base constructor, 24 through 33 for the subclasses here. The
 * debug view classes are attached through DebuggerTypeProxy, and they read the same internal item
 * field so a debugger shows a single Item instead of the raw field. The file also holds tokenId's
 * case tag field.
 */
using System;
using System.Diagnostics;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

public static partial class AttParser
{
  public partial class token : System.IEquatable<AttParser.token>, System.Collections.IStructuralEquatable, System.IComparable<AttParser.token>, System.IComparable, System.Collections.IStructuralComparable
  {
    public partial class R32reg : AttParser.token
    {
      /// <summary>
      /// The 24 passed to base is this case's tag, and it must stay equal to the 24 in the
      /// CompilationMapping on Item and in R32RegDebugView, or the mapped metadata will name a
      /// different case.
      /// </summary>
      [DebuggerNonUserCode]
      internal R32reg(X64instr.R32 item) :
        base(24)
      {
        // The constructor does no validation, so the register value is stored exactly as given.
        this.item = item;
      }
      /// <summary>
      /// Field 24, 0 marks this property as field index 0 of case tag 24, which is the only payload
      /// field of the case.
      /// </summary>
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 24, 0)]
      [DebuggerNonUserCode]
      public X64instr.R32 Item
      {
        [DebuggerNonUserCode] get
        {
          return this.item;
        }
      }
    }

    /// <summary>
    /// The debugger shows this case through R16RegDebugView and calls __DebugDisplay for its
    /// summary line, and nq drops the quotes around that string.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(AttParser.token.R16RegDebugView))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class R16reg : AttParser.token
    {
      /// <summary>
      /// Hidden from the debugger so the proxy's Item is the only visible payload, and readonly so
      /// the value is fixed once the constructor runs.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly X64instr.R16 item;
      /// <summary>
      /// The constructor is internal, so only code in this assembly can create the case, and it
      /// hands tag 25 to the base.
      /// </summary>
      [DebuggerNonUserCode]
      internal R16reg(X64instr.R16 item) :
        base(25)
      {
        this.item = item;
      }
      /// <summary>
      /// Case tag 25, field index 0, matching the tag given to the base constructor and the one in
      /// R16RegDebugView.
      /// </summary>
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 25, 0)]
      [DebuggerNonUserCode]
      public X64instr.R16 Item
      {
        [DebuggerNonUserCode] get
        {
          return this.item;
        }
      }
    }

    /// <summary>
    /// Same pattern as R16reg with an X64instr.R8 payload and tag 26, viewed through
    /// R8RegDebugView.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(AttParser.token.R8RegDebugView))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class R8reg : AttParser.token
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly X64instr.R8 item;
      /// <summary>
      /// Tag 26 must agree with the mapping on Item below and in R8RegDebugView.
      /// </summary>
      [DebuggerNonUserCode]
      internal R8reg(X64instr.R8 item) :
        base(26)
      {
        this.item = item;
      }
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 26, 0)]
      [DebuggerNonUserCode]
      public X64instr.R8 Item
      {
        [DebuggerNonUserCode] get
        {
          return this.item;
        }
      }
    }

    /// <summary>
    /// STR, IdentifierToken, IDeol and LABEL all carry a plain string, so only the subclass and its
    /// tag (27, 28, 29, 30) tell them apart, not the payload.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(AttParser.token.StrDebugView))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class STR : AttParser.token
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly string item;
      /// <summary>
      /// There is no null check, so a null string is kept as is and Item then returns null.
      /// </summary>
      [DebuggerNonUserCode]
      internal STR(string item) :
        base(27)
      {
        // The value is stored by reference, and because strings are immutable the token cannot
        // change after construction.
        this.item = item;
      }
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 27, 0)]
      [DebuggerNonUserCode]
      public string Item
      {
        [DebuggerNonUserCode] get
        {
          return this.item;
        }
      }
    }

    /// <summary>
    /// Identifier case with tag 28, viewed through IdDebugView.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(AttParser.token.IdDebugView))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class IdentifierToken : AttParser.token
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly string item;
      /// <summary>
      /// Hands tag 28 to the base, and the same number appears in the mapping on Item and in
      /// IdDebugView.
      /// </summary>
      [DebuggerNonUserCode]
      internal IdentifierToken(string item) :
        base(28)
      {
        this.item = item;
      }
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 28, 0)]
      [DebuggerNonUserCode]
      public string Item
      {
        [DebuggerNonUserCode] get
        {
          return this.item;
        }
      }
    }

    /// <summary>
    /// String case with tag 29, viewed through IdeolDebugView.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(AttParser.token.IdeolDebugView))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class IDeol : AttParser.token
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly string item;
      /// <summary>
      /// Tag 29 here must match the attribute on Item and the one in IdeolDebugView.
      /// </summary>
      [DebuggerNonUserCode]
      internal IDeol(string item) :
        base(29)
      {
        this.item = item;
      }
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 29, 0)]
      [DebuggerNonUserCode]
      public string Item
      {
        [DebuggerNonUserCode] get
        {
          return this.item;
        }
      }
    }

    /// <summary>
    /// String case with tag 30, viewed through LabelDebugView.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(AttParser.token.LabelDebugView))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class LABEL : AttParser.token
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly string item;
      /// <summary>
      /// Tag 30, kept in step with the CompilationMapping on Item and LabelDebugView.
      /// </summary>
      [DebuggerNonUserCode]
      internal LABEL(string item) :
        base(30)
      {
        this.item = item;
      }
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 30, 0)]
      [DebuggerNonUserCode]
      public string Item
      {
        [DebuggerNonUserCode] get
        {
          return this.item;
        }
      }
    }

    /// <summary>
    /// Carries a double payload under tag 31, viewed through FloatDebugView.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(AttParser.token.FloatDebugView))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class FLOAT : AttParser.token
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly double item;
      /// <summary>
      /// The double is stored unchanged, including values such as NaN or infinity, because the
      /// constructor does no checks.
      /// </summary>
      [DebuggerNonUserCode]
      internal FLOAT(double item) :
        base(31)
      {
        this.item = item;
      }
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 31, 0)]
      [DebuggerNonUserCode]
      public double Item
      {
        [DebuggerNonUserCode] get
        {
          return this.item;
        }
      }
    }

    /// <summary>
    /// IntegerToken and LiteralToken both hold a BigInteger, so they are told apart only by tag, 32
    /// for this one and 33 for LiteralToken.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(AttParser.token.IntDebugView))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class IntegerToken : AttParser.token
    {
      /// <summary>
      /// BigInteger has no fixed width, so a very large value such as 2^70 is kept exactly, with no
      /// overflow or truncation at this stage.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly BigInteger item;
      [DebuggerNonUserCode]
      internal IntegerToken(BigInteger item) :
        base(32)
      {
        this.item = item;
      }
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 32, 0)]
      [DebuggerNonUserCode]
      public BigInteger Item
      {
        [DebuggerNonUserCode] get
        {
          return this.item;
        }
      }
    }

    /// <summary>
    /// BigInteger case with tag 33, viewed through LitDebugView.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(AttParser.token.LitDebugView))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class LiteralToken : AttParser.token
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly BigInteger item;
      /// <summary>
      /// Tag 33 must match the mapping on Item and the one in LitDebugView.
      /// </summary>
      [DebuggerNonUserCode]
      internal LiteralToken(BigInteger item) :
        base(33)
      {
        this.item = item;
      }
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 33, 0)]
      [DebuggerNonUserCode]
      public BigInteger Item
      {
        [DebuggerNonUserCode] get
        {
          return this.item;
        }
      }
    }

    /// <summary>
    /// The debugger creates this view by passing it the YMMreg being inspected and shows its
    /// members in place of that object's own.
    /// </summary>
    [SpecialName]
    internal class YmmRegDebugView
    {
      /// <summary>
      /// Hidden so the view shows only Item, not the wrapped token itself.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal AttParser.token.YMMreg _obj;
      [DebuggerNonUserCode]
      public YmmRegDebugView(AttParser.token.YMMreg obj)
      {
        this._obj = obj;
      }
      /// <summary>
      /// Tag 21 is the YMMreg case, so this view describes field 0 of that case.
      /// </summary>
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 21, 0)]
      [DebuggerNonUserCode]
      public X64instr.Y Item
      {
        [DebuggerNonUserCode] get
        {
          // The internal item field is read directly, which works because the view is nested in
          // token.
          return this._obj.item;
        }
      }
    }

    /// <summary>
    /// Proxy for XMMreg, tag 22, built the same way as YmmRegDebugView.
    /// </summary>
    [SpecialName]
    internal class XmmRegDebugView
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal AttParser.token.XMMreg _obj;
      [DebuggerNonUserCode]
      public XmmRegDebugView(AttParser.token.XMMreg obj)
      {
        this._obj = obj;
      }
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 22, 0)]
      [DebuggerNonUserCode]
      public X64instr.X Item
      {
        [DebuggerNonUserCode] get
        {
          return this._obj.item;
        }
      }
    }

    /// <summary>
    /// Proxy for R64reg, tag 23.
    /// </summary>
    [SpecialName]
    internal class R64RegDebugView
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal AttParser.token.R64reg _obj;
      [DebuggerNonUserCode]
      public R64RegDebugView(AttParser.token.R64reg obj)
      {
        this._obj = obj;
      }
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 23, 0)]
      [DebuggerNonUserCode]
      public X64instr.R64 Item
      {
        [DebuggerNonUserCode] get
        {
          return this._obj.item;
        }
      }
    }

    /// <summary>
    /// Proxy for R32reg, and its tag 24 matches the R32reg constructor.
    /// </summary>
    [SpecialName]
    internal class R32RegDebugView
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal AttParser.token.R32reg _obj;
      [DebuggerNonUserCode]
      public R32RegDebugView(AttParser.token.R32reg obj)
      {
        this._obj = obj;
      }
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 24, 0)]
      [DebuggerNonUserCode]
      public X64instr.R32 Item
      {
        [DebuggerNonUserCode] get
        {
          return this._obj.item;
        }
      }
    }

    /// <summary>
    /// Proxy for R16reg, named in that class's DebuggerTypeProxy attribute.
    /// </summary>
    [SpecialName]
    internal class R16RegDebugView
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal AttParser.token.R16reg _obj;
      [DebuggerNonUserCode]
      public R16RegDebugView(AttParser.token.R16reg obj)
      {
        this._obj = obj;
      }
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 25, 0)]
      [DebuggerNonUserCode]
      public X64instr.R16 Item
      {
        [DebuggerNonUserCode] get
        {
          return this._obj.item;
        }
      }
    }

    /// <summary>
    /// Proxy for R8reg, tag 26.
    /// </summary>
    [SpecialName]
    internal class R8RegDebugView
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal AttParser.token.R8reg _obj;
      [DebuggerNonUserCode]
      public R8RegDebugView(AttParser.token.R8reg obj)
      {
        this._obj = obj;
      }
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 26, 0)]
      [DebuggerNonUserCode]
      public X64instr.R8 Item
      {
        [DebuggerNonUserCode] get
        {
          return this._obj.item;
        }
      }
    }

    /// <summary>
    /// Proxy for STR, and it exposes the raw string, which may be null if a null was stored.
    /// </summary>
    [SpecialName]
    internal class StrDebugView
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal AttParser.token.STR _obj;
      [DebuggerNonUserCode]
      public StrDebugView(AttParser.token.STR obj)
      {
        this._obj = obj;
      }
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 27, 0)]
      [DebuggerNonUserCode]
      public string Item
      {
        [DebuggerNonUserCode] get
        {
          return this._obj.item;
        }
      }
    }

    /// <summary>
    /// Proxy for IdentifierToken, tag 28.
    /// </summary>
    [SpecialName]
    internal class IdDebugView
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal AttParser.token.IdentifierToken _obj;
      [DebuggerNonUserCode]
      public IdDebugView(AttParser.token.IdentifierToken obj)
      {
        this._obj = obj;
      }
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 28, 0)]
      [DebuggerNonUserCode]
      public string Item
      {
        [DebuggerNonUserCode] get
        {
          return this._obj.item;
        }
      }
    }

    /// <summary>
    /// Proxy for IDeol, tag 29.
    /// </summary>
    [SpecialName]
    internal class IdeolDebugView
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal AttParser.token.IDeol _obj;
      [DebuggerNonUserCode]
      public IdeolDebugView(AttParser.token.IDeol obj)
      {
        this._obj = obj;
      }
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 29, 0)]
      [DebuggerNonUserCode]
      public string Item
      {
        [DebuggerNonUserCode] get
        {
          return this._obj.item;
        }
      }
    }

    /// <summary>
    /// Proxy for LABEL, tag 30.
    /// </summary>
    [SpecialName]
    internal class LabelDebugView
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal AttParser.token.LABEL _obj;
      [DebuggerNonUserCode]
      public LabelDebugView(AttParser.token.LABEL obj)
      {
        this._obj = obj;
      }
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 30, 0)]
      [DebuggerNonUserCode]
      public string Item
      {
        [DebuggerNonUserCode] get
        {
          return this._obj.item;
        }
      }
    }

    /// <summary>
    /// Proxy for FLOAT, and it shows the stored double as is.
    /// </summary>
    [SpecialName]
    internal class FloatDebugView
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal AttParser.token.FLOAT _obj;
      [DebuggerNonUserCode]
      public FloatDebugView(AttParser.token.FLOAT obj)
      {
        this._obj = obj;
      }
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 31, 0)]
      [DebuggerNonUserCode]
      public double Item
      {
        [DebuggerNonUserCode] get
        {
          return this._obj.item;
        }
      }
    }

    /// <summary>
    /// Proxy for IntegerToken, tag 32.
    /// </summary>
    [SpecialName]
    internal class IntDebugView
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal AttParser.token.IntegerToken _obj;
      [DebuggerNonUserCode]
      public IntDebugView(AttParser.token.IntegerToken obj)
      {
        this._obj = obj;
      }
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 32, 0)]
      [DebuggerNonUserCode]
      public BigInteger Item
      {
        [DebuggerNonUserCode] get
        {
          return this._obj.item;
        }
      }
    }

    /// <summary>
    /// Proxy for LiteralToken, tag 33, and apart from the tag and the wrapped type it is the same
    /// as IntDebugView.
    /// </summary>
    [SpecialName]
    internal class LitDebugView
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal AttParser.token.LiteralToken _obj;
      [DebuggerNonUserCode]
      public LitDebugView(AttParser.token.LiteralToken obj)
      {
        this._obj = obj;
      }
      [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 33, 0)]
      [DebuggerNonUserCode]
      public BigInteger Item
      {
        [DebuggerNonUserCode] get
        {
          return this._obj.item;
        }
      }
    }
  }

  [Serializable]
  [StructLayout(LayoutKind.Auto, CharSet= CharSet.Auto)]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
  public partial class tokenId : System.IEquatable<AttParser.tokenId>, System.Collections.IStructuralEquatable, System.IComparable<AttParser.tokenId>, System.IComparable, System.Collections.IStructuralComparable
  {
    /// <summary>
    /// Holds the case number of a tokenId, is readonly so it is fixed at construction, and is
    /// hidden from the debugger.
    /// </summary>
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal readonly int _tag;
  }
}
