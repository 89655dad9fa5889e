#!/bin/sh
# Builds the serial-line pieces into stubs/bin/:
#   libptyioctl.so   LD_PRELOAD library that lets Mono's SerialPort open a pty (ptyioctl.c)
#   PowerSupply.exe  the power supply's stand-in (PowerSupply/), run with mono
# Needs gcc and the dotnet SDK. Usage: sh stubs/build.sh
set -e
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$here/bin"
gcc -shared -fPIC -O2 -Wall -o "$here/bin/libptyioctl.so" "$here/ptyioctl.c" -ldl
dotnet build "$here/PowerSupply/PowerSupply.csproj" -c Release -o "$here/bin" -nologo -v quiet
echo "built $here/bin/libptyioctl.so and $here/bin/PowerSupply.exe"
