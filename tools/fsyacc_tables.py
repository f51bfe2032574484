#!/usr/bin/env python3
"""Turns an fsyacc-style grammar (.fsy) into LALR(1) parse tables in fsyacc's layout.

usage: tools/fsyacc_tables.py GRAMMAR.fsy OUT.cs

Writes `namespace Parsing { static class ParserTables }` with the nine ushort arrays that
AttParser hands to Microsoft.FSharp.Text.Parsing.Tables (stubs/FsLexYacc/Parsing.cs):
  ActionEntries/ProductionOffsets    action table (assoc rows: count, default, then key/value pairs)
  ShiftReduceActions/StateOffsets    goto table (one assoc row per nonterminal, keyed by state)
  GotoTargets/StateActionOffsets     state -> productions of its kernel items (count, then list)
  ProductionLengths, StateGroups     production -> right-hand side length / nonterminal
  AcceptTable                        state -> immediate action or 0xFFFF
Productions 0..k-1 are `_startX : X` for the k %start symbols, then the rules in file order.
State 2i is the start state of the i-th %start symbol and 2i+1 the state after it.
Shift/reduce conflicts follow %left/%right/%nonassoc and %prec, else shift; reduce/reduce
conflicts take the lower production, as fsyacc does.
"""
import re
import sys

SHIFT, REDUCE, ERROR, ACCEPT = 0x0000, 0x4000, 0x8000, 0xC000
ANY = 0xFFFF


def read_grammar(text):
    text = re.sub(r"//[^\n]*", "", text)
    decls, rules = text.split("%%", 1)
    tokens, starts, prec = [], [], {}
    level = 0
    for line in decls.splitlines():
        words = line.split()
        if not words:
            continue
        names = [w for w in words[1:] if not w.startswith("<")]
        if words[0] == "%token":
            tokens += names
        elif words[0] == "%start":
            starts += names
        elif words[0] in ("%left", "%right", "%nonassoc"):
            level += 1
            for n in names:
                prec[n] = (level, words[0][1:])
    prods = []  # (lhs, rhs, precedence token or None, action)
    for m in re.finditer(r"(\w+)\s*:((?:\s*\|[^|{]*\{[^}]*\})+)", rules):
        lhs = m.group(1)
        for alt in re.finditer(r"\|([^|{]*)\{([^}]*)\}", m.group(2)):
            syms = alt.group(1).split()
            p = None
            if "%prec" in syms:
                i = syms.index("%prec")
                p = syms[i + 1]
                syms = syms[:i]
            prods.append((lhs, syms, p, alt.group(2).strip()))
    return tokens, starts, prec, prods


def build(tokens, starts, prec, rules):
    terms = tokens + ["error", "$dummy", "$end"]
    tag = {t: i for i, t in enumerate(terms)}
    end = tag["$end"]
    prods = [("_start" + s, [s], None, "") for s in starts] + rules
    nonterms = []
    for lhs, _, _, _ in prods:
        if lhs not in nonterms:
            nonterms.append(lhs)
    nt = {n: i for i, n in enumerate(nonterms)}
    for _, rhs, _, _ in prods:
        for s in rhs:
            if s not in tag and s not in nt:
                raise SystemExit("unknown symbol " + s)
    by_lhs = {n: [i for i, p in enumerate(prods) if p[0] == n] for n in nonterms}

    # FIRST sets and nullability
    nullable = set()
    first = {n: set() for n in nonterms}
    changed = True
    while changed:
        changed = False
        for lhs, rhs, _, _ in prods:
            before = (len(first[lhs]), lhs in nullable)
            for s in rhs:
                if s in tag:
                    first[lhs].add(tag[s])
                    break
                first[lhs] |= first[s]
                if s not in nullable:
                    break
            else:
                nullable.add(lhs)
            changed |= before != (len(first[lhs]), lhs in nullable)

    def first_of(seq, la):
        out = set()
        for s in seq:
            if s in tag:
                out.add(tag[s])
                return out
            out |= first[s]
            if s not in nullable:
                return out
        return out | la

    def closure0(kernel):
        items, work = set(kernel), list(kernel)
        while work:
            p, d = work.pop()
            rhs = prods[p][1]
            if d < len(rhs) and rhs[d] in nt:
                for q in by_lhs[rhs[d]]:
                    if (q, 0) not in items:
                        items.add((q, 0))
                        work.append((q, 0))
        return items

    # LR(0) automaton; start kernels and their goto states first, as fsyacc numbers them
    states, index, trans = [], {}, []

    def add(kernel):
        kernel = frozenset(kernel)
        if kernel not in index:
            index[kernel] = len(states)
            states.append(kernel)
            trans.append({})
        return index[kernel]

    for i, s in enumerate(starts):
        add({(i, 0)})
        add({(i, 1)})
    k = 0
    while k < len(states):
        items = closure0(states[k])
        moves = {}
        for p, d in sorted(items):
            rhs = prods[p][1]
            if d < len(rhs):
                moves.setdefault(rhs[d], set()).add((p, d + 1))
        for sym in sorted(moves, key=lambda s: (s not in tag, tag.get(s, nt.get(s)))):
            trans[k][sym] = add(moves[sym])
        k += 1

    # LALR(1) lookaheads by propagation to a fixed point
    la = [{it: set() for it in st} for st in states]
    for i in range(len(starts)):
        la[2 * i][(i, 0)].add(end)
    changed = True
    while changed:
        changed = False
        for k, st in enumerate(states):
            cl = {it: set(la[k][it]) for it in st}
            work = list(st)
            while work:
                p, d = work.pop()
                rhs = prods[p][1]
                if d < len(rhs) and rhs[d] in nt:
                    f = first_of(rhs[d + 1:], cl[(p, d)])
                    for q in by_lhs[rhs[d]]:
                        cur = cl.setdefault((q, 0), set())
                        if not f <= cur:
                            cur |= f
                            work.append((q, 0))
            for (p, d), f in cl.items():
                rhs = prods[p][1]
                if d < len(rhs):
                    tgt = la[trans[k][rhs[d]]][(p, d + 1)]
                    if not f <= tgt:
                        tgt |= f
                        changed = True
            la[k]["closure"] = cl
    # actions
    conflicts = []
    rows = []
    for k, st in enumerate(states):
        cl = la[k]["closure"]
        act = {}
        for sym, tgt in trans[k].items():
            if sym in tag:
                act[tag[sym]] = SHIFT | tgt
        for (p, d), f in sorted(cl.items()):
            if d != len(prods[p][1]):
                continue
            for t in sorted(f):
                old = act.get(t)
                new = REDUCE | p
                if old is None:
                    act[t] = new
                elif old & 0xC000 == REDUCE:
                    conflicts.append("state %d: reduce/reduce on %s" % (k, terms[t]))
                    act[t] = min(old, new)
                else:
                    act[t] = resolve(prods[p], terms[t], prec, old, new, k, conflicts)
        act = {t: a for t, a in act.items() if a is not None}
        rows.append(act)
    return prods, nonterms, nt, states, trans, rows, conflicts, tag


def resolve(prod, term, prec, shift, reduce, k, conflicts):
    lhs, rhs, p, _ = prod
    if p is None:
        p = next((s for s in reversed(rhs) if s in prec), None)
    if p in prec and term in prec:
        (pl, _), (tl, assoc) = prec[p], prec[term]
        if pl > tl:
            return reduce
        if pl < tl:
            return shift
        return {"left": reduce, "right": shift}.get(assoc)
    conflicts.append("state %d: shift/reduce on %s (shift)" % (k, term))
    return shift


def assoc_rows(rows, default):
    elems, offs = [], []
    for row, dflt in zip(rows, default):
        offs.append(len(elems) // 2)
        elems += [len(row), dflt]
        for key in sorted(row):
            elems += [key, row[key]]
    return elems, offs


def main(src, out):
    tokens, starts, prec, rules = read_grammar(open(src).read())
    prods, nonterms, nt, states, trans, rows, conflicts, tag = build(tokens, starts, prec, rules)
    immediate = []
    for k, row in enumerate(rows):
        kinds = set(row.values())
        shifts = any(a & 0xC000 == SHIFT for a in kinds)
        immediate.append(kinds.pop() if len(kinds) == 1 and not shifts else ANY)
    action, action_offs = assoc_rows(rows, [ERROR] * len(rows))
    gotos = [{} for _ in nonterms]
    for k, tr in enumerate(trans):
        for sym, tgt in tr.items():
            if sym in nt:
                gotos[nt[sym]][k] = tgt
    goto, goto_offs = assoc_rows(gotos, [ANY] * len(gotos))
    s2p, s2p_offs = [], []
    for st in states:
        s2p_offs.append(len(s2p))
        ps = sorted({p for p, d in st})
        s2p += [len(ps)] + ps
    tables = [
        ("ActionEntries", action), ("ProductionOffsets", action_offs),
        ("ProductionLengths", [len(p[1]) for p in prods]), ("AcceptTable", immediate),
        ("ShiftReduceActions", goto), ("StateOffsets", goto_offs),
        ("GotoTargets", s2p), ("StateActionOffsets", s2p_offs),
        ("StateGroups", [nt[p[0]] for p in prods]),
    ]
    with open(out, "w") as f:
        f.write("// <auto-generated> by tools/fsyacc_tables.py from %s: %d states, %d productions,\n"
                "// %d nonterminals. Do not edit; regenerate (see README). </auto-generated>\n"
                "namespace Parsing\n{\n  internal static class ParserTables\n  {\n"
                % (src.split("/")[-1], len(states), len(prods), len(nonterms)))
        for name, arr in tables:
            body = ",".join(str(v) for v in arr)
            lines = re.findall(r".{1,100}(?:,|$)", body)
            f.write("    internal static readonly ushort[] %s = new ushort[] {\n      %s };\n"
                    % (name, "\n      ".join(lines)))
        f.write("  }\n}\n")
    for c in conflicts:
        print(c, file=sys.stderr)
    print("%d states, %d productions, %d nonterminals, %d conflicts"
          % (len(states), len(prods), len(nonterms), len(conflicts)))


if __name__ == "__main__":
    main(sys.argv[1], sys.argv[2])
