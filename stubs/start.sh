#!/usr/bin/env bash
# Starts the launcher on the stand-ins: builds it, makes the stand-in games and server under
# stubs/out (stubs/make_stubs.py), serves the server folder on 127.0.0.1:8000, points the
# launcher's GamePath and GamePathBeta at the stand-in games and runs it under Mono.
set -e
cd "$(dirname "$0")/.."
out="$PWD/stubs/out"
dotnet build src -c Release -o "$out/bin" -v q -nologo
python3 stubs/make_stubs.py "$out"
python3 -m http.server 8000 --bind 127.0.0.1 --directory "$out/server" > "$out/server.log" 2>&1 &
server=$!
trap 'kill $server' EXIT
# Mono keeps the user settings in a folder named after the SHA-1 of the exe's file URL.
python3 - "$out" <<'PY'
import hashlib, os, sys
out = sys.argv[1]
exe = "file://" + out + "/bin/WakfuLancher.exe"
data = os.environ.get("XDG_DATA_HOME") or os.path.expanduser("~/.local/share")
folder = os.path.join(data, "WakfuLancher", "WakfuLancher.exe_Url_" + hashlib.sha1(exe.encode()).hexdigest())
os.makedirs(folder, exist_ok=True)
setting = '<setting name="%s" serializeAs="String"><value>%s</value></setting>'
with open(os.path.join(folder, "user.config"), "w") as f:
    f.write('<?xml version="1.0" encoding="utf-8"?>\n<configuration><userSettings><WakfuLancher.Properties.Settings>'
            + setting % ("GamePath", out + "/game") + setting % ("GamePathBeta", out + "/game-beta")
            + '</WakfuLancher.Properties.Settings></userSettings></configuration>\n')
PY
MONO_IOMAP=all mono "$out/bin/WakfuLancher.exe"
