# Builds SchoolHistory, its tests and the stand-ins in stubs/ (see README.md), and runs the tests
# under Xvfb with the stand-ins' folder on LD_LIBRARY_PATH.
export MONO_IOMAP=all

build:
	xbuild /nologo /verbosity:minimal tests/SchoolHistory.Tests.csproj
	mkdir -p stubs/bin
	gcc -shared -fPIC -Wall -O2 -o stubs/bin/libuser32.so stubs/user32.c
	mcs -nologo -target:winexe -r:System.Windows.Forms -r:System.Drawing -out:stubs/bin/Notepad.exe stubs/Notepad.cs

test: build
	LD_LIBRARY_PATH=$(CURDIR)/stubs/bin xvfb-run -a nunit-console -nologo tests/bin/Release/SchoolHistory.Tests.dll

.PHONY: build test
