#!/bin/bash
# Starts the Silverlight client on the plug-in's stand-in (stubs/Silverlight), against the web site of web.sh.
# Usage: ./client.sh [--out-of-browser]; it reads input lines (see README.md) until the end of the input.
set -e
cd "$(dirname "$0")"
dotnet build -nologo -v q SilverlightDailyReport >&2
bin=SilverlightDailyReport/bin/Debug/net48
exec mono $bin/Silverlight.exe $bin/SilverlightDailyReport.dll "$@"
