#!/usr/bin/env bash
# Builds the site, starts PostgreSQL and the web host, runs the browser tests, stops what it started.
source "$(dirname "$0")/scripts/common.sh"
install_packages
trap stop_services EXIT
start_database
start_site
cd "$ROOT"
npm ci --no-audit --no-fund
npm test
