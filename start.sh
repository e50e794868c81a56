#!/bin/bash
# Starts the program: fastcgi-mono-server4 runs the site in src/ and nginx serves it at
# http://127.0.0.1:8087/agentewwexportcsv.aspx (nginx.conf sets the port). Ctrl-C or TERM ends both.
cd "$(dirname "$0")"
[ -f src/bin/Program.dll ] || dotnet build src
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9087 &
nginx -p "$PWD/" -c nginx.conf &
trap 'kill $(jobs -p) 2>/dev/null; exit' INT TERM
echo "http://127.0.0.1:8087/agentewwexportcsv.aspx"
wait
