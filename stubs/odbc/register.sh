#!/usr/bin/env bash
# Registers the text ODBC driver stand-in (stubs/bin/libtextodbc.so, built by make) with unixODBC under the name
# the programs ask for. Run as root; running it again changes nothing.
set -eu
so="$(cd "$(dirname "$0")/.." && pwd)/bin/libtextodbc.so"
ini=$(mktemp)
printf '[Microsoft Text Driver (*.txt; *.csv)]\nDescription=Text files (stubs/odbc)\nDriver=%s\n' "$so" > "$ini"
odbcinst -u -d -n "Microsoft Text Driver (*.txt; *.csv)" >/dev/null 2>&1 || true
odbcinst -i -d -f "$ini" >/dev/null
rm -f "$ini"
