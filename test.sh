#!/usr/bin/env bash
# Runs the back end as a user would.
cd src/DraviRen/DraviRen && dotnet build -v q && cd "$(mktemp -d)" && mkdir apps || exit 1
printf '#!/bin/sh\necho hi\n' > apps/a && chmod +x apps/a
{ sleep 1; cp apps/a apps/b; sleep 4; rm -r apps; sleep 3; echo; } | dotnet "$OLDPWD/bin/Debug/net10.0/DraviRen.dll" > out
[ "$(grep -xc "MASTER apps/[ab]: hi" out)" = 2 ]
failed=$?
grep -q DirectoryNotFoundException out || failed=$((failed + 1))
echo "$((2 - failed)) passed, $failed failed"
[ $failed = 0 ] || ! cat out
