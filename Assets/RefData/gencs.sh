#!/bin/sh
# Regenerates the C# readers in src/SLGGame/RefData from the schemas here (flatc 2.0.8).
# Types that the first commit already holds (FIRST) are not written. For General the first commit holds four
# parts; General.partial.cs holds the members of flatc's General.cs that those parts lack (update it by hand).
set -e
cd "$(dirname "$0")"
FIRST="General StructGuildFlag StructHeroHpCondition EnumAttribute EnumArmyKindType EnumAppType EnumAppAttribute EnumActivityType EnumActivitySumary EnumAITriggerType EnumAltarType EnumArtifactAccess EnumBarracksType EnumActorType EnumActorCampType"
out=$(mktemp -d)
for f in *.fbs; do flatc --no-warnings --csharp -o "$out" "$f"; done
for f in "$out"/SLGGame/RefData/*.cs; do
  n=$(basename "$f" .cs)
  case " $FIRST " in *" $n "*) continue;; esac
  # flatc 2.0.8 names its own runtime version; the runtime here is Google.FlatBuffers 25.2.10.
  sed 's/FLATBUFFERS_2_0_8()/FLATBUFFERS_25_2_10()/' "$f" > ../../src/SLGGame/RefData/"$n".cs
done
rm -rf "$out"
