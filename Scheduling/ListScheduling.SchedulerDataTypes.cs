/*
 * Defines the data the list scheduler passes around: a three-way Dependency kind, a two-way
 * Algorithm choice, a Parameters record of machine limits and per-instruction functions, and the
 * scheduler's State record. Dependency and Algorithm each hold one integer tag and expose one
 * shared instance per case, so their equality, ordering and hashing reduce to comparing that tag.
 * Parameters only stores the ten values passed to its constructor. State keeps counters, ready and
 * waiting instructions, and read-port and resource tracking in immutable F# collections; it orders
 * by nREM, then pastCycles, then ListScheduling.CompareState, and hashes through
 * ListScheduling.HashState.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static X64instr;

public static partial class ListScheduling {
    
    //
    // List scheduling datatypes
    //

    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public class Dependency : IEquatable<Dependency>, IStructuralEquatable, IComparable<Dependency>, IComparable, IStructuralComparable {
        /// <summary>
        /// Case number: 0 is WAR, 1 is RAW, 2 is WAW; every comparison, equality test and hash
        /// below depends on this value alone.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly Int32 _tag;
        /// <summary>
        /// One shared instance per case, returned by the WAR, RAW and WAW properties, so cases
        /// obtained through them are also reference-equal.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Dependency _unique_WAR = new Dependency(0);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Dependency _unique_RAW = new Dependency(1);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Dependency _unique_WAW = new Dependency(2);
        [DebuggerNonUserCode]
        internal Dependency(Int32 _tag) {
            this._tag = _tag;
        }
        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public static Dependency WAW {
            // Always returns the same object, so repeated reads of WAW never allocate.
            get {
                return _unique_WAW;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public Boolean IsWAW {
            [DebuggerNonUserCode]
                get {
                return this._tag == 2;
            }
        }
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public static Dependency RAW {
            get {
                return _unique_RAW;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public Boolean IsRAW {
            [DebuggerNonUserCode]
                get {
                return this._tag == 1;
            }
        }
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public static Dependency WAR {
            get {
                return _unique_WAR;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public Boolean IsWAR {
            [DebuggerNonUserCode]
                get {
                return this._tag == 0;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public Int32 Tag {
            [DebuggerNonUserCode]
                get {
                return this._tag;
            }
        }
        [DebuggerNonUserCode]
        [SpecialName]
        internal Object __DebugDisplay() {
            // Used by the DebuggerDisplay attribute; it formats the value with F# structured %A
            // printing, which shows the case name, and plays no part in scheduling.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Dependency, String>>(new PrintfFormat<FSharpFunc<Dependency, String>, Unit, String, String, String>("%+0.8A")).Invoke(this);
        }
        /// <summary>
        /// Orders by tag, with null before any instance and two nulls equal; for example WAR (0)
        /// against WAW (2) gives -1 and WAW against WAR gives 1.
        /// </summary>
        public Int32 CompareTo(Dependency obj) {
            if ((Object)this != null) {
                if ((Object)obj != null) {
                    Int32 tag1 = this._tag;
                    Int32 tag2 = obj._tag;
                    if (tag1 == tag2)
                        return 0;
                    else
                        return tag1 < tag2 ? -1 : 1;
                } else
                    return 1;
            } else {
                if ((Object)obj != null)
                    return -1;
                else
                    return 0;
            }
        }
        public Int32 CompareTo(Object obj) {
            // A null argument casts to null and compares as smaller than this instance, giving 1;
            // an argument of any other type throws InvalidCastException.
            return this.CompareTo((Dependency) obj);
        }
        /// <summary>
        /// The comparer is never consulted because the tags are plain integers; the cast runs
        /// before the null test, so an argument of the wrong type throws instead of returning a
        /// result.
        /// </summary>
        public Int32 CompareTo(Object obj, IComparer comp) {
            Dependency index = (Dependency) obj;
            if ((Object)this != null) {
                if ((Object)obj != null) {
                    Int32 tag1 = this._tag;
                    Int32 tag2 = index._tag;
                    if (tag1 == tag2)
                        return 0;
                    else
                        return tag1 < tag2 ? -1 : 1;
                } else
                    return 1;
            } else {
                if ((Object)obj != null)
                    return -1;
                else
                    return 0;
            }
        }
        /// <summary>
        /// The hash equals the tag for the three known cases, and the default branch maps any other
        /// tag to 0; equal tags therefore always give equal hashes.
        /// </summary>
        public Int32 GetHashCode(IEqualityComparer comp) {
            if ((Object)this != null) {
                switch (this.Tag) {
                    case 0:
                    default:
                        return 0;
                    case 1:
                        return 1;
                    case 2:
                        return 2;
                }
            } else
                return 0;
        }
        /// <summary>
        /// Routes through the comparer-taking overload with F#'s generic equality comparer, so both
        /// hash entry points agree.
        /// </summary>
        public sealed override Int32 GetHashCode() {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Any argument that is not a Dependency, null included, yields false when this is
        /// non-null; otherwise the result is tag equality.
        /// </summary>
        public Boolean Equals(Object obj, IEqualityComparer comp) {
            if ((Object)this != null) {
                Dependency dependency = obj as Dependency;
                if (dependency != null) {
                    Int32 tag1 = this._tag;
                    Int32 tag2 = dependency._tag;
                    return tag1 == tag2;
                } else
                    return false;
            } else
                return (Object)obj == null;
        }
        /// <summary>
        /// Typed equality: a null argument is unequal to a live instance, and otherwise only the
        /// tags decide.
        /// </summary>
        public Boolean Equals(Dependency obj) {
            if ((Object)this != null) {
                if ((Object)obj != null) {
                    Int32 tag1 = this._tag;
                    Int32 tag2 = obj._tag;
                    return tag1 == tag2;
                } else
                    return false;
            } else
                return (Object)obj == null;
        }
        /// <summary>
        /// The as-cast turns null and foreign types into a false result before the typed Equals
        /// runs.
        /// </summary>
        public sealed override Boolean Equals(Object obj) {
            Dependency dependency = obj as Dependency;
            if (dependency != null)
                return this.Equals(dependency);
            else
                return false;
        }
    }
    
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class Parameters {
        /// <summary>
        /// Each internal field backs the public property whose CompilationMapping Field index (0 to
        /// 9) matches its position in the constructor's parameter list.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpList<XRes> XResourceList;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int MaxInstrs;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int MaxIbytes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int MaxReadPortCount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int ReadPortExemption;
        /// <summary>
        /// Holds one of the two Algorithm cases, Thruput or CritPathCC.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Algorithm SchedulingMode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int OooCycleLimit;
        /// <summary>
        /// The three function fields are F# closures: GetXUse maps an Instr to an XUse, GetLatency
        /// maps an Instr to an int, and NextXRes maps one XRes to another.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpFunc<Instr, XUse> XUseFunc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpFunc<Instr, int> LatencyFunc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpFunc<XRes, XRes> NextResourceFunc;
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public FSharpList<XRes> XResources {
            get {
                return this.XResourceList;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public int MaxInstrsPerCycle {
            get {
                return this.MaxInstrs;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public int MaxIbytesPerCycle {
            get {
                return this.MaxIbytes;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 3)]
        public int MaxReadPorts {
            get {
                return this.MaxReadPortCount;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 4)]
        public int ReadPortNotNeededFor {
            get {
                return this.ReadPortExemption;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 5)]
        public Algorithm Mode {
            get {
                return this.SchedulingMode;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 6)]
        public int MaxOoOcycles {
            get {
                return this.OooCycleLimit;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 7)]
        public FSharpFunc<Instr, XUse> GetXUse {
            get {
                return this.XUseFunc;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 8)]
        public FSharpFunc<Instr, int> GetLatency {
            get {
                return this.LatencyFunc;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 9)]
        public FSharpFunc<XRes, XRes> NextXRes {
            get {
                return this.NextResourceFunc;
            }
        }
        /// <summary>
        /// Assigns each argument as given, with no checks, so null lists or functions and zero or
        /// negative limits are accepted here and only matter where the scheduler reads them.
        /// </summary>
        public Parameters(FSharpList<XRes> xResources, int maxInstrsPerCycle, int maxIbytesPerCycle, int maxReadPorts, int readPortNotNeededFor, Algorithm mode, int maxOoOcycles, FSharpFunc<Instr, XUse> getXUse, FSharpFunc<Instr, int> getLatency, FSharpFunc<XRes, XRes> nextXRes) {
            this.XResourceList = xResources;
            this.MaxInstrs = maxInstrsPerCycle;
            this.MaxIbytes = maxIbytesPerCycle;
            this.MaxReadPortCount = maxReadPorts;
            this.ReadPortExemption = readPortNotNeededFor;
            this.SchedulingMode = mode;
            this.OooCycleLimit = maxOoOcycles;
            this.XUseFunc = getXUse;
            this.LatencyFunc = getLatency;
            this.NextResourceFunc = nextXRes;
        }
    }
    
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public class Algorithm : IEquatable<Algorithm>, IStructuralEquatable, IComparable<Algorithm>, IComparable, IStructuralComparable {
        /// <summary>
        /// Case number: 0 is Thruput, 1 is CritPathCC; the members below use only this value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly Int32 _tag;
        /// <summary>
        /// One shared instance per case, handed out by the Thruput and CritPathCC properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Algorithm _unique_Thruput = new Algorithm(0);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Algorithm _unique_CritPathCC = new Algorithm(1);
        [DebuggerNonUserCode]
        internal Algorithm(Int32 _tag) {
            this._tag = _tag;
        }
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public static Algorithm CritPathCC {
            get {
                return _unique_CritPathCC;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public Boolean IsCritPathCC {
            [DebuggerNonUserCode]
                get {
                return this._tag == 1;
            }
        }
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public static Algorithm Thruput {
            get {
                return _unique_Thruput;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public Boolean IsThruput {
            [DebuggerNonUserCode]
                get {
                return this._tag == 0;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public Int32 Tag {
            [DebuggerNonUserCode]
                get {
                return this._tag;
            }
        }
        [DebuggerNonUserCode]
        [SpecialName]
        internal Object __DebugDisplay() {
            // Debugger-only text made with F# structured %A formatting, showing the case name.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Algorithm, String>>(new PrintfFormat<FSharpFunc<Algorithm, String>, Unit, String, String, String>("%+0.8A")).Invoke(this);
        }
        /// <summary>
        /// Null sorts first and two nulls are equal; otherwise tags decide, so Thruput against
        /// CritPathCC gives -1.
        /// </summary>
        public Int32 CompareTo(Algorithm obj) {
            if ((Object)this != null) {
                if ((Object)obj != null) {
                    Int32 tag1 = this._tag;
                    Int32 tag2 = obj._tag;
                    if (tag1 == tag2)
                        return 0;
                    else
                        return tag1 < tag2 ? -1 : 1;
                } else
                    return 1;
            } else {
                if ((Object)obj != null)
                    return -1;
                else
                    return 0;
            }
        }
        public Int32 CompareTo(Object obj) {
            // A null argument gives 1 against a live instance; a non-Algorithm argument throws
            // InvalidCastException.
            return this.CompareTo((Algorithm) obj);
        }
        /// <summary>
        /// The comparer is not used because tags are integers; the cast comes first, so a
        /// wrong-typed argument throws.
        /// </summary>
        public Int32 CompareTo(Object obj, IComparer comp) {
            Algorithm index = (Algorithm) obj;
            if ((Object)this != null) {
                if ((Object)obj != null) {
                    Int32 tag1 = this._tag;
                    Int32 tag2 = index._tag;
                    if (tag1 == tag2)
                        return 0;
                    else
                        return tag1 < tag2 ? -1 : 1;
                } else
                    return 1;
            } else {
                if ((Object)obj != null)
                    return -1;
                else
                    return 0;
            }
        }
        /// <summary>
        /// Tag 0 hashes to 0 and any other tag hashes to 1, which keeps hashes consistent with tag
        /// equality.
        /// </summary>
        public Int32 GetHashCode(IEqualityComparer comp) {
            if ((Object)this != null) {
                if (this.Tag == 0) {
                    int hashCode = 0;
                    return hashCode;
                } else {
                    int num1 = 1;
                    return num1;
                }
            } else
                return 0;
        }
        /// <summary>
        /// Uses F#'s generic equality comparer so both hash entry points give the same value.
        /// </summary>
        public sealed override Int32 GetHashCode() {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Null or a non-Algorithm argument gives false for a live instance; otherwise tag equality
        /// decides.
        /// </summary>
        public Boolean Equals(Object obj, IEqualityComparer comp) {
            if ((Object)this != null) {
                Algorithm algorithm = obj as Algorithm;
                if (algorithm != null) {
                    Int32 tag1 = this._tag;
                    Int32 tag2 = algorithm._tag;
                    return tag1 == tag2;
                } else
                    return false;
            } else
                return (Object)obj == null;
        }
        public Boolean Equals(Algorithm obj) {
            if ((Object)this != null) {
                if ((Object)obj != null) {
                    Int32 tag1 = this._tag;
                    Int32 tag2 = obj._tag;
                    return tag1 == tag2;
                } else
                    return false;
            } else
                return (Object)obj == null;
        }
        /// <summary>
        /// The as-cast sends null and other types to false before the typed comparison runs.
        /// </summary>
        public sealed override Boolean Equals(Object obj) {
            Algorithm algorithm = obj as Algorithm;
            if (algorithm != null)
                return this.Equals(algorithm);
            else
                return false;
        }
    }
    
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class State : IEquatable<State>, IStructuralEquatable, IComparable<State>, IComparable, IStructuralComparable {
        /// <summary>
        /// First sort key of State: CompareTo orders two states by this count before looking at any
        /// other field.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int RemainingInstrs;
        /// <summary>
        /// Second sort key: a list of (int, list of int) pairs, compared element by element through
        /// FSharpList's structural CompareTo.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpList<Tuple<int, FSharpList<int>>> PastCycleList;
        /// <summary>
        /// Immutable F# map keyed by Operand; an update yields a new map and leaves this one
        /// unchanged.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpMap<Operand, int> ReadPortBlockUntil;
        /// <summary>
        /// List of int triples and, next, a map from int to an int pair; both are compared only
        /// inside CompareState.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpList<Tuple<int, int, int>> ReadyInstrList;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpMap<int, Tuple<int, int>> WaitingInstrMap;
        /// <summary>
        /// Exposed as tNow; like the other fields past the first two, it affects ordering only
        /// through CompareState.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int CurrentCycle;
        /// <summary>
        /// Exposed as ixsNow, nBytesNow and readPortsNow; the read ports use an immutable F# set,
        /// so adding an Operand already present leaves it unchanged.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpList<int> IssuedIndexes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int IssuedBytes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpSet<Operand> ReadPortsInUse;
        /// <summary>
        /// Pairs of XRes with an int, exposed as resources.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpList<Tuple<XRes, int>> ResourceStates;
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public int nREM {
            get {
                return this.RemainingInstrs;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpList<Tuple<int, FSharpList<int>>> pastCycles {
            get {
                return this.PastCycleList;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public FSharpMap<Operand, int> noRPuntil {
            get {
                return this.ReadPortBlockUntil;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 3)]
        public FSharpList<Tuple<int, int, int>> readyInstrs {
            get {
                return this.ReadyInstrList;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 4)]
        public FSharpMap<int, Tuple<int, int>> waitingInstrs {
            get {
                return this.WaitingInstrMap;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 5)]
        public int tNow {
            get {
                return this.CurrentCycle;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 6)]
        public FSharpList<int> ixsNow {
            get {
                return this.IssuedIndexes;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 7)]
        public int nBytesNow {
            get {
                return this.IssuedBytes;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 8)]
        public FSharpSet<Operand> readPortsNow {
            get {
                return this.ReadPortsInUse;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 9)]
        public FSharpList<Tuple<XRes, int>> resources {
            get {
                return this.ResourceStates;
            }
        }
        /// <summary>
        /// Assigns all ten values as given; no shown member writes these fields afterwards, so a
        /// different state means building a new State.
        /// </summary>
        public State(int nREM, FSharpList<Tuple<int, FSharpList<int>>> pastCycles, FSharpMap<Operand, int> noRPuntil, FSharpList<Tuple<int, int, int>> readyInstrs, FSharpMap<int, Tuple<int, int>> waitingInstrs, 
            int tNow, FSharpList<int> ixsNow, int nBytesNow, FSharpSet<Operand> readPortsNow, FSharpList<Tuple<XRes, int>> resources) {
            this.RemainingInstrs = nREM;
            this.PastCycleList = pastCycles;
            this.ReadPortBlockUntil = noRPuntil;
            this.ReadyInstrList = readyInstrs;
            this.WaitingInstrMap = waitingInstrs;
            this.CurrentCycle = tNow;
            this.IssuedIndexes = ixsNow;
            this.IssuedBytes = nBytesNow;
            this.ReadPortsInUse = readPortsNow;
            this.ResourceStates = resources;
        }
        /// <summary>
        /// Lexicographic order: nREM first, then pastCycles, then the rest through CompareState;
        /// for example nREM 3 against nREM 5 returns -1 whatever the other fields hold.
        /// </summary>
        public int CompareTo(State obj) {
            if ((Object)this != null) {
                if ((Object)obj != null) {
                    // F#'s generic comparer supplies structural comparison for the pairs and
                    // nested lists inside pastCycles.
                    IComparer genericComparer = LanguagePrimitives.GenericComparer;
                    int num2;
                    int num3 = this.RemainingInstrs;
                    int num4 = obj.RemainingInstrs;
                    num2 = num3 < num4 ? -1 : (num3 > num4 ? 1 : 0);
                    if (num2 < 0)
                        return num2;
                    else if (num2 > 0)
                        return num2;
                    else {
                        // Reached only when nREM is equal; a nonzero list result settles the
                        // order, and zero passes both states to CompareState.
                        int num6 = this.PastCycleList.CompareTo(obj.PastCycleList, genericComparer);
                        if (num6 < 0)
                            return num6;
                        else if (num6 > 0)
                            return num6;
                        else
                            return ListScheduling.CompareState(this, obj, null);
                    }
                } else
                    return 1;
            } else {
                if ((Object)obj != null)
                    return -1;
                else
                    return 0;
            }
        }
        /// <summary>
        /// A null argument gives 1 against a live state; a non-State argument throws
        /// InvalidCastException.
        /// </summary>
        public int CompareTo(Object obj) {
            return this.CompareTo((State) obj);
        }
        /// <summary>
        /// Same key order as the typed CompareTo, but the caller's comparer is used for pastCycles
        /// and passed on to CompareStateWith.
        /// </summary>
        public int CompareTo(Object obj, IComparer comp) {
            State index = (State) obj;
            if ((Object)this != null) {
                if ((Object)obj != null) {
                    int num2;
                    int num3 = this.RemainingInstrs;
                    int num4 = index.RemainingInstrs;
                    num2 = num3 < num4 ? -1 : (num3 > num4 ? 1 : 0);
                    if (num2 < 0)
                        return num2;
                    else if (num2 > 0)
                        return num2;
                    else {
                        int num6 = this.PastCycleList.CompareTo(index.PastCycleList, comp);
                        if (num6 < 0)
                            return num6;
                        else if (num6 > 0)
                            return num6;
                        else
                            return ListScheduling.CompareStateWith(comp, this, index, null);
                    }
                } else
                    return 1;
            } else {
                if ((Object)obj != null)
                    return -1;
                else
                    return 0;
            }
        }
        /// <summary>
        /// A non-null state is hashed by HashState using the given comparer, so the comparer
        /// decides how nested collections contribute.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) {
            if ((Object)this != null)
                return ListScheduling.HashState(comp, this, null);
            else
                return 0;
        }
        /// <summary>
        /// Uses F#'s generic equality comparer so this hash matches the comparer-taking overload.
        /// </summary>
        public sealed override Int32 GetHashCode() {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
    }
}
