#!/usr/bin/env bash
# Stand-in for the spinning-disk unit, not the real device: run by socat on the other end of a
# pseudo-terminal (see start.sh). It reads the carriage-return-framed commands that Iris sends,
# keeps the unit's state, answers "v" with a version line and logs each command with the state
# it leads to, to the file named by IRIS_UNIT_LOG (standard error when unset).
exec 3>>"${IRIS_UNIT_LOG:-/dev/stderr}"
disk=0 motor=0 dichroic=1 emission=1 extraction=0
while IFS= read -r -d $'\r' command; do
    case "$command" in
        "") continue ;;
        v) printf 'Spinning-disk unit stand-in 1.0\r' ;;
        D[0-2]) disk=${command:1} ;;
        N[01]) motor=${command:1} ;;
        C[1-5] | C[1-5]m) dichroic=${command:1:1} ;;
        B[1-8] | B[1-8]m) emission=${command:1:1} ;;
        *) echo "$command -> unknown command" >&3; continue ;;
    esac
    case "$command" in [CB]?m) extraction=1 ;; [CB]?) extraction=0 ;; esac
    echo "$command -> disk=$disk motor=$motor dichroic=$dichroic emission=$emission extraction=$extraction" >&3
done
