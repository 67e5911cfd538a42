#!/bin/bash
# プログラムとテストと代役をビルドし、Twitter の代役を起動して、Xvfb の上でテストを実行する
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -o stubs/user32/libuser32.dll.so stubs/user32/user32.c -lpthread
out=$(mktemp -d)
python3 stubs/twitter/server.py --port 18780 --user alice:secret > "$out/twitter.log" &
trap "kill $!" EXIT
export MONO_IOMAP=all TWITTER_API_ROOT=http://127.0.0.1:18780/ TWITTER_STUB_OUT="$out/twitter.log"
export LD_LIBRARY_PATH="$PWD/stubs/user32" USER32_STUB_DIR="$out" STUBS="$PWD/stubs"
xvfb-run -a dotnet test tests/Belvetra.Tests
