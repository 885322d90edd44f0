#!/usr/bin/env bash
# Runs bin/SimpleService.exe and bin/nxclient.exe as a user does: the service in the background,
# the client commands one by one, their replies compared; the service is stopped by its PID.
cd "$(dirname "$0")/.." || exit 1
work=$(mktemp -d)
passed=0 failed=0 pid=

check() { # what expected actual
    if [ "$2" == "$3" ]; then passed=$((passed + 1))
    else failed=$((failed + 1)); printf 'FAIL: %s\n  expected: %s\n  got:      %s\n' "$1" "$2" "$3"; fi
}
nx() { mono bin/nxclient.exe "$@" 2>&1; }
start() { # input [bin folder]: starts the service, waits for its greeting
    echo "$1" | mono "${2:-bin}"/SimpleService.exe > "$work/service.out" 2>&1 & pid=$!
    for i in $(seq 100); do grep -q "listening" "$work/service.out" && return; sleep 0.2; done
}
stop() { kill "$pid"; wait "$pid" 2> /dev/null; }
trap 'kill $pid 2> /dev/null; rm -rf "$work"' EXIT

check "ping without service" "No NX" "$(nx ping)"

# a typed port, reached through a client whose config names it
cp -r bin "$work/bin"
sed -i 's/61234/61299/' "$work/bin/nxclient.exe.config"
start 61299 "$work/bin"
check "greeting with typed port" "1" "$(grep -c 'port #61299$' "$work/service.out")"
check "ping on typed port" "NX Okay" "$(mono "$work/bin/nxclient.exe" ping)"
stop

start ""
check "greeting with default port" "1" "$(grep -c 'port #61234$' "$work/service.out")"
check "ping" "NX Okay" "$(nx ping)"
check "listing" "okay" "$(nx listing "some text")"
check "listing reaches the service" "1" "$(grep -c '^some text$' "$work/service.out")"
check "message" "okay" "$(nx message)"

. tests/parts.sh
. tests/parameters.sh
. tests/geometry.sh

stop
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
