SITE = src

test: src/bin/managepplorder.dll
	pytest-3 -q tests

src/bin/managepplorder.dll: src/*.cs stubs/*.cs
	mkdir -p src/bin
	mcs -t:library -out:$@ -r:System.Web,System.Web.Extensions,System.Web.Services,System.Data,System.Configuration,Mono.Data.Sqlite $^

%/App_Data/obde.db:
	mkdir -p $(@D)
	sqlite3 $@ < schema.sql

run: src/bin/managepplorder.dll $(SITE)/App_Data/obde.db
	trap 'kill 0' EXIT; fastcgi-mono-server4 --applications=/:$(SITE) --socket=tcp:127.0.0.1:9000 & nginx -p . -c nginx.conf
