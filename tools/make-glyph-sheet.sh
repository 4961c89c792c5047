#!/bin/bash
# Renders the glyph sheet that FontClass draws text from: printable ASCII (32..126) in a grid of
# 16 columns and 6 rows, one 32x56 cell a character, white on transparent, from DejaVu Sans Mono
# (Debian's fonts-dejavu-core). Usage: tools/make-glyph-sheet.sh src/Content/Font/fontSheet.png
set -e
out=${1:-src/Content/Font/fontSheet.png}
tmp=$(mktemp -d)
for code in $(seq 32 126); do
  c=$(printf "\\$(printf '%03o' "$code")")
  case "$c" in
    '\') c='\\' ;;
    '%') c='%%' ;;
    '@') c='\@' ;;
  esac
  if [ "$code" -eq 32 ]; then text=(xc:none); else text=("label:$c"); fi
  convert -background none -fill white -font DejaVu-Sans-Mono -pointsize 44 -size 32x56 \
    -gravity center "${text[@]}" "PNG32:$tmp/$(printf '%03d' "$code").png"
done
cells=("$tmp"/*.png)
for row in 0 1 2 3 4 5; do
  convert -background none "${cells[@]:$((row * 16)):16}" +append "PNG32:$tmp/row$row.png"
done
convert -background none "$tmp"/row*.png -append +repage "PNG32:$out"
rm -rf "$tmp"
