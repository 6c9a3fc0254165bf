#!/usr/bin/env bash
# Builds and runs all tests, with the stand-in and the site started around them as the README starts them.
cd "$(dirname "$0")/.."
set -m
python3 stubs/alimama.py & stub=$!
http_proxy=http://127.0.0.1:8089 ./start.sh & site=$!
trap 'kill -- -$stub -$site' EXIT
for i in {1..120}; do curl -sf -o /dev/null http://127.0.0.1:8080/server.aspx && break; sleep 1; done
dotnet test tests
