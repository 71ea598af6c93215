#!/usr/bin/env bash
# Stand-in for the per-user registry values that Windows always has and the programs read: Mono keeps
# the registry in files under ~/.mono/registry and starts it empty. Writes each value only where it is
# missing, so a value a user changed stays.
#   HKCU\Control Panel\International\iMeasure = "0" (metric; "1" is imperial), read by MRXRegistry.Create.
set -euo pipefail
key="${MONO_REGISTRY_PATH:-$HOME/.mono/registry}/CurrentUser/control panel/international"
if [ ! -f "$key/values.xml" ]; then
    mkdir -p "$key"
    printf '<values>\n<value name="iMeasure"\ntype="string">0</value>\n</values>\n' >"$key/values.xml"
fi
