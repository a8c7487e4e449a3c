#!/usr/bin/env bash
# Builds and starts the page with ./start.sh, runs the tests against it, and stops what it started.
cd "$(dirname "$0")"
trap ./stop.sh EXIT
./start.sh || exit 1
dotnet test tests/PayeeGroupTests
