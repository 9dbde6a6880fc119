# Builds SchoolHistory and its tests with xbuild, and runs the tests under Xvfb (see README.md).
export MONO_IOMAP=all

build:
	xbuild /nologo /verbosity:minimal tests/SchoolHistory.Tests.csproj

test: build
	xvfb-run -a nunit-console -nologo tests/bin/Release/SchoolHistory.Tests.dll

.PHONY: build test
