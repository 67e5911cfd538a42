#!/bin/bash
# プログラムとテストをビルドし、Xvfb の上でテストを実行する
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
xvfb-run -a dotnet test tests/Belvetra.Tests
