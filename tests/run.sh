#!/bin/bash
cd "$(dirname "$0")/.." || exit 1
out=$(mktemp -d)
dotnet build src/desktop -o "$out" >/dev/null || exit 1
cp -r stubs/. "$out"
cd /tmp
args='-Xms64m -Xmx768m -Dfile.encoding=UTF-8 -cp lib/client.jar;lib/gdx.jar;lib/gson.jar com.weltevel.langlalau.PackagedLauncher'
pass=0 fail=0
check() { # name, exit code, output, arguments
  got=$(mono "$out/PortableLauncher.exe" "${@:4}" 2>&1); rc=$?
  if [ "$rc $got" = "$2 $3" ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL $1: $rc $got"; fi
}
check launch 0 "$args"
check verify 0 "$args --verify-package" --verify-package
rm "$out/lib/gson.jar"
check game-failure 1 "Error: Could not find or load main class com.weltevel.langlalau.PackagedLauncher"
rm -r "$out/jre"
check broken-verify 1 "" --verify-package
echo "$pass passed, $fail failed"
[ $fail = 0 ]
