# make test: builds the C stand-in for ole32.dll, the interop library, the plug-in and its
# tests, and runs the tests under Mono in a virtual X display.
# make run: builds the example host and starts it (it needs a display; PORT defaults to 8080).
OLE32 = stubs/ole32/libole32.dll.so

export MONO_IOMAP = all
export LD_LIBRARY_PATH := $(CURDIR)/stubs/ole32:$(LD_LIBRARY_PATH)

.PHONY: build test run

PORT = 8080

$(OLE32): stubs/ole32/ole32.c
	gcc -shared -fPIC -Wall -O2 -o $@ $<

build: $(OLE32)
	dotnet build tests/CM15Plugin.Tests/CM15Plugin.Tests.csproj

test: build
	xvfb-run -a dotnet test tests/CM15Plugin.Tests/CM15Plugin.Tests.csproj --no-build

run: $(OLE32)
	dotnet build examples/AbelCamHost/AbelCamHost.csproj
	mono examples/AbelCamHost/bin/Debug/net48/AbelCamHost.exe $(PORT)
