#!/bin/sh
# Turns each table's JSON rows into Assets/RefData/<Table>.bytes (FlatBuffers binary), as the game reads them.
# Usage: build.sh [outdir]   (flatc 2.0.8: apt-get install flatbuffers-compiler)
set -e
cd "$(dirname "$0")"
outdir=${1:-.}
for j in *.json; do
  t=${j%.json}
  flatc --no-warnings -b -o "$outdir" "$t.fbs" "$j"
done
