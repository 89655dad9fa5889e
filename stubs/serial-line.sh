#!/bin/sh
# A serial line to the power supply's stand-in, made of a socat pty pair.
#
#   sh stubs/serial-line.sh start [DIR] [LOAD_OHMS] [ADDRESS]
#       Starts socat with two linked ptys, DIR/ttyPS0 and DIR/ttyPS1 (DIR defaults to
#       /tmp/psline), and the stand-in (stubs/bin/PowerSupply.exe, built by build.sh if missing)
#       on DIR/ttyPS1 with the given load resistance (default 10 ohms) and Modbus address
#       (default 1). Prints DIR/ttyPS0: the port name to enter in the program's port settings.
#       The program must run with LD_PRELOAD=stubs/bin/libptyioctl.so (absolute path) so that
#       its SerialPort can open the pty. The PIDs go to DIR/pids, the stand-in's output to
#       DIR/power-supply.log.
#   sh stubs/serial-line.sh stop [DIR]
#       Stops the stand-in and socat started for DIR and removes the links.
set -e
here=$(cd "$(dirname "$0")" && pwd)
cmd=${1:-start}
dir=${2:-/tmp/psline}

if [ "$cmd" = stop ]; then
    if [ -f "$dir/pids" ]; then
        for pid in $(cat "$dir/pids"); do kill "$pid" 2>/dev/null || true; done
        rm -f "$dir/pids"
    fi
    rm -f "$dir/ttyPS0" "$dir/ttyPS1"
    exit 0
fi
[ "$cmd" = start ] || { echo "usage: $0 start|stop [DIR] [LOAD_OHMS] [ADDRESS]" >&2; exit 2; }
load=${3:-10}
addr=${4:-1}

[ -f "$here/bin/PowerSupply.exe" ] && [ -f "$here/bin/libptyioctl.so" ] || sh "$here/build.sh" >&2
[ -f "$dir/pids" ] && { echo "a line is already running in $dir (stop it first)" >&2; exit 1; }
mkdir -p "$dir"
rm -f "$dir/ttyPS0" "$dir/ttyPS1"
socat PTY,link="$dir/ttyPS0",rawer PTY,link="$dir/ttyPS1",rawer </dev/null >"$dir/socat.log" 2>&1 &
echo $! >"$dir/pids"
i=0
until [ -e "$dir/ttyPS0" ] && [ -e "$dir/ttyPS1" ]; do
    i=$((i + 1)); [ $i -le 100 ] || { echo "socat did not make the ptys" >&2; exit 1; }
    sleep 0.1
done
mono "$here/bin/PowerSupply.exe" "$dir/ttyPS1" "$load" "$addr" </dev/null >"$dir/power-supply.log" 2>&1 &
echo $! >>"$dir/pids"
# Ready once it has opened its end and said so.
i=0
until grep -q "stand-in on" "$dir/power-supply.log" 2>/dev/null; do
    i=$((i + 1)); [ $i -le 200 ] || { echo "the stand-in did not start, see $dir/power-supply.log" >&2; exit 1; }
    sleep 0.1
done
echo "$dir/ttyPS0"
