#!/bin/sh
# Starts a local WebDAV server (Debian's apache2 with mod_dav_fs) for OBMERA.Core.NORSAVAN.WebDAVClient and
# StorageServerClient on http://127.0.0.1:${DAV_PORT:-8090}/, anonymous, files under ${DAV_DIR:-/tmp/accelerator-dav}/root.
# The folder "storage" is made there as a storage root for AB_StorageServer (http://127.0.0.1:${DAV_PORT:-8090}/storage).
# Needs apache2 (apt-get install -y apache2). Stop: kill $(cat ${DAV_DIR:-/tmp/accelerator-dav}/httpd.pid)
set -e
dir=${DAV_DIR:-/tmp/accelerator-dav}
mods=/usr/lib/apache2/modules
kill $(cat "$dir/httpd.pid" 2>/dev/null) 2>/dev/null && sleep 1 || true
rm -rf "$dir" && mkdir -p "$dir/root/storage" "$dir/lock"
chown -R www-data:www-data "$dir/root" "$dir/lock" 2>/dev/null || true
cat > "$dir/httpd.conf" <<CONF
ServerRoot "$dir"
ServerName 127.0.0.1
Listen 127.0.0.1:${DAV_PORT:-8090}
PidFile $dir/httpd.pid
ErrorLog $dir/error.log
LoadModule mpm_prefork_module $mods/mod_mpm_prefork.so
LoadModule authz_core_module $mods/mod_authz_core.so
LoadModule dav_module $mods/mod_dav.so
LoadModule dav_fs_module $mods/mod_dav_fs.so
User www-data
Group www-data
DavLockDB $dir/lock/DavLock
DocumentRoot "$dir/root"
<Directory "$dir/root">
  Dav On
  Require all granted
</Directory>
CONF
/usr/sbin/apache2 -f "$dir/httpd.conf" -k start
