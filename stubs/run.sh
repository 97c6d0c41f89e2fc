#!/usr/bin/env bash
# Builds CoinGazua and starts it here with the stand-ins in stubs/: libuser32.so for Windows' user32,
# and upbit_ticker.py for Upbit's ticker on 127.0.0.1, serving stubs/prices.json.
# CoinInfo.xml is read and written in the current directory. UPBIT_PORT picks the stand-in's port.
set -e
stubs=$(cd "$(dirname "$0")" && pwd)
port=${UPBIT_PORT:-18080}
gcc -shared -fPIC -o "$stubs/libuser32.so" "$stubs/user32.c"
dotnet build "$stubs/../src/CoinGazua.csproj" -v q -nologo
bin="$stubs/../src/bin/Debug/net48"
sed -i "s#value=\"http[^\"]*\"#value=\"http://127.0.0.1:$port\"#" "$bin/CoinGazua.exe.config"
python3 "$stubs/upbit_ticker.py" "$port" "$stubs/prices.json" &
ticker=$!
trap 'kill $ticker' EXIT
LD_LIBRARY_PATH="$stubs${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" mono "$bin/CoinGazua.exe"
