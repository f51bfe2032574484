#!/usr/bin/env python3
"""Writes Assembler/AstIO.Decoders.g.cs, the wiring of Assembler's decoder closures.

The first commit holds one closure class per union case, one dispatcher per union (a tag table
Dictionary<string, Tuple<int, FSharpFunc<Value,T>>>) and one parser per record/option/list, but
not the start-up code that builds them and fills the tables.  This script reads the classes
(ctor parameters FSharpFunc<Value,U>, the case each case class returns, the highest x[n] it reads
= the case's arity) and writes that start-up code; cases and records without a class get an entry
built from X64instr/X64instr.fs.  usage (at the root): python3 tools/astio_decoders.py
It prints what it had to write itself (no dispatcher, case or record class in Assembler/)."""
import re, os, glob, sys, collections
WT = sys.argv[1] if len(sys.argv) > 1 else '.'
SRC = os.path.join(WT, 'Assembler')
OUT = os.path.join(SRC, 'AstIO.Decoders.g.cs')

def strip(s):
    s = re.sub(r'"(?:\\.|[^"\\])*"', '""', s)
    s = re.sub(r'//[^\n]*', '', s); return re.sub(r'/\*.*?\*/', '', s, flags=re.S)
def close(t, i, o='{', c='}'):
    d = 0
    for j in range(i, len(t)):
        if t[j] == o: d += 1
        elif t[j] == c:
            d -= 1
            if d == 0: return j
    return len(t)
def split_top(s):
    parts, d, cur = [], 0, ''
    for ch in s:
        d += (ch in '<(') - (ch in '>)')
        if ch == ',' and d == 0: parts.append(cur); cur = ''
        else: cur += ch
    return [p.strip() for p in parts + [cur] if p.strip()]
def norm(ty, al):
    ty = re.sub(r'\s+', '', ty).replace('global::', '')
    ty = re.sub(r'(?<![\w.])\w+', lambda m: al.get(m.group(0), m.group(0)), ty)
    for p in ('Microsoft.FSharp.Core.', 'Microsoft.FSharp.Collections.', 'System.', 'X64instr.', 'Ast.',
              'DataFormats.JSON.', 'N.', 'Lst.', 'JSON.'):
        ty = re.sub(r'(?<![\w.])' + re.escape(p), '', ty)
    return re.sub(r'\b(String|str)\b', 'string', re.sub(r'\bJsonValue\b', 'Value', ty))

classes, CTORS = [], {}
for f in sorted(glob.glob(SRC + '/*.cs')):
    if f.endswith(('MoreAstIO.cs', 'InstrSize.cs', 'Decoders.g.cs')): continue
    t = strip(open(f, encoding='utf-8-sig').read())
    al = {a: re.sub(r'\s+', '', b) for a, b in re.findall(r'^using\s+(\w+)\s*=\s*([\w.<>, ]+?)\s*;', t, re.M)}
    for m in re.finditer(r'class\s+(\w+)\s*:\s*(?:Microsoft\.FSharp\.Core\.)?FSharpFunc\s*<', t):
        p = m.end() - 1; j = close(t, p, '<', '>')
        ga = split_top(t[p + 1:j])
        if len(ga) != 2 or norm(ga[0], al) != 'Value': continue
        b = t.find('{', j); body = t[b:close(t, b)]
        T = norm(ga[1], al)
        ctor = re.search(r'\b(?:internal|public)\s+%s\s*\(([^)]*)\)' % m.group(1), body)
        params = []
        for prm in split_top(ctor.group(1)) if ctor else []:
            pm = re.match(r'(?:Microsoft\.FSharp\.Core\.)?FSharpFunc\s*<(.*)>\s*\w+$', prm)
            pa = split_top(pm.group(1)) if pm else []
            params.append(norm(pa[1], al) if len(pa) == 2 and norm(pa[0], al) == 'Value' else '?' + prm)
        shorts = {T.split('<')[0]} | {a for a, v in al.items() if norm(v, {}) == T}
        case = re.search(r'return\s+(?:\(?\s*)(?:[\w.]*\.)?(%s)\.(?:New(\w+)\s*\(|(\w+)\s*\)?\s*;)' % '|'.join(map(re.escape, shorts)), body)
        inv = re.search(r'override\s+[^\n(]*Invoke\s*\(\s*[\w.]+\s+(\w+)\s*\)', body)
        ar = max([int(n) for n in re.findall(r'\b%s\s*\[\s*(\d+)\s*\]' % (inv.group(1) if inv else 'x'), body)] or [0])
        kind = ('dispatch' if re.search(r'Dictionary\s*<|_UCdict\s*\[|CaseTable\s*\[', body) else
                'case' if case else 'other')
        if ctor: CTORS[m.group(1)] = params
        classes.append(dict(name=m.group(1), file=os.path.basename(f), T=T, params=params, kind=kind,
                            case=(case.group(2) or case.group(3)) if case else None, arity=ar))

for c in classes: c['params'] = CTORS.get(c['name'], c['params'])   # partial pieces: one ctor
# X64instr.fs: union cases (name, field types) and record fields (name, type)
FS = open(os.path.join(WT, 'X64instr/X64instr.fs')).read()
UNIONS, RECORDS, cur, pend = {}, {}, None, None
for ln in FS.split('\n'):
    m = re.match(r'(?:type|and)\s+(\w+)(<[^>]*>)?\s*=\s*(.*)$', ln)
    if m: cur, pend, ln = None, (m.group(1), m.group(2)), m.group(3)
    if pend and ln.strip():
        if ln.strip().startswith('{'):
            RECORDS[pend[0]] = ([a.strip(" '") for a in (pend[1] or '<>')[1:-1].split(',') if a.strip()],
                                re.findall(r"(\w+)\s*:\s*([\w' <>,]+?)\s*(?:;|\})", ln))
        elif ln.strip().startswith('|'): cur = pend[0]; UNIONS[cur] = []
        pend = None
    if cur and re.match(r'\s*(override|member|static|with|interface|default)\b', ln): cur = None
    if cur:
        for cm in re.finditer(r'\|\s*(?:\[<[^>]*>\]\s*)?([A-Z]\w*)(?:\s+of\s+([\w<>, *]+?))?\s*(?=\||$|with)', ln):
            UNIONS[cur].append((cm.group(1), [x.strip() for x in cm.group(2).split('*')] if cm.group(2) else []))
def is_union(T): return T in UNIONS or T in ('Item', 'ILine')

by = collections.defaultdict(lambda: collections.defaultdict(list))
for c in classes: by[c['T']][c['kind']].append(c)
unions = {T for T, k in by.items() if k['dispatch'] or k['case']} | {p for c in classes for p in c['params'] if is_union(p)}
report, lines, idx = [], [], {}
def var(T): return idx.setdefault(T, 'p%d' % len(idx))
# 1. dispatchers and their tables
for T in sorted(unions):
    d = by[T]['dispatch']
    if len(d) > 1: report.append('two dispatchers for %s: %s (first used)' % (T, ', '.join(c['name'] for c in d)))
    lines.append('var d_%s = new Dictionary<string, Tuple<int, FSharpFunc<Value, %s>>>();' % (var(T), T))
    disp = 'new AstIO.%s(d_%s)' % (d[0]['name'], var(T)) if d else 'new AstIO.UCdictParser<%s>("%s", d_%s)' % (T, T, var(T))
    if not d: report.append('no dispatcher for %s: UCdictParser' % T)
    lines.append('FSharpFunc<Value, %s> %s = %s;' % (T, var(T), disp))
# 2. the other parsers (records, options, lists, arrays, tuples), dependencies first
others = {T: k['other'] for T, k in by.items() if T not in unions and k['other']}
done, order = set(unions), []
def visit(T, stack=()):
    if T in done: return True
    if T not in others and T.split('<')[0] in RECORDS and T not in stack:      # record without parser class
        tps, flds = RECORDS[T.split('<')[0]]
        args = dict(zip(tps, split_top(T[T.index('<') + 1:-1]) if '<' in T else []))
        fts = [args.get(ft.strip("' "), ft) for _, ft in flds]
        if not all(visit(ft, stack + (T,)) for ft in fts): return False
        done.add(T); order.append(dict(T=T, conv='new %s(%s)' % (T, ', '.join('%s.Invoke(v["%s"])' % (var(ft), fn) for (fn, _), ft in zip(flds, fts)))))
        report.append('record parser written for %s' % T); return True
    if T not in others or T in stack: report.append('no parser for %s' % T); return False
    c = others[T][0]
    if len(others[T]) > 1: report.append('two parsers for %s: %s (first used)' % (T, ', '.join(x['name'] for x in others[T])))
    if not all(visit(p, stack + (T,)) for p in c['params'] if not p.startswith('?')): return False
    done.add(T); order.append(c); return True
roots = [p for c in classes if c['kind'] == 'case' for p in c['params']] + ['Tuple<string,FSharpList<Item>,ILine[]>']
for T in roots:
    if not T.startswith('?'): visit(T)
for c in order:
    if 'conv' in c:
        lines.append('FSharpFunc<Value, %s> %s = FSharpFunc<Value, %s>.FromConverter(v => %s);' % (c['T'], var(c['T']), c['T'], c['conv'])); continue
    lines.append('FSharpFunc<Value, %s> %s = new AstIO.%s(%s);' % (c['T'], var(c['T']), c['name'], ', '.join(var(p) for p in c['params'])))
# 3. one table entry per case
seen = set()
for c in classes:
    if c['kind'] != 'case' or c['T'] not in unions: continue
    if any(p.startswith('?') or p not in done for p in c['params']):
        report.append('case class %s.%s (%s) skipped: ctor %s' % (c['T'], c['case'], c['name'], c['params'])); continue
    if (c['T'], c['case']) in seen: report.append('second class for %s.%s: %s (not used)' % (c['T'], c['case'], c['name'])); continue
    seen.add((c['T'], c['case']))
    lines.append('d_%s.Add("%s", Tuple.Create(%d, (FSharpFunc<Value, %s>)new AstIO.%s(%s)));' % (
        var(c['T']), c['case'], c['arity'], c['T'], c['name'], ', '.join(var(p) for p in c['params'])))
for T in sorted(unions):
    for cn, fts in UNIONS.get(T, []):
        if (T, cn) in seen: continue
        if not all(visit(ft) for ft in fts): report.append('case %s.%s: no field parser' % (T, cn)); continue
        conv = '%s.New%s(%s)' % (T, cn, ', '.join('%s.Invoke(v[%d])' % (var(ft), i + 1) for i, ft in enumerate(fts))) if fts else '%s.%s' % (T, cn)
        lines.append('d_%s.Add("%s", Tuple.Create(%d, FSharpFunc<Value, %s>.FromConverter(v => %s)));' % (var(T), cn, len(fts), T, conv))
        report.append('case written for %s.%s' % (T, cn))
with open(OUT, 'w') as w:
    w.write('''// Generated by tools/astio_decoders.py from the closure classes of Assembler/ (do not edit): the
// start-up code that builds the decoder of a program. Each union gets its dispatcher and tag table,
// each record/option/list its parser, and each tag table one entry per case class: the case name,
// its field count and its parser. Cases and records whose class the first commit lacks get an
// entry built from X64instr's declaration; unions without a dispatcher get UCdictParser.
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static X64instr;
using static Ast;
using Value = DataFormats.JSON.Value;

public static partial class AstIO {
  internal static FSharpFunc<Value, Tuple<string, FSharpList<Item>, ILine[]>> BuildTupleParser() {
''')
    for l in lines: w.write('    ' + l + '\n')
    w.write('    return %s;\n  }\n}\n' % var('Tuple<string,FSharpList<Item>,ILine[]>'))
print('\n'.join(report))
print(len(lines), 'lines;', len(seen), 'cases;', len(unions), 'unions;', len(order), 'other parsers')
