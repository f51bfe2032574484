#!/usr/bin/env python3
"""Builds fslex --unicode tables from an fslex rules file and writes them as C#.

    python3 tools/fslex_tables.py UnicodeLexing/AttLexer.fsl \
        UnicodeLexing/LexerTables.g.cs 44,41,38,35,30,13,8,0

The third argument gives each rule's start state, in the order the rules are written; the
states are laid out from the last rule up, as fslex does, and a rule whose automaton is smaller
than the room before the next start is padded with dead states. Regexps are compiled to an NFA
and made deterministic by subset construction (no minimisation), as fslex does. Row layout:
128 ASCII columns, (char, target) pairs for specific non-ASCII chars (none here: the rules name
ASCII chars only), 30 UnicodeCategory columns, 1 EOF column; 0xFFFF = no transition / no action.
"""
import re
import sys

ASCII, NCAT = 128, 30
EOF_COL = ASCII + NCAT
ALL = frozenset(range(EOF_COL))          # any char: every ASCII column and every category
SENTINEL = 0xFFFF

TOKEN = re.compile(r'''\s+|\(\*.*?\*\)|"(?:\\.|[^"\\])*"|'(?:\\.|[^'\\])'|[A-Za-z_][A-Za-z0-9_]*|\S''', re.S)
ESCAPES = {'n': '\n', 't': '\t', 'r': '\r', 'b': '\b', '\\': '\\', "'": "'", '"': '"'}


def unescape(body):
    return re.sub(r'\\(.)', lambda m: ESCAPES[m.group(1)], body)


class Lexer:
    def __init__(self, text):
        self.text, self.pos = text, 0

    def peek(self):
        save = self.pos
        tok = self.next()
        self.pos = save
        return tok

    def next(self):
        while self.pos < len(self.text):
            m = TOKEN.match(self.text, self.pos)
            self.pos = m.end()
            tok = m.group(0)
            if not tok.isspace() and not tok.startswith('(*'):
                return tok
        return None

    def block(self):
        """Skips a { ... } action or header, balanced braces."""
        assert self.next() == '{'
        depth = 1
        while depth:
            c = self.text[self.pos]
            self.pos += 1
            depth += {'{': 1, '}': -1}.get(c, 0)


def char_of(tok):
    c = unescape(tok[1:-1])
    assert len(c) == 1 and ord(c) < ASCII, tok
    return ord(c)


def parse(text):
    lx, macros, rules = Lexer(text), {}, []
    if lx.peek() == '{':
        lx.block()

    def atom():
        tok = lx.next()
        if tok == '(':
            r = alt()
            assert lx.next() == ')'
            return r
        if tok == '_':
            return ('in', ALL)
        if tok == 'eof':
            return ('in', frozenset([EOF_COL]))
        if tok.startswith('"'):
            return ('seq', [('in', frozenset([ord(c)])) for c in unescape(tok[1:-1])])
        if tok.startswith("'"):
            return ('in', frozenset([char_of(tok)]))
        if tok == '[':
            negate = lx.peek() == '^'
            if negate:
                lx.next()
            chars = set()
            while (tok := lx.next()) != ']':
                lo = char_of(tok)
                if lx.peek() == '-':
                    lx.next()
                    chars.update(range(lo, char_of(lx.next()) + 1))
                else:
                    chars.add(lo)
            return ('in', (ALL - chars) if negate else frozenset(chars))
        return macros[tok]

    def postfix():
        r = atom()
        while lx.peek() in ('*', '+', '?'):
            op = lx.next()
            r = {'*': ('star', r), '+': ('seq', [r, ('star', r)]), '?': ('alt', [('seq', []), r])}[op]
        return r

    def seq():
        items = []
        while lx.peek() not in ('|', ')', '{', None) and not (lx.peek() in ('let', 'rule', 'and')):
            items.append(postfix())
        return items[0] if len(items) == 1 else ('seq', items)

    def alt():
        branches = [seq()]
        while lx.peek() == '|':
            lx.next()
            branches.append(seq())
        return branches[0] if len(branches) == 1 else ('alt', branches)

    while (tok := lx.next()) is not None:
        if tok == 'let':
            name = lx.next()
            assert lx.next() == '='
            macros[name] = alt()
        elif tok in ('rule', 'and'):
            name = lx.next()
            while lx.next() != 'parse':
                pass
            clauses = []
            while lx.peek() == '|':
                lx.next()
                clauses.append(alt())
                lx.block()
            rules.append((name, clauses))
        else:
            raise SyntaxError(tok)
    return rules


class Nfa:
    def __init__(self):
        self.eps, self.edges, self.accept = [], [], {}

    def node(self):
        self.eps.append([])
        self.edges.append([])
        return len(self.eps) - 1

    def compile(self, r, dest):
        kind = r[0]
        if kind == 'in':
            n = self.node()
            self.edges[n].append((r[1], dest))
            return n
        if kind == 'seq':
            for item in reversed(r[1]):
                dest = self.compile(item, dest)
            return dest
        if kind == 'alt':
            n = self.node()
            self.eps[n] = [self.compile(b, dest) for b in r[1]]
            return n
        loop = self.node()                     # star, as fslex builds it
        inner = self.compile(r[1], loop)
        self.eps[loop] = [dest, inner]
        n = self.node()
        self.eps[n] = [inner, dest]
        return n

    def closure(self, nodes):
        seen, todo = set(nodes), list(nodes)
        while todo:
            for m in self.eps[todo.pop()]:
                if m not in seen:
                    seen.add(m)
                    todo.append(m)
        return frozenset(seen)


def build(rules, starts):
    nfa = Nfa()
    trans, accept = {}, {}
    order = sorted(range(len(rules)), key=lambda i: starts[i])
    for k, i in enumerate(order):
        name, clauses = rules[i]
        start = nfa.node()
        for action, clause in enumerate(clauses):
            final = nfa.node()
            nfa.accept[final] = action
            nfa.eps[start].append(nfa.compile(clause, final))
        number, queue = {nfa.closure([start]): starts[i]}, [nfa.closure([start])]
        while queue:
            s = queue.pop(0)
            acts = [nfa.accept[n] for n in s if n in nfa.accept]
            accept[number[s]] = min(acts) if acts else SENTINEL
            row = [SENTINEL] * (EOF_COL + 1)
            for col in range(EOF_COL + 1):
                t = nfa.closure([d for n in s for (cs, d) in nfa.edges[n] if col in cs])
                if t:
                    if t not in number:
                        number[t] = starts[i] + len(number)
                        queue.append(t)
                    row[col] = number[t]
            trans[number[s]] = row
        room = starts[order[k + 1]] - starts[i] if k + 1 < len(order) else len(number)
        if len(number) > room:
            sys.exit(f'rule {name}: {len(number)} states do not fit below start state {starts[order[k + 1]]}')
        for pad in range(starts[i] + len(number), starts[i] + room):
            trans[pad], accept[pad] = [SENTINEL] * (EOF_COL + 1), SENTINEL
        print(f'{name}: {len(clauses)} actions, {len(number)} states from {starts[i]}', file=sys.stderr)
    n = max(trans) + 1
    return [trans[s] for s in range(n)], [accept[s] for s in range(n)]


def emit(trans, accept, source):
    distinct = list(dict.fromkeys(tuple(row) for row in trans))   # rows that repeat are shared
    index = {row: k for k, row in enumerate(distinct)}
    rows = '\n'.join(f'            ushort[] r{k} = {{{",".join(map(str, row))}}};' for k, row in enumerate(distinct))
    refs = ','.join(f'r{index[tuple(row)]}' for row in trans)
    return f'''// Generated by tools/fslex_tables.py from {source}; regenerate rather than edit (README).
namespace UnicodeLexing
{{
    internal static partial class LexerTables
    {{
        static LexerTables()
        {{
{rows}
            CategoryRanges = new ushort[][] {{{refs}}};
            CategoryIndex = new ushort[] {{{','.join(map(str, accept))}}};
            CategoryTables = Microsoft.FSharp.Text.Lexing.UnicodeTables.Create(CategoryRanges, CategoryIndex);
        }}
    }}
}}
'''


def main():
    source, target, starts = sys.argv[1], sys.argv[2], [int(s) for s in sys.argv[3].split(',')]
    rules = parse(open(source).read())
    assert len(rules) == len(starts), 'one start state per rule'
    trans, accept = build(rules, starts)
    with open(target, 'w', newline='\n') as f:
        f.write(emit(trans, accept, source))


if __name__ == '__main__':
    main()
