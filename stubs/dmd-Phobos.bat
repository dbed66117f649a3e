# Stand-in for the IDE's dmd-Phobos.bat build script, run by bash through stubs/cmd.exe.
# Called as: <IDE folder> <DMD version> "<dmd command>" [<program> [1]]
# Puts <IDE folder>/dmd<version>/bin first on PATH, runs the dmd command, then the program, and
# with 1 waits for Enter before closing.
PATH="$1/dmd$2/bin:$PATH"
echo "$3"
eval "$3" || exit
if [ -n "$4" ]; then
    "./$4.exe"
    if [ "$5" = 1 ]; then
        read -r -p "Press Enter to continue . . . "
    fi
fi
