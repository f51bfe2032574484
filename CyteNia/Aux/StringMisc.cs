/*
 * Parsers for command-line words that return F# options, with None on any mismatch. They handle
 * booleans, integers, bare --name flags, and --name:value or --name=value pairs, and they compare
 * names and boolean words ignoring case.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System;
using System.Runtime.CompilerServices;

namespace CyteNia.Aux
{
  public static class StringMisc
  {
    [System.Runtime.CompilerServices.SpecialName]
    public static FSharpOption<bool> TryParseBool(string s)
    {
      if (string.Compare(s, "true", true) == 0)
        return FSharpOption<bool>.Some(true);
      if (string.Compare(s, "false", true) == 0)
        return FSharpOption<bool>.Some(false);
      return null;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static FSharpOption<int> TryParseInt(string s)
    {
      try
      {
        // Any exception from the parse, such as a format or overflow error, becomes None.
        return FSharpOption<int>.Some(LanguagePrimitives.ParseInt32(s));
      }
      catch (Exception)
      {
      }
      return null;
    }

    [System.Runtime.CompilerServices.SpecialName]
    [CompilationArgumentCounts(new int[] {1, 1})]
    public static FSharpOption<Unit> TryParseFlag(string optionName, string s)
    {
      // Returns Some(()) only when the text after the dashes equals the option name, so
      // "--Verbose" matches "verbose" but "--verbose=1" does not.
      if (s.StartsWith("--"))
        return string.Compare(s.Substring(2), optionName, true) != 0 ? null : FSharpOption<Unit>.Some(null);
      return null;
    }

    [System.Runtime.CompilerServices.SpecialName]
    [CompilationArgumentCounts(new int[] {1, 1})]
    public static FSharpOption<string> TryParseNamedValue(string optionName, string s)
    {
      if (!s.StartsWith("--"))
        return null;
      int colonIndex = s.IndexOf(":");
      int equalsIndex = s.IndexOf("=");
      int index;
      // The earlier separator wins: in "--out=a:b", '=' at index 5 comes before ':' at index 7, so
      // the name is "out" and the value is "a:b".
      if (colonIndex < 0)
        index = equalsIndex;
      else if (equalsIndex < 0)
        index = colonIndex;
      else
        index = colonIndex < equalsIndex ? colonIndex : equalsIndex;
      if (index < 0)
        return null;
      string name = s.Substring(2, index - 2);
      string value = s.Substring(index + 1);
      return string.Compare(name, optionName, true) != 0 ? null : FSharpOption<string>.Some(value);
    }
  }
}
