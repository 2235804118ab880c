# Starts the stand-ins; run.sh and test.sh source it with the config file to point as $1.
# The update server and the Package Centre are one folder, stubs/out/www (laid out from stubs/www,
# with latest.exe built from stubs/latest and a zip made for each of stubs/packages), served by
# python3 on 127.0.0.1 until the calling script exits. The settings PingAddress, UpdateServer,
# PackageCentre and InstallFolder in $1 are pointed at this machine, these servers and
# stubs/InstallFolder.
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
python3 - "$1" "http://127.0.0.1:$PORT/" "$STUBS/InstallFolder/" <<'PY'
import re, sys
path, server, folder = sys.argv[1:]
values = {"PingAddress": "127.0.0.1", "UpdateServer": server + "h/gameondev/",
          "PackageCentre": server + "h/codelx/packages/", "InstallFolder": folder}
text = open(path).read()
for name, value in values.items():
    text = re.sub(r'(<setting name="%s" serializeAs="String">\s*<value>)[^<]*' % name, lambda m: m.group(1) + value, text)
open(path, "w").write(text)
PY
