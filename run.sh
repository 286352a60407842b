#!/usr/bin/env bash
# 组卷程序的构建、测试与启动脚本。
#   bash run.sh test            安装依赖、构建全部项目并运行测试（Mono + Xvfb）
#   bash run.sh start [papers]  启动 SQL Server 替身（若本机 1433 端口无人监听）与程序；papers 打开试卷库
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$(pwd)
export MONO_IOMAP=all

install() {
    local need=()
    command -v mono >/dev/null || need+=(mono-complete)
    command -v resgen >/dev/null || need+=(mono-complete)
    command -v xvfb-run >/dev/null || need+=(xvfb xauth)
    command -v xdg-open >/dev/null || need+=(xdg-utils)
    fc-list 2>/dev/null | grep -qi "wqy" || need+=(fonts-wqy-zenhei)
    [ -e /usr/lib/x86_64-linux-gnu/libsqlite3.so.0 ] || [ -e /usr/lib/aarch64-linux-gnu/libsqlite3.so.0 ] || need+=(libsqlite3-0)
    if [ ${#need[@]} -gt 0 ]; then
        apt-get update
        DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends "${need[@]}"
    fi
}

build() {
    dotnet build tests/PaperManagerSystemTest.Tests/PaperManagerSystemTest.Tests.csproj -nologo -v q
}

# 在没有显示器时用 Xvfb 运行
display() {
    if [ -n "${DISPLAY:-}" ]; then "$@"; else xvfb-run -a -s "-screen 0 1280x1024x24" "$@"; fi
}

case "${1:-}" in
test)
    install
    build
    # 运行器放进测试输出目录，程序的 Application.StartupPath（模板所在处）即为该目录
    out=tests/PaperManagerSystemTest.Tests/bin/Debug
    packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
    cp "$packages"/xunit.runner.console/2.9.3/tools/net48/* "$out"/
    result=$(mktemp)
    status=0
    display mono "$out/xunit.console.exe" "$out/PaperManagerSystemTest.Tests.dll" \
        -parallel none -noappdomain -xml "$result" || status=$?
    python3 - "$result" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find("assembly")
passed, failed, skipped = (int(a.get(k, 0)) for k in ("passed", "failed", "skipped"))
print(f"{passed} passed, {failed + int(a.get('errors', 0))} failed, {skipped} skipped")
PY
    exit $status
    ;;
start)
    install
    [ -e PaperManagerSystemTest/bin/Debug/PaperManagerSystemTest.exe ] || build
    if ! (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; then
        mono stubs/SqlServer/bin/Debug/SqlServerStandIn.exe --db "$ROOT/paperdb.db" --port 1433 \
            --schema PaperManagerSystemTest/sql/schema.sql > /dev/null &
        trap 'kill $!' EXIT
        sleep 2
    fi
    cd PaperManagerSystemTest/bin/Debug
    display mono PaperManagerSystemTest.exe "${@:2}"
    ;;
*)
    echo "usage: bash run.sh test | start [papers]" >&2
    exit 2
    ;;
esac
