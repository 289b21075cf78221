#!/usr/bin/env bash
# Builds the project, deploys it into example/ and serves the example site on 127.0.0.1:
# fastcgi-mono-server4 runs the ASP.NET application, nginx passes it the requests.
# PORT (default 8080) and FASTCGI_PORT (default 9000) choose the ports.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build src/RichEdit.csproj -v quiet -nologo
SITE="$(pwd)/example"
PORT="${PORT:-8080}"
FASTCGI_PORT="${FASTCGI_PORT:-9000}"
RUN="$(mktemp -d)"
chmod 755 "$RUN"
cat > "$RUN/nginx.conf" <<CONF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/error.log;
events { }
http {
    access_log off;
    client_body_temp_path $RUN/body;
    fastcgi_temp_path $RUN/fastcgi;
    proxy_temp_path $RUN/proxy;
    uwsgi_temp_path $RUN/uwsgi;
    scgi_temp_path $RUN/scgi;
    client_max_body_size 20m;
    server {
        listen 127.0.0.1:$PORT;
        root $SITE;
        index Default.aspx;
        location / {
            fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$SITE"/ /socket=tcp:127.0.0.1:"$FASTCGI_PORT" > "$RUN/fastcgi.log" 2>&1 &
FASTCGI_PID=$!
trap 'kill $FASTCGI_PID 2>/dev/null; rm -rf "$RUN"' EXIT
echo "Serving the example site at http://127.0.0.1:$PORT/Default.aspx (Ctrl+C stops it)"
nginx -c "$RUN/nginx.conf"
