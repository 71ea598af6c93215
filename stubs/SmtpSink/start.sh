#!/usr/bin/env bash
# Stand-in for EmailWorker's mail server: an SMTP sink on 127.0.0.1:<port> that keeps each
# message as a .eml file in <mail-dir>. Build it first (dotnet build MRXManager.sln).
set -euo pipefail
if [ $# -ne 2 ]; then
    echo "usage: $0 <port> <mail-dir>" >&2
    exit 2
fi
here="$(cd "$(dirname "$0")" && pwd)"
exec mono "$here/bin/Debug/net48/SmtpSink.exe" "$1" "$2"
