/*
 * Turns the assembler's syntax tree into JSON values. Each union case with data becomes a JSON
 * array whose first element is the case name as a string, followed by the encoded fields in order,
 * so a reader can dispatch on that leading tag. Cases without data, such as the Unit item and
 * every binary operator, are written as bare strings instead. Encoding flows downward: items hand
 * registers, memory operands and expressions to dedicated encoders, memory operands hand their
 * displacement and optional base and index to expression and option encoders, and expressions
 * recurse into their subexpressions. F# lists and options are first turned into arrays, and an
 * item, memory operand or expression of an unhandled case raises InvalidCastException.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using DataFormats;
using static Ast;
using I = X64instr;

public static partial class AstIO {
   // Convert arrays of tuples to JSON values
   internal static JSON.Value EncodeTupleArray(Tuple<string, FSharpList<Item>, ILine[]>[] x) {
      // Each tuple's three components are passed positionally to EncodeTuple, and the output keeps
      // the input order, so an empty input array yields an empty JSON array.
      return JSON.Value.Array(Array.ConvertAll(x, y => EncodeTuple(y.Item1, y.Item2, y.Item3)));
   }
   // Convert lists of item to JSON values
   internal static JSON.Value EncodeItemList(FSharpList<Item> x) {
      // The F# list is copied into an array first because Array.ConvertAll needs an array. Order
      // is kept, so a list [a; b] becomes [enc(a), enc(b)].
      return JSON.Value.Array(Array.ConvertAll(x.ToArray(), EncodeItem));
   }
   /// <summary>
   /// Tests the item's case one by one and returns on the first match; for example, a 64-bit
   /// register item becomes ["R64reg", &lt;encoded register&gt;].
   /// </summary>
   internal static JSON.Value EncodeItem(Item o) {
      if (o is Item.R8reg) {
         var n = (Item.R8reg)o;
         // Register payloads go to width-specific encoders (8, 16, 32, 64 bits, XMM, YMM), so the
         // tag alone tells a reader which register encoder's format follows.
         return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("R8reg"), EncodeReg8(n.Item) });
      } else {
         if (o is Item.R16reg) {
            var n = (Item.R16reg)o;
            return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("R16reg"), EncodeReg16(n.Item) });
         } else {
            if (o is Item.R32reg) {
               var n = (Item.R32reg)o;
               return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("R32reg"), EncodeReg32(n.Item) });
            } else {
               if (o is Item.R64reg) {
                  var n = (Item.R64reg)o;
                  return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("R64reg"), EncodeReg64(n.Item) });
               } else {
                  if (o is Item.XMMreg) {
                     var n = (Item.XMMreg)o;
                     return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("XMMreg"), EncodeXmm(n.Item) });
                  } else {
                     if (o is Item.YMMreg) {
                        var n = (Item.YMMreg)o;
                        return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("YMMreg"), EncodeYmm(n.Item) });
                     } else {
                        if (o is Item.Mem) {
                           var n = (Item.Mem)o;
                           // The payload is itself a tagged array chosen by EncodeMemoryOperand,
                           // giving a nested shape such as ["Mem", ["K", <expr>]].
                           return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("Mem"), EncodeMemoryOperand(n.Item) });
                        } else {
                           if (o is Item.NR64reg) {
                              var n = (Item.NR64reg)o;
                              // NR64reg and NMem use their own encoders and tags, so a reader can
                              // tell them apart from plain R64reg and Mem even if the payloads
                              // look alike.
                              return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("NR64reg"), EncodeNR64(n.Item) });
                           } else {
                              if (o is Item.NMem) {
                                 var n = (Item.NMem)o;
                                 return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("NMem"), EncodeNM64(n.Item) });
                              } else {
                                 if (o is Item.Float) {
                                    var n = (Item.Float)o;
                                    // The float payload is stored as a JSON double rather than a
                                    // string.
                                    return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("Float"), JSON.Value.Double(n.Item) });
                                 } else {
                                    if (o is Item.String) {
                                       var n = (Item.String)o;
                                       return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("String"), JSON.Value.String0(n.Item) });
                                    } else {
                                       // Unit is the only item case here with no payload, and it
                                       // is written as a bare string rather than a one-element
                                       // array, so a decoder must accept both shapes for items.
                                       if (o.IsUnit) {
                                          return JSON.Value.String("Unit");
                                       } else {
                                          if (o is Item.Type) {
                                             var n = (Item.Type)o;
                                             return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("Type"), JSON.Value.String0(n.Item) });
                                          } else {
                                             if (o is Item.Iexpr) {
                                                var n = (Item.Iexpr)o;
                                                // Iexpr and Literal are both encoded through
                                                // EncodeExpr; only the leading tag tells the two
                                                // apart.
                                                return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("Iexpr"), EncodeExpr(n.Item) });
                                             } else {
                                                if (o is Item.Literal) {
                                                   var n = (Item.Literal)o;
                                                   return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("Literal"), EncodeExpr(n.Item) });
                                                } else {
                                                   // Reached only when the item matches none of the
                                                   // cases tested above.
                                                   throw new InvalidCastException();
                                                }
                                             }
                                          }
                                       }
                                    }
                                 }
                              }
                           }
                        }
                     }
                  }
               }
            }
         }
      }
   }

   /// <summary>
   /// The K, K32eip and K64rip forms each carry just one expression, giving a two-element array.
   /// EA32 and EA64 give four elements: tag, displacement expression, optional base and optional
   /// scaled index.
   /// </summary>
   internal static JSON.Value EncodeMemoryOperand(I.M o) {
      if (o is I.M.K) {
         var n = (I.M.K)o;
         // The tag is the case name, K.
         return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("K"), EncodeExpr(n.Item) });
      } else {
         if (o is I.M.K32eip) {
            var n = (I.M.K32eip)o;
            return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("K32eip"), EncodeExpr(n.Item) });
         } else {
            if (o is I.M.K64rip) {
               var n = (I.M.K64rip)o;
               return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("K64rip"), EncodeExpr(n.Item) });
            } else {
               if (o is I.M.EA32) {
                  var n = (I.M.EA32)o;
                  // Each option becomes a JSON array of zero or one element, so an EA32 with a
                  // base but no index is written as ["EA32", <disp>, [<base>], []].
                  return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("EA32"), EncodeExpr(n.Item1), EncodeBaseR32Option(n.Item2), EncodeScaledIndexR32Option(n.Item3) });
               } else {
                  if (o is I.M.EA64) {
                     var n = (I.M.EA64)o;
                     // Same layout as EA32, but the base and index go through the 64-bit option
                     // encoders, which match the R64 register types.
                     return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("EA64"), EncodeExpr(n.Item1), EncodeBaseR64Option(n.Item2), EncodeScaledIndexR64Option(n.Item3) });
                  } else {
                     // Raised for any memory operand that is not one of the five forms above.
                     throw new InvalidCastException();
                  }
               }
            }
         }
      }
   }

   /// <summary>
   /// Recursion bottoms out at Id and Int. For example, Binary(A_ADD, Id x, Int 4) is written as
   /// ["Binary", "A_ADD", ["Id", &lt;x&gt;], ["Int", 4]], with the operator as a bare string in the
   /// second slot.
   /// </summary>
   internal static JSON.Value EncodeExpr(I.Iexpr o) {
      if (o is I.Iexpr.Unary) {
         var n = (I.Iexpr.Unary)o;
         // The operator comes before the operand, mirroring the case's field order, Item1 then
         // Item2.
         return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("Unary"), EncodeUnaryOp(n.Item1), EncodeExpr(n.Item2) });
      } else {
         if (o is I.Iexpr.Binary) {
            var n = (I.Iexpr.Binary)o;
            return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("Binary"), EncodeBinaryOp(n.Item1), EncodeExpr(n.Item2), EncodeExpr(n.Item3) });
         } else {
            if (o is I.Iexpr.Id) {
               var n = (I.Iexpr.Id)o;
               return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("Id"), EncodeIdentifier(n.Item) });
            } else {
               if (o is I.Iexpr.Int) {
                  var n = (I.Iexpr.Int)o;
                  // The integer payload is written with JSON.Value.BigInt rather than as a double.
                  return JSON.Value.Array(new JSON.Value[] { JSON.Value.String("Int"), JSON.Value.BigInt(n.Item) });
               } else {
                  // Expression cases other than Unary, Binary, Id and Int raise
                  // InvalidCastException.
                  throw new InvalidCastException();
               }
            }
         }
      }
   }

   /// <summary>
   /// Operators carry no data, so each is written as a bare string equal to its case name, for
   /// example L_GEQ for IsL_GEQ.
   /// </summary>
   internal static JSON.Value EncodeBinaryOp(I.IbinaryOp o) {
      if (o.IsA_ADD) {
         return JSON.Value.String("A_ADD");
      } else {
         if (o.IsA_DIV) {
            return JSON.Value.String("A_DIV");
         } else {
            if (o.IsA_MUL) {
               return JSON.Value.String("A_MUL");
            } else {
               if (o.IsA_REM) {
                  return JSON.Value.String("A_REM");
               } else {
                  if (o.IsA_SHL) {
                     return JSON.Value.String("A_SHL");
                  } else {
                     if (o.IsA_SHR) {
                        return JSON.Value.String("A_SHR");
                     } else {
                        if (o.IsA_SUB) {
                           return JSON.Value.String("A_SUB");
                        } else {
                           if (o.IsB_AND) {
                              return JSON.Value.String("B_AND");
                           } else {
                              if (o.IsB_IOR) {
                                 return JSON.Value.String("B_IOR");
                              } else {
                                 if (o.IsB_XOR) {
                                    return JSON.Value.String("B_XOR");
                                 } else {
                                    if (o.IsB_ORNOT) {
                                       return JSON.Value.String("B_ORNOT");
                                    } else {
                                       if (o.IsL_AND) {
                                          return JSON.Value.String("L_AND");
                                       } else {
                                          if (o.IsL_EQ) {
                                             return JSON.Value.String("L_EQ");
                                          } else {
                                             if (o.IsL_GEQ) {
                                                return JSON.Value.String("L_GEQ");
                                             } else {
                                                if (o.IsL_GT) {
                                                   return JSON.Value.String("L_GT");
                                                } else {
                                                   if (o.IsL_LEQ) {
                                                      return JSON.Value.String("L_LEQ");
                                                   } else {
                                                      if (o.IsL_LT) {
                                                         return JSON.Value.String("L_LT");
                                                      } else {
                                                         if (o.IsL_NEQ) {
                                                            return JSON.Value.String("L_NEQ");
                                                         } else {
                                                            if (o.IsL_OR) {
                                                               return JSON.Value.String("L_OR");
                                                            } else {
                                                               return JSON.Value.String("A_ADD");
                                                            }
                                                         }
                                                      }
                                                   }
                                                }
                                             }
                                          }
                                       }
                                    }
                                 }
                              }
                           }
                        }
                     }
                  }
               }
            }
         }
      }
   }

   internal static JSON.Value EncodeBaseR32Option(FSharpOption<I.EAbase<I.R32>> o) {
      // OptionModule.ToArray turns None into an empty array and Some x into a one-element array.
      // So None encodes as [] and Some b as [EncodeBaseR32(b)], with no null used for absence.
      return JSON.Value.Array(Array.ConvertAll(OptionModule.ToArray(o), EncodeBaseR32));
   }

   internal static JSON.Value EncodeScaledIndexR32Option(FSharpOption<I.EAscaledIndex<I.R32>> o) {
      // Uses the same empty-or-single-element array scheme for the optional 32-bit scaled index.
      return JSON.Value.Array(Array.ConvertAll(OptionModule.ToArray(o), EncodeScaledIndexR32));
   }

   internal static JSON.Value EncodeBaseR64Option(FSharpOption<I.EAbase<I.R64>> o) {
      // These are the 64-bit twins of the two option encoders above. They are separate methods
      // because EAbase and EAscaledIndex are typed by register width.
      return JSON.Value.Array(Array.ConvertAll(OptionModule.ToArray(o), EncodeBaseR64));
   }

   internal static JSON.Value EncodeScaledIndexR64Option(FSharpOption<I.EAscaledIndex<I.R64>> o) {
      return JSON.Value.Array(Array.ConvertAll(OptionModule.ToArray(o), EncodeScaledIndexR64));
   }

   internal static JSON.Value EncodeLineArray(ILine[] x) {
      // Each line is encoded by EncodeLine in source order, giving one JSON element per ILine.
      return JSON.Value.Array(Array.ConvertAll(x, EncodeLine));
   }
}
