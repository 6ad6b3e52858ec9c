#!/usr/bin/env bash
# Builds every part, starts the database and the site (start.sh), runs the tests against them over
# HTTP, and stops them again.
set -e
cd "$(dirname "$0")"
dotnet build TelerikMvcApplication3.slnx
bash start.sh
trap 'bash start.sh stop > /dev/null 2>&1' EXIT
mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/bin/Debug/net48/TelerikMvcApplication3.Tests.dll
