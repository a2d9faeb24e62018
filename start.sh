#!/bin/bash
# Starts ZyDesk.exe (part 041) against the stand-ins on this machine (127.0.0.1):
#   - stubs/SqlServer on 1433 with fresh ZYDB and StatDB from db/*.sql and db/*.seed.sql
#     (bin/Zydesk.ini points the program there);
#   - stubs/Identity on 14502, the sign-in server the seeded configuration names;
#   - stubs/GateKeeper on 14501, the licence server, which refuses every licence.
# The seeded user's credentials are stored in the program's own local settings (MiscData,
# ~/.config/Brivevan/Zydesk/Misc.sqlite) through the program's MiscData class, so the start takes
# the "restart" path (-username/-usersession/-authlevel) and skips the WPF login window.
# The start then runs up to the licence check, which the GateKeeper stand-in refuses; the program
# shows its "Licence Verification Failed" message. Its log: ~/.config/Brivevan/Zydesk/Log/main.log
#   usage: ./start.sh [username=operator@zydesk.local] [password=operator] [profile id=1]
set -euo pipefail
root="$(cd "$(dirname "$0")" && pwd)"
bin="$root/bin"
user="${1:-operator@zydesk.local}"
password="${2:-operator}"
profile="${3:-1}"
run="$bin/start"

build() { dotnet build "$1" -nologo -v q -clp:ErrorsOnly; }
[ -f "$bin/ZyDesk.exe" ] || build "$root/041_BrivevanCsAppZydeskFeatures/ZyDesk.csproj"
[ -f "$bin/GateKeeperStub.exe" ] || build "$root/stubs/GateKeeper/GateKeeperStub.csproj"
[ -f "$bin/IdentityStub.exe" ] || build "$root/stubs/Identity/IdentityStub.csproj"

pids=()
stop() { for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done; }
trap stop EXIT

# Every start begins from the seeded databases.
rm -rf "$run"
mkdir -p "$run"
"$root/stubs/SqlServer/start.sh" 1433 "$run/sql"
pids+=("$(cat "$run/sql/sqlserver.pid")")

mono "$bin/GateKeeperStub.exe" 14501 "$root/stubs/GateKeeper/GateKeeperStub.key.xml" > "$run/gatekeeper.log" 2>&1 &
pids+=("$!")
mono "$bin/IdentityStub.exe" 14502 "Data Source=127.0.0.1,1433;Initial Catalog=ZYDB;User ID=zydesk;Password=zydesk" > "$run/identity.log" 2>&1 &
pids+=("$!")
for log in gatekeeper identity; do
  for _ in $(seq 1 100); do grep -q "listening on" "$run/$log.log" && break; sleep 0.2; done
  grep -q "listening on" "$run/$log.log" || { cat "$run/$log.log" >&2; echo "$log stand-in did not start" >&2; exit 1; }
done

# The credentials go into MiscData the way the login window stores them (encrypted by MiscData).
cat > "$run/credentials.csx" <<EOF
Brivevan.Cs.App.Zydesk.SQLiteConnectionStrings.Init();
var misc = new Brivevan.Cs.App.Zydesk.Misc.MiscData("Misc.sqlite");
misc.Unified_Login_EmailAddress = "$user";
misc.Unified_Login_Password = "$password";
misc.Login_Remember = true;
misc.Unified_Login_Selected_Profile_Id = $profile;
EOF
(cd "$bin" && MONO_IOMAP=all csharp -r:ZyDesk.exe "$run/credentials.csx" > "$run/credentials.log" 2>&1) || { cat "$run/credentials.log" >&2; exit 1; }

cd "$bin"
MONO_IOMAP=all xvfb-run -a mono ZyDesk.exe -profileid "$profile" -username "$user" -usersession 1 -authlevel 1
