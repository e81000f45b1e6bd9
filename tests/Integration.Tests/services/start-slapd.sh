#!/bin/sh
# Starts a local slapd for OBMERA.Core.NORSAVAN.ActiveDirectory on ldap://127.0.0.1:${LDAP_PORT:-3890}/,
# suffix dc=accelerator,dc=local, admin cn=admin,dc=accelerator,dc=local / adminpw, one user (sAMAccountName jdoe).
# Needs Debian's slapd and ldap-utils (apt-get install -y slapd ldap-utils).
set -e
here=$(cd "$(dirname "$0")" && pwd)
dir=${LDAP_DIR:-/tmp/accelerator-slapd}
rm -rf "$dir" && mkdir -p "$dir/db"
cat > "$dir/slapd.conf" <<CONF
include /etc/ldap/schema/core.schema
include /etc/ldap/schema/cosine.schema
include /etc/ldap/schema/inetorgperson.schema
include $here/ad.schema
modulepath /usr/lib/ldap
moduleload back_mdb
pidfile $dir/slapd.pid
database mdb
suffix "dc=accelerator,dc=local"
rootdn "cn=admin,dc=accelerator,dc=local"
rootpw adminpw
directory $dir/db
access to attrs=userPassword by anonymous auth by self write by * none
access to * by * read
CONF
slapadd -f "$dir/slapd.conf" -l "$here/data.ldif"
/usr/sbin/slapd -f "$dir/slapd.conf" -h "ldap://127.0.0.1:${LDAP_PORT:-3890}/"
