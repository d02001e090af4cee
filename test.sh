#!/bin/bash
# Builds CheckRun and runs it for each branch, with its DMI data in a temporary folder.
dotnet build src/Dordabex+Repair/RepairTool/CheckRun -o out || exit 1
dir=$(mktemp -d); passed=0; failed=0
check() { # SKU (none: no file), result, exit code
    rm -f "$dir/product_sku"; [ "$1" = none ] || echo "$1" > "$dir/product_sku"
    got=$(DMI_ID_DIR=$dir out/CheckRun); code=$?
    if [ "$got" = "CheckRun result=$2" ] && [ $code = $3 ]; then ((passed++)); else ((failed++)); echo "SKU $1: $got, exit $code"; fi
}
check 900 FAIL 255
check 899 PASS 0
check ABC PASS 0
check none PASS 0
echo "$passed passed, $failed failed"
[ $failed = 0 ]
