#!/usr/bin/env bash
# End-to-end test through the running host (nginx and mono-fastcgi-server4): tests/e2e.sh http://127.0.0.1:8080
base=$1 passed=0 failed=0
for _ in $(seq 60); do curl -sf -o /dev/null "$base/" && break; sleep 1; done

check() { # name, expected text, curl arguments
    if curl -s "${@:3}" | grep -qF -- "$2"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAILED: $1"; fi
}

query() { # the country column's search value
    local query="draw=4&start=0&length=2&search[value]=&order[0][column]=1&order[0][dir]=desc" i=0 data
    for data in id company accountNo contactPerson phone fax email city region country balance; do
        query="$query&columns[$i][data]=$data&columns[$i][search][value]=$([ $data = country ] && echo "$1")"
        i=$((i + 1))
    done
    echo "$base/Customer/GetPage?$query"
}

check "the grid page carries the filter manifest" '"filterType":"NumericCompositeFitler"' "$base/"
check "the country choices come from the database" '{"value":6,"text":"Poland"}' "$base/"
check "GetPage returns JSON rows" '"recordsTotal":29,"recordsFiltered":29,"draw":4' -g "$(query)"
check "GetPage sorts by the requested column" '{"data":[{"id":29,' -g "$(query)"
check "a failing GetPage renders the Error view" 'An error occurred while processing your request.' -g "$(query Germany)"
check "Web API's route answers api/" 'No HTTP resource was found' "$base/api/anything"

echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
