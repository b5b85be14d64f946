# make test: builds the C stand-in for ole32.dll, the interop library, the plug-in and its
# tests, and runs the tests under Mono in a virtual X display.
OLE32 = stubs/ole32/libole32.dll.so

export MONO_IOMAP = all
export LD_LIBRARY_PATH := $(CURDIR)/stubs/ole32:$(LD_LIBRARY_PATH)

.PHONY: build test

$(OLE32): stubs/ole32/ole32.c
	gcc -shared -fPIC -Wall -O2 -o $@ $<

build: $(OLE32)
	dotnet build tests/CM15Plugin.Tests/CM15Plugin.Tests.csproj

test: build
	xvfb-run -a dotnet test tests/CM15Plugin.Tests/CM15Plugin.Tests.csproj --no-build
