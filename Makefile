# Сборка программы, заглушки драйвера порта и тестов; запуск тестов и программы.
BIN = src/bin
TESTBIN = tests/bin

build:
	xbuild /nologo /verbosity:minimal tests/Connections.Tests.csproj
	gcc -shared -fPIC -o $(BIN)/libinpout32.so stubs/inpout32.c
	cp $(BIN)/libinpout32.so $(TESTBIN)/

# Свой HOME: окно выбора файла Mono помнит в ~/.mono последнюю папку и открывается в ней.
test: build
	cd $(TESTBIN) && rm -rf home && HOME=$$PWD/home MONO_IOMAP=all xvfb-run -a nunit-console -nologo -noshadow Connections.Tests.dll

run: build
	cd $(BIN) && MONO_IOMAP=all mono Connections.exe

clean:
	rm -rf src/bin src/obj tests/bin tests/obj

.PHONY: build test run clean
