#!/bin/bash
# プログラムをビルドして起動する ($DISPLAY が無ければ Xvfb の上で)
set -e
cd "$(dirname "$0")"
dotnet build src/Belvetra/__________/Belvetra.csproj
export MONO_IOMAP=all
run="mono src/Belvetra/__________/bin/Debug/net48/Belvetra.exe"
if [ -n "$DISPLAY" ]; then $run; else xvfb-run -a $run; fi
