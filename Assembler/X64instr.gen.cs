/*
 * Converts assembler instruction values from X64instr into DataFormats.JSON values, one method per
 * instruction group. Each method selects the case from the integer Tag, or from an Is... flag when
 * there are only two cases, then casts to the matching case class to reach its Item. Cases that
 * carry an expression become a two-element array: the case name, then a key-value list whose
 * single key "K" holds EncodeExpr of Item.K. The Leal and Leaq cases put EncodeMemoryOperand of
 * Item in that second slot instead, and cases with no payload become just the name as a string.
 * The methods keep no state and do not call one another; they rely only on the EncodeExpr and
 * EncodeMemoryOperand helpers of AstIO.
 */
using System;


public static partial class AstIO
{
  /// <summary>
  /// Encodes an X64instr.I_M32ds value. Tags 0–5 and 10–20 carry an expression and give ["Name",
  /// {"K": ...}], and tags 6–9 give the bare name. For example, an Addl whose Item.K is an
  /// expression e yields the array ["Addl", {"K": EncodeExpr(e)}], while a Decl yields only the
  /// string "Decl".
  /// </summary>
  internal static DataFormats.JSON.Value Mem32ToJson(X64instr.I_M32ds instruction)
  {
    // Branching on the integer Tag picks the case directly, and only the chosen branch performs a
    // cast, to exactly one subclass.
    switch (instruction.Tag)
    {
      // Default shares this block with tag 0, so any tag not listed below is encoded as Adcl; the
      // cast throws InvalidCastException if the object is some other subclass. Because default
      // returns, every path through the switch returns a value and no code is needed after it.
      case 0:
      default:
        {
          // The cast is the only way to reach Item, and only Item.K is read, so this encoding
          // records nothing else from Item.
          var _Adcl = ((X64instr.I_M32ds.Adcl)instruction);
          // The array order is fixed as [name, payload]. The payload is a key-value list built
          // from Tuple pairs, here with the single key "K".
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Adcl"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Adcl.Item.K)) }) });
        }
      // Each case that carries an operand repeats the Adcl shape with its own name string. That
      // name is written literally, so renaming a case class leaves the JSON unchanged unless this
      // string is edited too.
      case 1:
        {
          var _Addl = ((X64instr.I_M32ds.Addl)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Addl"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Addl.Item.K)) }) });
        }
      case 2:
        {
          var _Andl = ((X64instr.I_M32ds.Andl)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Andl"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Andl.Item.K)) }) });
        }
      // Btcl, Btrl and Btsl at tags 3–5 use the same K layout. They also appear in Mem64ToJson but
      // have no counterpart in Reg8StoreToJson.
      case 3:
        {
          var _Btcl = ((X64instr.I_M32ds.Btcl)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Btcl"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Btcl.Item.K)) }) });
        }
      case 4:
        {
          var _Btrl = ((X64instr.I_M32ds.Btrl)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Btrl"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Btrl.Item.K)) }) });
        }
      case 5:
        {
          var _Btsl = ((X64instr.I_M32ds.Btsl)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Btsl"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Btsl.Item.K)) }) });
        }
      // Tags 6–9 have no operand, so their JSON is the name string alone. Whatever reads this
      // output must accept either a string or an array at this position.
      case 6:
        return DataFormats.JSON.Value.String("Decl");
      case 7:
        return DataFormats.JSON.Value.String("Incl");
      case 8:
        return DataFormats.JSON.Value.String("Negl");
      case 9:
        return DataFormats.JSON.Value.String("Notl");
      // After the block with no payload, the cases that carry K resume at tag 10 and continue
      // without gaps through tag 20.
      case 10:
        {
          var _Orl = ((X64instr.I_M32ds.Orl)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Orl"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Orl.Item.K)) }) });
        }
      case 11:
        {
          var _Rcll = ((X64instr.I_M32ds.Rcll)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Rcll"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Rcll.Item.K)) }) });
        }
      case 12:
        {
          var _Rcrl = ((X64instr.I_M32ds.Rcrl)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Rcrl"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Rcrl.Item.K)) }) });
        }
      case 13:
        {
          var _Roll = ((X64instr.I_M32ds.Roll)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Roll"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Roll.Item.K)) }) });
        }
      case 14:
        {
          var _Rorl = ((X64instr.I_M32ds.Rorl)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Rorl"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Rorl.Item.K)) }) });
        }
      // Each case number must equal the Tag the I_M32ds value reports for that subclass; otherwise
      // a valid value would reach the wrong cast and throw.
      case 15:
        {
          var _Sarl = ((X64instr.I_M32ds.Sarl)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Sarl"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Sarl.Item.K)) }) });
        }
      case 16:
        {
          var _Sbbl = ((X64instr.I_M32ds.Sbbl)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Sbbl"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Sbbl.Item.K)) }) });
        }
      case 17:
        {
          var _Shll = ((X64instr.I_M32ds.Shll)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Shll"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Shll.Item.K)) }) });
        }
      case 18:
        {
          var _Shrl = ((X64instr.I_M32ds.Shrl)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Shrl"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Shrl.Item.K)) }) });
        }
      case 19:
        {
          var _Subl = ((X64instr.I_M32ds.Subl)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Subl"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Subl.Item.K)) }) });
        }
      // Xorl at tag 20 is the last listed case. A higher tag reaches the default label and goes
      // through the Adcl cast.
      case 20:
        {
          var _Xorl = ((X64instr.I_M32ds.Xorl)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Xorl"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Xorl.Item.K)) }) });
        }
    }
  }

  /// <summary>
  /// Uses the same scheme as Mem32ToJson for X64instr.I_M64ds, but with 22 tags. Cmpxchg8b sits at
  /// tag 6, so Decq to Notq are tags 7–10, and every later quadword case is one higher than its
  /// 32-bit counterpart: Orq is 11 where Orl is 10, and Xorq is 21 where Xorl is 20.
  /// </summary>
  internal static DataFormats.JSON.Value Mem64ToJson(X64instr.I_M64ds instruction)
  {
    // The Tag again selects the branch; only the chosen branch casts.
    switch (instruction.Tag)
    {
      // Default shares Adcq's block, so an unlisted tag is cast to Adcq and encoded with its K
      // field.
      case 0:
      default:
        {
          // Only Item.K is read after the cast.
          var _Adcq = ((X64instr.I_M64ds.Adcq)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Adcq"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Adcq.Item.K)) }) });
        }
      case 1:
        {
          var _Addq = ((X64instr.I_M64ds.Addq)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Addq"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Addq.Item.K)) }) });
        }
      case 2:
        {
          var _Andq = ((X64instr.I_M64ds.Andq)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Andq"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Andq.Item.K)) }) });
        }
      case 3:
        {
          var _Btcq = ((X64instr.I_M64ds.Btcq)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Btcq"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Btcq.Item.K)) }) });
        }
      case 4:
        {
          var _Btrq = ((X64instr.I_M64ds.Btrq)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Btrq"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Btrq.Item.K)) }) });
        }
      case 5:
        {
          var _Btsq = ((X64instr.I_M64ds.Btsq)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Btsq"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Btsq.Item.K)) }) });
        }
      // Cmpxchg8b has no counterpart in Mem32ToJson and carries no operand, so it is written as
      // the bare string "Cmpxchg8b".
      case 6:
        return DataFormats.JSON.Value.String("Cmpxchg8b");
      // Decq, Incq, Negq and Notq at tags 7–10 also have no payload and are written as name
      // strings.
      case 7:
        return DataFormats.JSON.Value.String("Decq");
      case 8:
        return DataFormats.JSON.Value.String("Incq");
      case 9:
        return DataFormats.JSON.Value.String("Negq");
      case 10:
        return DataFormats.JSON.Value.String("Notq");
      // The cases that carry K resume at tag 11 and run without gaps to tag 21.
      case 11:
        {
          var _Orq = ((X64instr.I_M64ds.Orq)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Orq"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Orq.Item.K)) }) });
        }
      case 12:
        {
          var _Rclq = ((X64instr.I_M64ds.Rclq)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Rclq"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Rclq.Item.K)) }) });
        }
      case 13:
        {
          var _Rcrq = ((X64instr.I_M64ds.Rcrq)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Rcrq"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Rcrq.Item.K)) }) });
        }
      case 14:
        {
          var _Rolq = ((X64instr.I_M64ds.Rolq)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Rolq"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Rolq.Item.K)) }) });
        }
      case 15:
        {
          var _Rorq = ((X64instr.I_M64ds.Rorq)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Rorq"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Rorq.Item.K)) }) });
        }
      case 16:
        {
          var _Sarq = ((X64instr.I_M64ds.Sarq)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Sarq"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Sarq.Item.K)) }) });
        }
      case 17:
        {
          var _Sbbq = ((X64instr.I_M64ds.Sbbq)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Sbbq"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Sbbq.Item.K)) }) });
        }
      case 18:
        {
          var _Shlq = ((X64instr.I_M64ds.Shlq)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Shlq"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Shlq.Item.K)) }) });
        }
      case 19:
        {
          var _Shrq = ((X64instr.I_M64ds.Shrq)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Shrq"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Shrq.Item.K)) }) });
        }
      case 20:
        {
          var _Subq = ((X64instr.I_M64ds.Subq)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Subq"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Subq.Item.K)) }) });
        }
      // Xorq at tag 21 closes the range, and anything above it falls to the default block.
      case 21:
        {
          var _Xorq = ((X64instr.I_M64ds.Xorq)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Xorq"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Xorq.Item.K)) }) });
        }
    }
  }

  /// <summary>
  /// Encodes X64instr.I_R8d. Only Movb at tag 0 carries an expression; tags 1–16 are the Set...
  /// cases, each written as its name alone. For example, tag 11 gives "Setzb" and tag 12 gives
  /// "Setnzb".
  /// </summary>
  internal static DataFormats.JSON.Value Reg8ToJson(X64instr.I_R8d instruction)
  {
    switch (instruction.Tag)
    {
      case 0:
      // Default shares Movb's block, so any tag outside 1–16 is cast to Movb.
      default:
        {
          // Movb is the only case in this group that reads Item.K.
          var _Movb = ((X64instr.I_R8d.Movb)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Movb"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Movb.Item.K)) }) });
        }
      // Tags 1–16 map one to one onto fixed strings. None of them reads Item, so these branches
      // need no cast.
      case 1:
        return DataFormats.JSON.Value.String("Setab");
      case 2:
        return DataFormats.JSON.Value.String("Setcb");
      case 3:
        return DataFormats.JSON.Value.String("Setgb");
      case 4:
        return DataFormats.JSON.Value.String("Setlb");
      case 5:
        return DataFormats.JSON.Value.String("Setnab");
      case 6:
        return DataFormats.JSON.Value.String("Setncb");
      case 7:
        return DataFormats.JSON.Value.String("Setngb");
      case 8:
        return DataFormats.JSON.Value.String("Setnlb");
      case 9:
        return DataFormats.JSON.Value.String("Setnpb");
      case 10:
        return DataFormats.JSON.Value.String("Setpb");
      case 11:
        return DataFormats.JSON.Value.String("Setzb");
      case 12:
        return DataFormats.JSON.Value.String("Setnzb");
      case 13:
        return DataFormats.JSON.Value.String("Setnob");
      case 14:
        return DataFormats.JSON.Value.String("Setnsb");
      case 15:
        return DataFormats.JSON.Value.String("Setob");
      case 16:
        return DataFormats.JSON.Value.String("Setsb");
    }
  }

  /// <summary>
  /// Has two outcomes, chosen by IsPopw rather than by Tag: Popw becomes the bare string "Popw",
  /// and every other value is handled as Movw.
  /// </summary>
  internal static DataFormats.JSON.Value Reg16ToJson(X64instr.I_R16d instruction)
  {
    // This flag alone decides the branch; Tag is not consulted here.
    if (instruction.IsPopw)
    {
      return DataFormats.JSON.Value.String("Popw");
    }
    else
    {
      // Every value that is not Popw is cast to Movw, which throws InvalidCastException if it is
      // some other class. The else branch does the job that the default label does in the
      // switch-based methods.
      var _Movw = ((X64instr.I_R16d.Movw)instruction);
      return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
        DataFormats.JSON.Value.String("Movw"),
        DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
          new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Movw.Item.K)) }) });
    }
  }

  /// <summary>
  /// Chooses between Movl and Leal with IsMovl. Movl gives the usual pair ["Movl", {"K": ...}].
  /// </summary>
  internal static DataFormats.JSON.Value Reg32ToJson(X64instr.I_R32d instruction)
  {
    if (instruction.IsMovl)
    {
      // Only Item.K is read for Movl.
      var _Movl = ((X64instr.I_R32d.Movl)instruction);
      return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
        DataFormats.JSON.Value.String("Movl"),
        DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
          new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Movl.Item.K)) }) });
    }
    else
    {
      // Leal's Item is passed whole to EncodeMemoryOperand, so the second array element is
      // whatever that helper returns, with no "K" wrapper. A reader must not expect the key-value
      // list here.
      var _Leal = ((X64instr.I_R32d.Leal)instruction);
      return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
        DataFormats.JSON.Value.String("Leal"),
        EncodeMemoryOperand(_Leal.Item) });
    }
  }

  /// <summary>
  /// Encodes X64instr.I_R64d, which has four tags. Leaq (0) has the same shape as Leal, Movq (1)
  /// and Movabsq (2) use the K shape, and Popq (3) is a bare string.
  /// </summary>
  internal static DataFormats.JSON.Value Reg64ToJson(X64instr.I_R64d instruction)
  {
    switch (instruction.Tag)
    {
      // Here default shares Leaq's block, so an unlisted tag is cast to Leaq and its payload goes
      // through EncodeMemoryOperand rather than EncodeExpr.
      case 0:
      default:
        {
          // Item is handed to EncodeMemoryOperand whole, unlike the K cases, which read only one
          // field of it.
          var _Leaq = ((X64instr.I_R64d.Leaq)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Leaq"),
            EncodeMemoryOperand(_Leaq.Item) });
        }
      // Movq uses the K layout, so its payload is the key-value list with the single key "K".
      case 1:
        {
          var _Movq = ((X64instr.I_R64d.Movq)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Movq"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Movq.Item.K)) }) });
        }
      // Movabsq is encoded exactly like Movq except for its name; both read only Item.K.
      case 2:
        {
          var _Movabsq = ((X64instr.I_R64d.Movabsq)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Movabsq"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Movabsq.Item.K)) }) });
        }
      // Popq carries no payload, so only its name is written.
      case 3:
        return DataFormats.JSON.Value.String("Popq");
    }
  }

  /// <summary>
  /// Encodes X64instr.I_R8ds, which has 18 tags. The layout matches Mem32ToJson without the Bt...
  /// cases, so Decb to Notb come at tags 3–6, Orb at 7, and Xorb closes the range at 17.
  /// </summary>
  internal static DataFormats.JSON.Value Reg8StoreToJson(X64instr.I_R8ds instruction)
  {
    switch (instruction.Tag)
    {
      // Default shares Adcb's block, so any tag above 17 or below 0 is cast to Adcb.
      case 0:
      default:
        {
          // Only Item.K is read after the cast.
          var _Adcb = ((X64instr.I_R8ds.Adcb)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Adcb"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Adcb.Item.K)) }) });
        }
      case 1:
        {
          var _Addb = ((X64instr.I_R8ds.Addb)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Addb"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Addb.Item.K)) }) });
        }
      case 2:
        {
          var _Andb = ((X64instr.I_R8ds.Andb)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Andb"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Andb.Item.K)) }) });
        }
      // Tags 3–6 have no operand and are written as bare names.
      case 3:
        return DataFormats.JSON.Value.String("Decb");
      case 4:
        return DataFormats.JSON.Value.String("Incb");
      case 5:
        return DataFormats.JSON.Value.String("Negb");
      case 6:
        return DataFormats.JSON.Value.String("Notb");
      // From Orb at tag 7 onward, every case carries K.
      case 7:
        {
          var _Orb = ((X64instr.I_R8ds.Orb)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Orb"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Orb.Item.K)) }) });
        }
      // The rotate and shift cases at tags 8–15 all use the same K layout; only the name string
      // differs.
      case 8:
        {
          var _Rclb = ((X64instr.I_R8ds.Rclb)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Rclb"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Rclb.Item.K)) }) });
        }
      case 9:
        {
          var _Rcrb = ((X64instr.I_R8ds.Rcrb)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Rcrb"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Rcrb.Item.K)) }) });
        }
      case 10:
        {
          var _Rolb = ((X64instr.I_R8ds.Rolb)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Rolb"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Rolb.Item.K)) }) });
        }
      case 11:
        {
          var _Rorb = ((X64instr.I_R8ds.Rorb)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Rorb"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Rorb.Item.K)) }) });
        }
      case 12:
        {
          var _Sarb = ((X64instr.I_R8ds.Sarb)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Sarb"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Sarb.Item.K)) }) });
        }
      case 13:
        {
          var _Sbbb = ((X64instr.I_R8ds.Sbbb)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Sbbb"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Sbbb.Item.K)) }) });
        }
      case 14:
        {
          var _Shlb = ((X64instr.I_R8ds.Shlb)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Shlb"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Shlb.Item.K)) }) });
        }
      case 15:
        {
          var _Shrb = ((X64instr.I_R8ds.Shrb)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Shrb"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Shrb.Item.K)) }) });
        }
      case 16:
        {
          var _Subb = ((X64instr.I_R8ds.Subb)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Subb"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Subb.Item.K)) }) });
        }
      // Xorb at tag 17 is the last listed case; anything beyond it is routed through default to
      // the Adcb cast.
      case 17:
        {
          var _Xorb = ((X64instr.I_R8ds.Xorb)instruction);
          return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
            DataFormats.JSON.Value.String("Xorb"),
            DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
              new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(_Xorb.Item.K)) }) });
        }
    }
  }
}
