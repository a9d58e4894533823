# make builds example.exe; make test runs tests/Test.cs
CS = mcs -unsafe -r:System.Web
SRC = src/Module.cs example/Example.cs

example.exe: $(SRC)
	$(CS) -out:$@ $^

test:
	$(CS) -main:Test -out:test.exe $(SRC) tests/Test.cs
	rm -rf mail
	aiosmtpd -n -l localhost:25 -c aiosmtpd.handlers.Mailbox mail & pid=$$!; sleep 2; mono test.exe; s=$$?; kill $$pid; exit $$s
