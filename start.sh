#!/bin/bash
# プログラムをビルドし、Twitter の代役と一緒に起動する ($DISPLAY が無ければ Xvfb の上で)
set -e
cd "$(dirname "$0")"
dotnet build src/Belvetra/__________/Belvetra.csproj
python3 stubs/twitter/server.py --port 8780 --user alice:secret &
trap "kill $!" EXIT
export MONO_IOMAP=all TWITTER_API_ROOT=http://127.0.0.1:8780/
run="mono src/Belvetra/__________/bin/Debug/net48/Belvetra.exe"
if [ -n "$DISPLAY" ]; then $run; else xvfb-run -a $run; fi
