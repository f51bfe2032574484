/*
 * Bit strings are packed into long arrays, 64 bits per word, with bit i held in word i >> 6 at
 * position i & 63 and the bits above nbits in the last word cleared by cutLast. The static helpers
 * read, set, clear and flip single bits, count ones, fill words at random and exchange tails of
 * two arrays. BitVector pairs such an array with its bit count and builds point and range
 * mutations, reversal, uniform and multi-point crossover, Hamming distance, equality, hashing and
 * text on those helpers. Mutations write into the vector's own array; crossovers and copies write
 * into new arrays. DifferenceCounter is the per-word step folded over two arrays for the Hamming
 * distance.
 */
using System;

public static partial class Genes01
{
  /// <summary>
  /// Clears the padding bits above nbits in the last word, in place, and returns the same array; a
  /// bit count that is a multiple of 64 has no padding, so the array is returned untouched.
  /// </summary>
  public static long[] cutLast(int nbits, long[] d)
  {
    if (((nbits) & 63) == 0)
      return d;
    else
    {
      // Index of the last word, ceil(nbits / 64) - 1: for nbits = 70, (133 >> 6) - 1 = 1.
      int last = (((nbits + 63) >> 6) - 1);
      var d1 = d;
      int i = last;
      var x = d[last];
      int size = ((nbits) & 63);
      // Keeps only the low nbits mod 64 bits: for nbits = 70, size is 6 and the mask is 0x3F.
      d1[i] = ((x) & (((1L) << (size)) - 1L));
      return d;
    }
  }
  public static bool getBit(long[] s, int i)
  {
    var x = s[(i) >> 6];
    return (((x) & ((1L) << (((i) & 63))))) != 0L;
  }
  public static void flipBit(long[] d, int i)
  {
    var d1 = d;
    int i1 = (i) >> 6;
    var x = d[(i) >> 6];
    d1[i1] = ((x) ^ ((1L) << (((i) & 63))));
  }
  public static void setBit(long[] d, int i)
  {
    var d1 = d;
    int i1 = (i) >> 6;
    var x = d[(i) >> 6];
    d1[i1] = ((x) | ((1L) << (((i) & 63))));
  }
  public static void setOrClearBit(bool b, long[] d, int i)
  {
    if (b) setBit(d, i); else clearBit(d, i);
  }
  public static void clearBit(long[] d, int i)
  {
    var d1 = d;
    int i1 = (i) >> 6;
    var x = d[(i) >> 6];
    d1[i1] = ((x) & (~((1L) << (((i) & 63)))));
  }
  /// <summary>
  /// Counts set bits in parallel: sums of bit pairs, then of nibbles, then of bytes, and the
  /// multiply adds all byte sums into the top byte, which the shift brings down. For x = 0xFF the
  /// result is 8; it is at most 64, so the arithmetic shift never brings in a sign bit.
  /// </summary>
  public static int popCount(long x)
  {
    long a = x - (((x) >> 1) & 0x5555555555555555L);
    long b = ((a) & 0x3333333333333333L) + (((a) >> 2) & 0x3333333333333333L);
    long c = ((b) + ((b) >> 4)) & 0x0F0F0F0F0F0F0F0FL;
    return (int)(((c) * 0x0101010101010101L) >> 56);
  }
  /// <summary>
  /// Fills ceil(nbits / 64) words with random bytes and clears the padding at the end, so the
  /// vector's count, distance and equality see only the nbits real bits.
  /// </summary>
  public static long[] makeRandomBits(Random r, int nbits)
  {
    long[] d = cutLast(nbits, new long[checked(((nbits + 63) >> 6))]);
    byte[] gb0 = new byte[8]; // 8 = sizeof(long)
    int en1 = d.Length;
    for (int j = 0; j < en1; ++j)
    {
      r.NextBytes(gb0);
      // The 8 random bytes are read as one word in the platform's byte order.
      d[j] = BitConverter.ToInt64(gb0, 0);
    }
    return cutLast(nbits, d);
  }
  /// <summary>
  /// Exchanges all bits at positions pos and above between the two arrays in place, leaving the
  /// bits below pos where they were; d2 needs at least d1.Length words.
  /// </summary>
  internal static void SwapTail(long[] d1, long[] d2, int pos)
  {
    int i = ((pos) >> 6);
    int j = ((pos) & 63);
    var _w1 = d1;
    var x_ = d1[i];
    var _w2 = d2;
    var y_ = d2[i];
    // The low pos mod 64 bits stay in each array and the rest of the shared word is exchanged: for
    // pos = 70, word 1 keeps bits 0 to 5 and trades the others.
    var mask = ((((1L) << (j))) - 1L);
    _w1[i] = ((((x_) & (mask))) | ((((y_) & (~mask)))));
    _w2[i] = ((((y_) & (mask))) | ((((x_) & (~mask)))));
    int len = d1.Length;
    // Every later word is exchanged whole.
    for (i = i + 1; i < len; ++i)
    {
      var t = d1[i];
      d1[i] = d2[i];
      d2[i] = t;
    }
  }
  [System.Serializable]
  public class BitVector : System.ICloneable
  {
    
    /// <summary>
    /// Packed bits; the constructor keeps the caller's array, so changes through either reference
    /// show in both.
    /// </summary>
    internal long[] words;
    
    /// <summary>
    /// Number of meaningful bits; the array holds ceil(nbits / 64) words.
    /// </summary>
    internal int nbits;
    public BitVector(long[] s, int nbits)
    {
      this.words = s;
      this.nbits = nbits;
    }
    public bool this[ int ix]
    { get{return Genes01.getBit(this.words, ix);} }
    public void MutateSet1(int ix)
    {
      Genes01.setBit(words, ix);
    }
    public void MutateFlip1(int ix)
    {
      Genes01.flipBit(words, ix);
    }
    public void MutateClear1(int ix)
    {
      Genes01.clearBit(words, ix);
    }
    /// <summary>
    /// Sets the inclusive range ixFrom..ixTo. The shift counts rely on C# using only the low 6 bits
    /// of the count for long shifts, so 1L &lt;&lt; ixTo is bit ixTo mod 64.
    /// </summary>
    public void MutateSetN(int ixFrom, int ixTo)
    {
      int fromw = (ixFrom) >> 6;
      int tow = (ixTo) >> 6;
      var d = words;
      if (((fromw) == (tow)))
      {
        int tow1 = tow;
        var x = words[tow];
        // The difference covers bits ixFrom to ixTo - 1 and bit ixTo is added on its own, so an
        // ixTo of 63 needs no shift by 64.
        d[tow1] = ((x) | ((((1L) << (ixTo)) - ((1L) << (ixFrom))) | ((1L) << (ixTo))));
      }
      else
      {
        // Three parts: the first word from ixFrom mod 64 up, the full words between, and the last
        // word up to ixTo mod 64. For ixFrom = 60 and ixTo = 130, bits 60 to 63 of word 0, all of
        // word 1 and bits 0 to 2 of word 2 are set.
        int fromw1 = fromw;
        var mask1 = ~((((1L) << (ixFrom))) - 1L);
        var x1 = words[fromw];
        d[fromw1] = ((x1) | (((mask1))));
        int ixw;
        for (ixw = 1 + fromw; ixw <= (tow - 1); ++ixw)
        {
          d[ixw] = - 1L;
        }
        // Covers bits 0 through (ixTo mod 64) of the last word; like the
        // single-word branch, it includes bit ixTo itself.
        var mask2 = ((((1L) << (ixTo))) - 1L) | ((1L) << (ixTo));
        d[tow] = ((words[tow]) | (((mask2))));
      }
    }
    /// <summary>
    /// Clears the inclusive range ixFrom..ixTo using the complements of the masks in MutateSetN.
    /// </summary>
    public void MutateClearN(int ixFrom, int ixTo)
    {
      int fromw = (ixFrom) >> 6;
      int tow = (ixTo) >> 6;
      var d = words;
      if (((fromw) == (tow)))
      {
        int tow1 = tow;
        var x = words[tow];
        d[tow1] = ((x) & (~((((1L) << (ixTo)) - ((1L) << (ixFrom))) | ((1L) << (ixTo)))));
      }
      else
      {
        int fromw1 = fromw;
        // Keeps only the bits below ixFrom in the first word.
        var mask1 = ((((1L) << (ixFrom))) - 1L);
        var x1 = words[fromw];
        d[fromw1] = ((x1) & ((mask1)));
        int ixw;
        for (ixw = 1 + fromw; ixw <= (tow - 1); ++ixw)
        {
          d[ixw] = 0L;
        }
        // Keeps only the bits above ixTo mod 64 in the last word.
        var mask2 = ~(((((1L) << (ixTo))) - 1L) | ((1L) << (ixTo)));
        d[tow] = ((words[tow]) & ((mask2)));
      }
    }
    /// <summary>
    /// Inverts the inclusive range ixFrom..ixTo with the same masks as MutateSetN, using exclusive
    /// or, and complements the whole words in between.
    /// </summary>
    public void MutateFlipN(int ixFrom, int ixTo)
    {
      int fromw = (ixFrom) >> 6;
      int tow = (ixTo) >> 6;
      var d = words;
      if (((fromw) == (tow)))
      {
        int tow1 = tow;
        var x = words[tow];
        d[tow1] = ((x) ^ ((((1L) << (ixTo)) - ((1L) << (ixFrom))) | ((1L) << (ixTo))));
      }
      else
      {
        int fromw1 = fromw;
        var mask1 = ~((((1L) << (ixFrom))) - 1L);
        var x1 = words[fromw];
        d[fromw1] = ((x1) ^ (((mask1))));
        int ixw;
        for (ixw = 1 + fromw; ixw <= (tow - 1); ++ixw)
        {
          d[ixw] = ~ d[ixw];
        }
        var mask2 = ((((1L) << (ixTo))) - 1L) | ((1L) << (ixTo));
        d[tow] = ((words[tow]) ^ (((mask2))));
      }
    }
    /// <summary>
    /// Reverses the order of the bits in the inclusive range ixFrom..ixTo by swapping pairs that
    /// move inward from both ends; t holds the low-end bit before it is overwritten.
    /// </summary>
    public void MutateReverseN(int ixFrom, int ixTo)
    {
      // Number of swaps: for 2..7 it is 4 / 2 + 1 = 3 (2↔7, 3↔6, 4↔5); for 2..6 it is 2, and bit 4
      // stays put; for a single bit, -1 / 2 truncates to 0, giving one swap of the bit with
      // itself.
      for (int j = 0; j < ((((ixTo - ixFrom - 1)) / 2) + 1); ++j)
      {
        var t = Genes01.getBit(words, ixFrom + j);
          Genes01.setOrClearBit(Genes01.getBit(words, ixTo - j), words, ixFrom + j);
          Genes01.setOrClearBit(t, words, ixTo - j);
      }
    }
    public int Size
    {
        get{return this.nbits;}
    }
    internal long[] Data
    {
        get{return this.words;}
    }
    /// <summary>
    /// Number of set bits, summed word by word; this matches the nbits real bits only while the
    /// padding is zero.
    /// </summary>
    public int Count
    {
      get
      {
        long[] array = this.words;
        int result;
        if (array == null)
        {
          throw new ArgumentNullException("array");
        }
        int num = 0;
        int num2 = array.Length - 1;
        for (int i = 0; i <= num2; i = i + 1)
        {
          long num3 = array[i];
          num = checked(num + Genes01.popCount(num3));
        }
        result = num;
        return result;
      }
    }
    /// <summary>
    /// Counts positions where the two vectors differ, i.e. the number of unequal bits, summed over
    /// whole words; the padding bits are zero in both. Fold2 requires both arrays to have the same length.
    /// </summary>
    public int HammingDistance(Genes01.BitVector y)
    {
      return 
          Microsoft.FSharp.Collections.ArrayModule.Fold2<long, long, int>(new Genes01.DifferenceCounter(), 0, 
              this.words, y.words);
    }
    public static Genes01.BitVector Random(System.Random rng, int nbits)
    {
      long[] ws = Genes01.makeRandomBits(rng, nbits);
      int y = nbits;
      return new Genes01.BitVector(ws, y);
    }
    /// <summary>
    /// Fills every word with the pattern w and then cuts the last word: Replicate(-1, 70) gives
    /// words -1 and 0x3F.
    /// </summary>
    public static Genes01.BitVector Replicate(long w, int nbits)
    {
      long[] ws = Genes01.cutLast(nbits, Microsoft.FSharp.Collections.ArrayModule.Create<long>((nbits + 63) >> 6, w));
      int y = nbits;
      return new Genes01.BitVector(ws, y);
    }
    /// <summary>
    /// Each bit of sel chooses a source: where it is 1, the first child takes the bit from this
    /// vector and the second takes it from y; where it is 0, the sources are swapped. Both children
    /// get this vector's bit count.
    /// </summary>
    public Tuple<Genes01.BitVector, Genes01.BitVector> CrossoverUniform(Genes01.BitVector y, Genes01.BitVector sel)
    {

      long[] ws;
      {
        long[] d_k5 = new long[checked(((this.nbits + 63) >> 6))];
        int nbits = this.nbits;
        ws = Genes01.cutLast(nbits, d_k5);
      }
      long[] ws_;
      {
        long[] d_k5_ = new long[checked(((this.nbits + 63) >> 6))];
        int nbits2 = this.nbits;
        ws_ = Genes01.cutLast(nbits2, d_k5_);
      }
      int ddk5 = 0;
      
      // Walks this vector's word count, so y and sel need at least as many words.
      while (ddk5 < this.words.Length)
      {
        ws[ddk5 ] = ((this.words[ddk5 ] & sel.words[ddk5 ]) | (y.words[ddk5 ] & ~sel.words[ddk5 ]));
        ws_[ddk5 ] = ((this.words[ddk5 ] & ( ~ sel.words[ddk5 ])) | (y.words[ddk5 ] & sel.words[ddk5 ]));
        ddk5 += 1;
      }
      int y_ = this.nbits;
      return new Tuple<Genes01.BitVector, Genes01.BitVector>(new Genes01.BitVector(ws, this.nbits), new Genes01.BitVector(ws_, y_));
    }
    /// <summary>
    /// Copies both parents and exchanges tails at each position in turn, so a bit changes parent
    /// when an odd number of positions are at or below it. For positions {10, 20} only bits 10 to
    /// 19 are exchanged. A position given twice cancels itself, and the order of the positions
    /// makes no difference.
    /// </summary>
    public Tuple<Genes01.BitVector, Genes01.BitVector> CrossoverMulti(int[] positions, Genes01.BitVector y)
    {
      long[] ws = (long[])this.words.Clone();
      long[] ws_ = (long[])y.words.Clone();
      int[] array = positions;
      if (array == null)
      {
        throw new ArgumentNullException("array");
      }
      int num = array.Length - 1;
      int num2 = 0;
      while(num2 <= num)
      {
        var p = array[num2];
        Genes01.SwapTail(ws, ws_, p);
        num2 += 1;
      }
      return 
          new Tuple<Genes01.BitVector, Genes01.BitVector>(new Genes01.BitVector(ws, this.nbits), new Genes01.BitVector(ws_, y.nbits));
    }
    /// <summary>
    /// The copy gets its own array, so later mutations on either vector leave the other unchanged.
    /// </summary>
    public Genes01.BitVector DeepCopy()
    {
      return new Genes01.BitVector ( (long[])this.words.Clone(), this.nbits);
    }
    /// <summary>
    /// Equal only for the exact same runtime type, the same bit count and the same words, compared
    /// element by element.
    /// </summary>
    public override bool Equals(object y)
    {
      bool result;
      if (((y != (object)(null)) && (this.GetType().Equals(y.GetType()))))
      {
        var y2 = ((BitVector)y);
        if ((this.nbits == y2.nbits))
        {
          result = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEquality(this.words, y2.words);
          return result;
        }
      }
      result = false;
      return result;
    }
    /// <summary>
    /// The seed is the word count. Each word is split into its low and high 32-bit halves, each
    /// half is mixed by a multiply and a 24-bit xor shift, and both are folded into the running
    /// value with further multiplies. nbits is not hashed, but equal vectors have equal words, so
    /// they hash alike.
    /// </summary>
    public override int GetHashCode()
    {
      const uint hashingPrime = 1540483477u;
      uint num = (uint)this.words.Length;
      for (int i = 0; i <= (this.words.Length - 1); i = checked(i + 1))
      {
        var d = this.words[i];
        var h0 = (uint)(d);
        var h1 = (uint)(((d) >> 32));
        var h0a = ((h0) * (hashingPrime ));
        var h0b = ((h0a) ^ (((h0a) >> 24)));
        var h1a = ((h1) * (hashingPrime ));
        var h1b = ((h1a) ^ (((h1a) >> 24)));
        num = ((((((num) * (hashingPrime ))) ^ (((h0b) * (hashingPrime ))))) * (hashingPrime )) ^ (((h1b) * (hashingPrime )));
      }
      return (int)num;
    }
    /// <summary>
    /// Prints the Replicate form with the first word in hex when the words look like Replicate's
    /// output, and otherwise a string of 0 and 1 characters with bit 0 first.
    /// </summary>
    public override string ToString()
    {
      bool ev = true;
      long w = this.words[0];
      int k1a = 1;
      // Compares each middle word (index 1 to Length - 2) with the first word.
      while (ev && k1a < (this.words.Length - 1))
      {
        ev = this.words[k1a] == w;
        k1a = 1 + k1a;
      }
      bool replicated;
      if (ev)
      {
        int size = ((this.nbits) & 63);
        // The last word must equal the first word cut to nbits mod 64 bits, as Replicate leaves
        // it.
        replicated = this.words[this.words.Length - 1] == ((w) & (((1L) << (size)) - 1L));
      }
      else
      {
        replicated = false;
      }
      string result;
      if (replicated)
      { result = "Genes01.t.Replicate(0x" + w.ToString("x") + "L," + this.nbits.ToString() + ")";}
      else
      {
        System.Text.StringBuilder sb = new System.Text.StringBuilder((int)this.nbits);
        int j = 0;
        int num = this.nbits - 1;
        while(j <= num)
        {
          sb = sb.Append(Genes01.getBit(this.words, j) ? '1' : '0');
          j += 1;
        }
        result = "Genes01.t(\"" + sb.ToString() + "\")";
      }
      return result;
    }
    /// <summary>
    /// Returns a vector with a copied array, like DeepCopy, but typed as object.
    /// </summary>
    object System.ICloneable.Clone()
    {
      return new Genes01.BitVector((long[])words.Clone(), nbits);
    }
    
  }
  /// <summary>
  /// The fold step for HammingDistance: XOR marks the differing bits of a word pair, and their
  /// count is added to the running sum.
  /// </summary>
  [Serializable]
  internal class DifferenceCounter : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, long, long, int>
  {
    internal DifferenceCounter()
    {}
    public override int Invoke(int sum0, long x, long y)
    {
      return sum0 + Genes01.popCount(x ^ y);
    }
  }
}
