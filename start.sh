#!/usr/bin/env bash
# Starts the site with the sample data on http://127.0.0.1:$PORT (8080) until Ctrl-C.
source "$(dirname "$0")/scripts/common.sh"
install_packages
trap stop_services EXIT
trap "exit 0" INT TERM
start_database
sql -f "$ROOT/db/sample.sql"
start_site
echo "Sign in: http://127.0.0.1:$PORT/stubs/SignIn.aspx?EmpAutoID=1&UserGroupName=SuperAdmin&userGroup_Id=1&LevelRights=&ReturnUrl=/src/TA_UI_Master_ShiftModify.aspx%3FSID%3D1"
echo "Shift pattern example (after signing in): http://127.0.0.1:$PORT/examples/ShiftPattern.aspx"
wait
