#!/bin/sh
# Serves a copy of the site and checks its page and its role.
dotnet build src >/dev/null || exit 1
t=$(mktemp -d)
cp -r src $t/site
cd $t
p=0 f=0
check() { if grep -q "$2" $3; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $1"; fi; }
get() { curl -s --retry 20 --retry-delay 1 --retry-connrefused "$@" localhost:8080/Default.aspx; }
field() { sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" page; }
fastcgi-mono-server4 /applications=/:site /socket=tcp:127.0.0.1:9000 >log 2>&1 & mono=$!
nginx -p . -c "$OLDPWD/nginx.conf" & nginx=$!
get >page
check "page" "FilesUploaded<br>" page
printf '<b>a & b</b>' >a.txt
get -F __VIEWSTATE="$(field __VIEWSTATE)" -F __EVENTVALIDATION="$(field __EVENTVALIDATION)" -F cmdUpload1=1 -F FileUpload1=@a.txt >upload
check "upload" '&lt;b&gt;a &amp; b&lt;/b&gt;' upload
check "role start" 'Role started: True' log
sed s/true/false/ site/ServiceConfiguration.cscfg >changed
cat changed >site/ServiceConfiguration.cscfg
sleep 2
get >/dev/null
check "role restart" 'monitor on UseDevelopmentStorage=false' log
kill $mono $nginx
echo "$p passed, $f failed"
[ $f = 0 ]
