#!/bin/sh
# Help viewer for Mono (MONO_HELP_VIEWER): Help.ShowHelp passes "file.chm" or, for a topic,
# "file.chm::/topic.htm", which kchmviewer takes as -showPage /topic.htm file.chm.
# A relative help file name is taken from the program's folder, where this script lies.
cd "$(dirname "$0")"
case "$1" in
*::/*) exec kchmviewer -showPage "/${1#*::/}" "${1%%::/*}" ;;
*) exec kchmviewer "$1" ;;
esac
