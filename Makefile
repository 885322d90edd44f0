# Builds the stand-in NXOpen.dll, the service and the client into bin/ with Mono's mcs.
MCS = mcs -sdk:4.5 -nologo

all: bin/NXOpen.dll bin/SimpleService.exe bin/nxclient.exe bin/nxclient.exe.config

bin/NXOpen.dll: stubs/*.cs
	mkdir -p bin
	$(MCS) -target:library -r:System.Data.dll -out:$@ stubs/*.cs

bin/SimpleService.exe: 001_part/src/*.cs bin/NXOpen.dll
	$(MCS) -r:bin/NXOpen.dll -r:System.Runtime.Remoting.dll -out:$@ 001_part/src/*.cs

bin/nxclient.exe: 002_part/src/*.cs bin/NXOpen.dll
	$(MCS) -r:bin/NXOpen.dll -r:System.Runtime.Remoting.dll -out:$@ 002_part/src/*.cs

bin/nxclient.exe.config: 002_part/nxclient.exe.config
	cp $< $@

test: all
	bash tests/run.sh

clean:
	rm -rf bin

.PHONY: all test clean
