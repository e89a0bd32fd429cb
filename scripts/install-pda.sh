#!/usr/bin/env bash
# Installs the built PDA programs as on the device: /Flash Disk/MART_PDA_CE50/ holds
# MART_PDA_CE50.exe, Updater.exe, ReBoot.exe, their libraries and stand-ins, and Configure.xml
# (kept when already there: it holds the device's settings); the local DB is /Flash Disk/DB/.
# Run after `dotnet build MART.sln`.
set -euo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
dest="${FLASH_DISK:-/Flash Disk}"
mkdir -p "$dest/MART_PDA_CE50" "$dest/DB" "$dest/Startup"
for dir in 002_MARTPDACE50 001_Updater 004_ReBoot; do
    out="$root/$dir/bin/Debug"
    [ -d "$out" ] || continue
    cp "$out"/*.exe "$out"/*.so "$dest/MART_PDA_CE50/"
    ls "$out"/*.dll >/dev/null 2>&1 && cp "$out"/*.dll "$dest/MART_PDA_CE50/"
    ls "$out"/*.config >/dev/null 2>&1 && cp "$out"/*.config "$dest/MART_PDA_CE50/"
done
[ -f "$dest/MART_PDA_CE50/Configure.xml" ] || cp "$root/002_MARTPDACE50/Configure.xml" "$dest/MART_PDA_CE50/"
if [ -d "$root/stubs/device/Flash Disk" ]; then cp -rn "$root/stubs/device/Flash Disk/." "$dest/"; fi
echo "installed into $dest/MART_PDA_CE50"
