#!/bin/bash
# プログラムと代役をビルドし、Twitter の代役と一緒に起動する ($DISPLAY が無ければ Xvfb の上で)
set -e
cd "$(dirname "$0")"
dotnet build src/Belvetra/りすにんぐついったー/Belvetra.csproj
gcc -shared -fPIC -O2 -o stubs/user32/libuser32.dll.so stubs/user32/user32.c -lpthread
python3 stubs/twitter/server.py --port 8780 --user alice:secret &
trap "kill $!" EXIT
export MONO_IOMAP=all TWITTER_API_ROOT=http://127.0.0.1:8780/
export LD_LIBRARY_PATH="$PWD/stubs/user32" USER32_STUB_DIR="${USER32_STUB_DIR:-/tmp}"
run="mono src/Belvetra/りすにんぐついったー/bin/Debug/net48/Belvetra.exe"
if [ -n "$DISPLAY" ]; then $run; else xvfb-run -a $run; fi
