#!/bin/sh
# Installs what the game, its content build and its tests need on Debian.
set -e
SUDO=""
[ "$(id -u)" -eq 0 ] || SUDO=sudo
$SUDO apt-get update
$SUDO apt-get install -y --no-install-recommends \
  xvfb xauth libsdl2-2.0-0 libopenal-dev libgl1-mesa-dri libfreeimage-dev ffmpeg \
  fonts-dejavu-core libfreetype-dev xdotool imagemagick
