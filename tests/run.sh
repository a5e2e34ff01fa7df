#!/usr/bin/env bash
# Builds every part and runs all the tests under Mono inside Xvfb, with a fresh HOME and Mono
# registry for the run; a run that hangs is stopped and fails. The runner is copied beside the
# tests, since the code under test looks for files beside Application.ExecutablePath.
set -eu
cd "$(dirname "$0")/.."
dotnet build PriceLinkClient.slnx -c Release -v q -nologo -clp:ErrorsOnly
out=tests/bin/Release/net48
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/* "$out/"
run=$(mktemp -d)
mkdir -p "$run/registry"
HOME="$run" MONO_REGISTRY_PATH="$run/registry" MONO_IOMAP=all \
  timeout 900 xvfb-run -a mono "$out/xunit.console.exe" "$out/Tests.dll" -noshadow -noappdomain -parallel none "$@"
