#!/usr/bin/env bash
# Builds make_sounds and runs it as a user does, on files made here.
set -u
t=$(mktemp -d)
trap 'rm -rf "$t"' EXIT
dotnet build src/MakeSounds -o "$t/bin" -v q --nologo || exit 1
cd "$t"
p=0 f=0
ok () { if [ $? = 0 ]; then p=$((p + 1)); else f=$((f + 1)); echo "failed: $1"; fi; }
printf ab > a; printf xyz > b
dotnet bin/MakeSounds.dll o a b; printf '\377\2\0\0\10\0\0\13ab\377xyz\377' | cmp -s - o; ok pack
[ "$(dotnet bin/MakeSounds.dll o a)" = "No work here" ]; ok 'one input'
[[ $(dotnet bin/MakeSounds.dll o a nope) == "Could not find file"*nope* ]]; ok 'missing input'
echo "$p passed, $f failed"
[ $f = 0 ]
