#!/usr/bin/env python3
# Writes each config table NAME.bytes here from its tab-separated text NAME.tsv, in the binary form the game reads
# (DataManager.ReadbytesFiles and the managers' Init(TextAsset); TextToBytes shows the writing). Run: python3 tables.py
# A .tsv is lines of tab-separated cells; "#" starts a comment line; "\n" and "\t" in a cell are a newline and a tab.
# A line "!name ..." starts a block; the lines after it (up to the next "!") are its rows:
#   !values T1 T2 ...      each row: its cells written as the types T (no count)
#   !rows C T1 T2 ...      a count of the rows (type C), then each row as the types T
#   !sheet NAME            a sheet of the game's table form: a row of column names, a row of column types
#                          (i int, f float, n empty int, s string), then the data rows; consecutive sheets are
#                          preceded by their number (int32)
# Types: b bool, i1 byte, i2 int16, i4 int32, f4 float, c char, s string (int32 byte length + UTF-8).
import glob, os, struct

def cell(t, v):
    v = v.replace('\\n', '\n').replace('\\t', '\t')
    if t == 's':
        b = v.encode('utf-8')
        return struct.pack('<i', len(b)) + b
    if t == 'c':
        return v.encode('utf-8')[:1]
    if t in ('f4', 'f'):
        return struct.pack('<f', float(v or 0))
    fmt = {'b': '<?', 'i1': '<B', 'i2': '<h', 'i4': '<i', 'i': '<i', 'n': '<i'}[t]
    return struct.pack(fmt, int(v or 0) if t != 'b' else v not in ('', '0', 'false'))

def convert(lines):
    blocks = []
    for line in lines:
        line = line.rstrip('\r\n')
        if not line.strip() or line.startswith('#'):
            continue
        if line.startswith('!'):
            blocks.append([line[1:].split(), []])
        else:
            blocks[-1][1].append(line.split('\t'))
    out = b''
    for n, (head, rows) in enumerate(blocks):
        kind = head[0]
        if kind == 'values':
            for r in rows:
                out += b''.join(cell(t, v) for t, v in zip(head[1:], r))
        elif kind == 'rows':
            out += cell(head[1], str(len(rows)))
            for r in rows:
                out += b''.join(cell(t, v) for t, v in zip(head[2:], r))
        elif kind == 'sheet':
            if n == 0 or blocks[n - 1][0][0] != 'sheet':
                count = 0
                while n + count < len(blocks) and blocks[n + count][0][0] == 'sheet':
                    count += 1
                out += cell('i4', str(count))
            names, types, data = rows[0], rows[1], rows[2:]
            out += cell('s', head[1]) + cell('i4', str(len(data))) + cell('i4', str(len(names)))
            out += b''.join(cell('s', x) for x in names) + b''.join(cell('c', x) for x in types)
            for r in data:
                out += b''.join(cell(t, v) for t, v in zip(types, r + [''] * (len(types) - len(r))))
        else:
            raise SystemExit('unknown block !' + kind)
    return out

here = os.path.dirname(os.path.abspath(__file__))
for src in sorted(glob.glob(os.path.join(here, '*.tsv'))):
    with open(src, encoding='utf-8') as f:
        data = convert(f.readlines())
    with open(src[:-4] + '.bytes', 'wb') as f:
        f.write(data)
