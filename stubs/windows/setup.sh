#!/usr/bin/env bash
# Prepares the %windir% stand-in after a build: the font links (setup-fonts.sh), then every .reg file
# here (the font list, PowerPoint's version key) imported into Mono's registry with the regedit stand-in.
set -euo pipefail
cd "$(dirname "$0")"
./setup-fonts.sh
for reg in *.reg; do
  mono regedit.exe /s "$PWD/$reg"
done
