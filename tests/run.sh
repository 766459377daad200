#!/usr/bin/env bash
# Builds both programs and runs all their tests: the web app's on the MongoDB stand-in, the desktop
# app's under Xvfb. Ends with the line "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
puerto=27099
/usr/bin/python3 stubs/mongodb/servidor.py $puerto > /tmp/mongodb-stand-in.log 2>&1 &
mongo=$!
trap 'kill $mongo' EXIT
sleep 2
MongoDbConfig__Port=$puerto dotnet test tests/Proyecto.Tests 2>&1 | tee /tmp/web-tests.log
web=${PIPESTATUS[0]}
resumen=$(grep -E "Failed: +[0-9]+, Passed: +[0-9]+" /tmp/web-tests.log | tail -1)
fallidas=$(sed -E 's/.*Failed: +([0-9]+).*/\1/' <<< "$resumen")
pasadas=$(sed -E 's/.*Passed: +([0-9]+).*/\1/' <<< "$resumen")
bash tests/desktop.sh 2>&1 | tee /tmp/desktop-tests.log
escritorio=${PIPESTATUS[0]}
linea=$(grep -E "^[0-9]+ passed, [0-9]+ failed$" /tmp/desktop-tests.log | tail -1)
pasadas=$(( ${pasadas:-0} + ${linea%% *} ))
fallidas=$(( ${fallidas:-1} + $(sed -E 's/.* ([0-9]+) failed/\1/' <<< "${linea:-0 passed, 1 failed}") ))
echo "$pasadas passed, $fallidas failed"
(( web == 0 && escritorio == 0 && fallidas == 0 ))
