#!/usr/bin/env bash
# Builds the emulator stand-in and remakes the archives that the program embeds, with
# placeholder games and localization. Needs the .NET SDK and 7z (Debian's p7zip-full).
set -euo pipefail
cd "$(dirname "$0")/../src"
tmp=$(mktemp -d)
trap 'rm -rf "$tmp"' EXIT
dotnet build ../stubs/nestopia/nestopia.csproj -c Release -o "$tmp/nestopia/nestopia_1.51.0-win32"
rm -f "$tmp"/nestopia/nestopia_1.51.0-win32/*.pdb
for game in Legend_of_Zelda Zelda_2_The_Adventure_of_Link; do
  mkdir -p "$tmp/$game/$game" && printf 'NES\032placeholder' > "$tmp/$game/$game/$game.nes"
done
for game in Super_Mario_Bros Super_Mario_Bros2 Super_Mario_Bros3 Super_Mario_World; do
  mkdir -p "$tmp/$game" && printf 'NES\032placeholder' > "$tmp/$game/$game.nes"
done
mkdir -p "$tmp/localization/localization/data"
echo placeholder > "$tmp/localization/localization/placeholder.txt"
echo placeholder > "$tmp/localization/localization/data/placeholder.txt"
pack() { rm -f "$2"; (cd "$tmp/$1" && 7z a -mf=off "$OLDPWD/$2" * >/dev/null); }
pack nestopia zelda/nestopia.7z
pack Legend_of_Zelda zelda/Legend_of_Zelda.7z
pack Zelda_2_The_Adventure_of_Link zelda/Zelda_2_The_Adventure_of_Link.7z
for game in Super_Mario_Bros Super_Mario_Bros2 Super_Mario_Bros3 Super_Mario_World; do pack $game mario/$game.7z; done
pack localization NorveNor/assets/localization.7z
