#!/bin/bash
# Starts the HelloWorld web site on 127.0.0.1: fastcgi-mono-server4 behind nginx.
# Settings: WEB_PORT (default 8080) and FCGI_PORT (default 9000). Build first (see README).
set -e
here="$(cd "$(dirname "$0")" && pwd)"
root="$here/../src/HelloWorld"
root="$(cd "$root" && pwd)"
port="${WEB_PORT:-8080}"
fcgi="${FCGI_PORT:-9000}"
run="$(mktemp -d /tmp/helloworld-web.XXXXXX)"
mkdir -p "$run"/{body,fastcgi,proxy,uwsgi,scgi}
sed -e "s#@RUN@#$run#g" -e "s#@ROOT@#$root#g" -e "s#@PORT@#$port#g" -e "s#@FCGI_PORT@#$fcgi#g" \
    "$here/nginx.conf.template" > "$run/nginx.conf"
export MONO_IOMAP=all
fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:"$fcgi" /printlog=false &
fcgi_pid=$!
nginx -c "$run/nginx.conf" &
nginx_pid=$!
trap 'kill $fcgi_pid $nginx_pid 2>/dev/null; rm -rf "$run"' EXIT INT TERM
echo "HelloWorld: http://127.0.0.1:$port/Default.aspx"
wait -n $fcgi_pid $nginx_pid
