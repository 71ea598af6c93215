#!/usr/bin/env bash
# Starts the stand-ins the programs talk to, in the background, on 127.0.0.1:
#   the MrxWebService web service (seeded on first start) and its files/ folder, and the SMTP sink.
# usage: stubs/start-standins.sh [web-port] [smtp-port] [data-dir]
# Defaults: 8087, 2525, ${XDG_DATA_HOME:-~/.local/share}/MRXManager-stand-ins. A stand-in whose port
# already answers is left as it is. Stop them with: kill $(cat <data-dir>/*.pid)
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
web_port="${1:-8087}"
smtp_port="${2:-2525}"
data="${3:-${XDG_DATA_HOME:-$HOME/.local/share}/MRXManager-stand-ins}"
mkdir -p "$data/web" "$data/mail"
"$here/WindowsRegistry/seed-defaults.sh"
# Windows always has its fonts folder, which the calibration certificate's PDF (Common's PdfGenerator) lists;
# Mono's is ~/.fonts.
mkdir -p "$HOME/.fonts"

answers() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

start() {  # name port command...
    local name="$1" port="$2"
    shift 2
    if answers "$port"; then
        echo "$name: port $port already answers, left as it is"
        return
    fi
    nohup "$@" >"$data/$name.log" 2>&1 &
    echo $! >"$data/$name.pid"
    for _ in $(seq 1 120); do
        answers "$port" && return
        kill -0 "$(cat "$data/$name.pid")" 2>/dev/null || { echo "$name did not start, see $data/$name.log" >&2; exit 1; }
        sleep 0.5
    done
    echo "$name did not answer on port $port, see $data/$name.log" >&2
    exit 1
}

start web-service "$web_port" "$here/MrxWebService/start.sh" "$web_port" "$data/web"
start smtp-sink "$smtp_port" "$here/SmtpSink/start.sh" "$smtp_port" "$data/mail"
echo "MrxWebService: http://127.0.0.1:$web_port/MrxWebService.asmx (files: http://127.0.0.1:$web_port/files, data: $data/web)"
echo "SMTP sink: 127.0.0.1:$smtp_port (messages: $data/mail)"
