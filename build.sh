#!/bin/bash
# Builds the stand-ins and the whole solution, then runs the tests under Xvfb.
# Installs Debian's Mono, Xvfb and gcc (for the stand-ins in stubs/) first where they are missing.
set -e
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v gcc >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb xauth gcc libc6-dev
fi
dotnet build AnnotationPro.slnx
xvfb-run -a dotnet test tests/AnnotationPro.Tests.csproj --no-build
