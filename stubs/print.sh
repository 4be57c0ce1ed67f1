#!/bin/sh
# Prints a job here the way the eSign printer port does: starts the eSign stand-in (stubs/GPService) on
# 127.0.0.1, points eSignPrinter's address setting at it, puts the stand-in browser (stubs/browser) on
# PATH and pipes the job through eSignConsole into eSignPrinter, then waits for eSignPrinter's window
# to close. Run after `dotnet build`, with a display.  Usage: stubs/print.sh job.ps [port]
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
bin=$root/eSignPrinter/bin/Debug/net48
service=$root/stubs/GPService/bin/Debug/net48
port=${2:-8765}

mono "$service/GPService.exe" "$port" "$service" &
pid=$!
trap 'kill $pid' EXIT
until curl -s -o /dev/null "http://127.0.0.1:$port/landing"; do sleep 0.2; done
sed -i "s|key=\"GPWebserviceUrl\" value=\"[^\"]*\"|key=\"GPWebserviceUrl\" value=\"http://127.0.0.1:$port/gpconnector.asmx\"|" "$bin/eSignPrinter.exe.config"
export PATH="$root/stubs/browser:$PATH"

mono "$root/eSignConsole/bin/Debug/net48/eSignConsole.exe" "$bin/eSignPrinter.exe" %1 < "$1"
sleep 1
while pgrep -f "$bin/eSignPrinter.exe" > /dev/null; do sleep 1; done
echo "Sessions received by the stand-in: $service/sessions"
