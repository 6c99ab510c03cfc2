#!/usr/bin/env python3
"""Builds src/Game.csproj, leaving out the files that fail, until the rest builds. Writes the list into
Game.csproj (between the marker comments) with each file's first error as its reason."""
import re, subprocess, sys, os, collections
args = [a for a in sys.argv[1:] if not a.startswith("--")]
root = os.path.abspath(args[0] if args else os.path.join(os.path.dirname(os.path.abspath(__file__)), ".."))
proj = os.path.join(root, "src/Game.csproj")
BEGIN, END = "<!-- not-built:begin -->", "<!-- not-built:end -->"
def read(): return open(proj).read()
def write_excl(excl):
    txt = read()
    body = "\n".join(f'    <Compile Remove="{f}" /><!-- {r} -->' for f, r in sorted(excl.items()))
    block = f"{BEGIN}\n  <ItemGroup>\n{body}\n  </ItemGroup>\n  {END}"
    if BEGIN in txt:
        txt = re.sub(re.escape(BEGIN) + ".*?" + re.escape(END), lambda m: block, txt, flags=re.S)
    else:
        txt = txt.replace("</Project>", "  " + block + "\n</Project>")
    open(proj, "w").write(txt)
def build():
    r = subprocess.run(["dotnet", "build", proj, "-nologo", "-clp:NoSummary", "-v:q"], capture_output=True, text=True)
    return r.stdout + r.stderr
excl = {}
if "--keep" not in sys.argv:
    write_excl({})
else:
    for m in re.finditer(r'<Compile Remove="([^"]+)" /><!-- (.*?) -->', read()): excl[m.group(1)] = m.group(2)
srcdir = os.path.join(root, "src") + "/"
for it in range(60):
    out = build()
    errs = collections.OrderedDict()
    other = []
    for line in out.splitlines():
        m = re.match(r"\s*(/[^(]+)\((\d+),(\d+)\): error (CS\d+): (.*) \[", line)
        if not m: continue
        path, code, msg = m.group(1), m.group(4), m.group(5)
        if not path.startswith(srcdir): other.append(line); continue
        rel = path[len(srcdir):]
        msg = msg.replace("(are you missing a using directive or an assembly reference?)", "").strip()
        msg = msg.replace("--", "-")
        errs.setdefault(rel, f"{code}: {msg}"[:160])
    if other:
        print("errors outside src:"); print("\n".join(sorted(set(other))[:40])); sys.exit(1)
    print(f"pass {it}: {len(errs)} failing files, {len(excl)} left out so far", flush=True)
    if not errs: break
    excl.update(errs)
    write_excl(excl)
print(f"built: {len([1 for d,_,fs in os.walk(srcdir) for f in fs if f.endswith('.cs')]) - len(excl)} files; left out: {len(excl)}")
