#!/bin/sh
# Mono.TextTemplating (the T4 engine of OBMERA.CF.PureTextCodeGenerator) compiles each template with the csc.exe that
# sits beside Mono's mscorlib (/usr/lib/mono/4.5/csc.exe). Mono from mono-project.com ships Roslyn's csc there;
# Debian's Mono does not. This puts a csc.exe there that runs Roslyn's csc from the NuGet package
# Microsoft.Net.Compilers.Toolset (restored by CodeFactory.Tests.csproj) under Mono.
set -e
TOOLSET="${1:-$HOME/.nuget/packages/microsoft.net.compilers.toolset/4.14.0/tasks/net472}"
MONO_DIR="$(dirname "$(find /usr/lib/mono/4.5 -maxdepth 1 -name mscorlib.dll | head -1)")"
[ -f "$TOOLSET/csc.exe" ] || { echo "csc.exe not found in $TOOLSET" >&2; exit 1; }
[ -e "$MONO_DIR/csc.exe" ] && exit 0
printf '#!/bin/sh\nexec mono "%s/csc.exe" "$@"\n' "$TOOLSET" > "$MONO_DIR/csc.exe"
chmod +x "$MONO_DIR/csc.exe"
echo "installed $MONO_DIR/csc.exe -> $TOOLSET/csc.exe"
