# Starts the stand-ins; run.sh and test.sh source it. The update server and the Package Centre are
# one folder, stubs/out/www (laid out from stubs/www, with latest.exe built from stubs/latest and a
# zip made for each of stubs/packages), served by python3 on 127.0.0.1 until the calling script
# exits. GAMEONDEV_<setting> holds what the settings PingAddress, UpdateServer, PackageCentre and
# InstallFolder point at here (this machine, these servers and stubs/InstallFolder); a config file
# given as $1 gets these values.
STUBS="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
WWW="$STUBS/out/www"
rm -rf "$STUBS/out"
mkdir -p "$STUBS/out"
cp -r "$STUBS/www" "$WWW"
mcs -nologo -r:System.Windows.Forms.dll -out:"$WWW/h/gameondev/latest.exe" "$STUBS/latest/Latest.cs"
for lib in "$STUBS"/packages/*.lxlib; do
    python3 -m zipfile -c "$WWW/h/codelx/packages/$(basename "$lib" .lxlib).zip" "$lib"
done
PORT=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
python3 -m http.server --bind 127.0.0.1 --directory "$WWW" "$PORT" > "$STUBS/out/server.log" 2>&1 &
SERVER=$!
trap 'kill $SERVER' EXIT
for try in $(seq 50); do
    python3 -c "import urllib.request; urllib.request.urlopen('http://127.0.0.1:$PORT/')" 2> /dev/null && break
    sleep 0.2
done
export GAMEONDEV_PingAddress=127.0.0.1 GAMEONDEV_InstallFolder="$STUBS/InstallFolder/"
export GAMEONDEV_UpdateServer="http://127.0.0.1:$PORT/h/gameondev/"
export GAMEONDEV_PackageCentre="http://127.0.0.1:$PORT/h/codelx/packages/"
[ -z "$1" ] || python3 - "$1" <<'PY'
import os, re, sys
text = open(sys.argv[1]).read()
for name in ("PingAddress", "UpdateServer", "PackageCentre", "InstallFolder"):
    value = os.environ["GAMEONDEV_" + name]
    text = re.sub(r'(<setting name="%s" serializeAs="String">\s*<value>)[^<]*' % name, lambda m: m.group(1) + value, text)
open(sys.argv[1], "w").write(text)
PY
