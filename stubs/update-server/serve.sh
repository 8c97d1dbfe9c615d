#!/usr/bin/env bash
# Stand-in for the update-manifest server: serves timer.json from this folder on 127.0.0.1.
# Point the program at it with the appSettings key UpdateManifestUrl (see README).
exec python3 -m http.server "${1:-8765}" --bind 127.0.0.1 --directory "$(dirname "$0")"
