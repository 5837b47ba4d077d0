#!/usr/bin/env bash
# Stand-in for the Windows font folder (%windir%\Fonts): fills stubs/windows/Fonts with links, named as
# Windows names its font files, to Debian's TrueType fonts. Liberation Sans, Serif and Mono (package
# fonts-liberation or fonts-liberation2) stand for Arial, Times New Roman and Courier New, with the same
# metrics; DejaVu Sans (fonts-dejavu-core) stands for Arial Unicode MS (ARIALUNI.TTF), the fallback for
# characters a font lacks. fonts.reg lists the same files under the registry's Fonts key.
# Safe to run again: existing links are replaced.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p Fonts

find_font() {
  for dir in /usr/share/fonts/truetype/liberation /usr/share/fonts/truetype/liberation2 /usr/share/fonts/truetype/dejavu; do
    if [ -f "$dir/$1" ]; then echo "$dir/$1"; return 0; fi
  done
  echo "setup-fonts.sh: $1 not found (install fonts-liberation and fonts-dejavu-core)" >&2
  return 1
}

link() {
  ln -sfn "$(find_font "$2")" "Fonts/$1"
}

link arial.ttf    LiberationSans-Regular.ttf
link arialbd.ttf  LiberationSans-Bold.ttf
link ariali.ttf   LiberationSans-Italic.ttf
link arialbi.ttf  LiberationSans-BoldItalic.ttf
link times.ttf    LiberationSerif-Regular.ttf
link timesbd.ttf  LiberationSerif-Bold.ttf
link timesi.ttf   LiberationSerif-Italic.ttf
link timesbi.ttf  LiberationSerif-BoldItalic.ttf
link cour.ttf     LiberationMono-Regular.ttf
link courbd.ttf   LiberationMono-Bold.ttf
link couri.ttf    LiberationMono-Italic.ttf
link courbi.ttf   LiberationMono-BoldItalic.ttf
link ARIALUNI.TTF DejaVuSans.ttf
