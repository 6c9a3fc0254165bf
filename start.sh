#!/usr/bin/env bash
# Builds the site and serves it at http://127.0.0.1:8080/ (see nginx.conf).
set -e
cd "$(dirname "$0")"
# The build reaches NuGet directly: http_proxy is for the site alone.
env -u http_proxy dotnet build Program.csproj
fastcgi-mono-server4 --applications=/:. --socket=tcp:127.0.0.1:9000 &
trap 'kill $!' EXIT
nginx -p "$PWD/" -c nginx.conf
