#!/usr/bin/env python3
"""Keeps each part's leftout.props: the files of the part that do not compile yet.

  tools/leftout.py [--retry] [PART ...]   (PART: a folder name such as 004_DalvitroUnity; default all)

Builds the game, and leaves out each file of the named parts that has an error, until the build
passes for them. With --retry it first takes every file of the named parts in again. Errors that
stand in files of other parts are named at the end; they are left to those parts. A part's
copies.props names the files that stay out for good (second copies, files that cannot compile).
"""
import os, re, subprocess, sys

top = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
args = sys.argv[1:]
retry = '--retry' in args
parts = [a.rstrip('/') for a in args if a != '--retry'] or sorted(
    d for d in os.listdir(top) if re.match(r'\d\d\d_', d))
err = re.compile(r'^(.*?)\(\d+,\d+\): error CS\d+')

def props(part):
    return os.path.join(top, part, 'leftout.props')

def read(part):
    if not os.path.exists(props(part)):
        return set()
    return set(re.findall(r'Remove="\$\(MSBuildThisFileDirectory\)([^"]+)"', open(props(part)).read()))

def write(part, files):
    lines = ''.join(f'    <Compile Remove="$(MSBuildThisFileDirectory){f}" />\n' for f in sorted(files))
    with open(props(part), 'w') as out:
        out.write('<!-- Files of this part left out of the build until they compile. -->\n'
                  f'<Project>\n  <ItemGroup>\n{lines}  </ItemGroup>\n</Project>\n')

if retry:
    for p in parts:
        write(p, set())
while True:
    r = subprocess.run(['dotnet', 'build', os.path.join(top, 'game', 'Game.csproj'), '-v', 'q', '-nologo',
                        '--artifacts-path', f'/tmp/leftout-{os.getpid()}'], capture_output=True, text=True)
    bad = set()
    for line in r.stdout.splitlines():
        m = err.match(line.strip())
        if m:
            bad.add(os.path.relpath(os.path.abspath(m.group(1)), top))
    mine = {}
    for f in bad:
        part = f.split(os.sep)[0]
        if part in parts:
            mine.setdefault(part, set()).add(os.path.relpath(f, part))
    if not mine:
        print('\n'.join(['errors in other parts:'] + sorted(bad)) if bad else 'build passes')
        sys.exit(0)
    for p, files in mine.items():
        write(p, read(p) | files)
    print(f'left out {sum(len(v) for v in mine.values())} more', flush=True)
