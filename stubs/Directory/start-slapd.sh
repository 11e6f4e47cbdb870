#!/bin/sh
# Stands in for the domain controller: starts Debian's slapd (packages slapd, ldap-utils) on
# 127.0.0.1 with a configuration of its own under $CYMETEC_SLAPD_DIR (default /tmp/cymetec-slapd),
# Active Directory's schema as OpenLDAP ships it (msuser), and the entries of directory.ldif
# (or the LDIF file given as $1): a domain (its first entry, e.g. DC=corp,DC=example) and the
# computers' own accounts under O=Local Accounts. Anyone may read; cn=admin,<suffix> / secret may write.
# Port: $CYMETEC_LDAP_PORT (default 10389, as 389 needs root). "start-slapd.sh stop" stops the slapd it started.
set -e
PATH=/usr/sbin:/sbin:$PATH
here=$(cd "$(dirname "$0")" && pwd)
dir=${CYMETEC_SLAPD_DIR:-/tmp/cymetec-slapd}
port=${CYMETEC_LDAP_PORT:-10389}
if [ -f "$dir/slapd.pid" ]; then kill "$(cat "$dir/slapd.pid")" 2>/dev/null || true; sleep 1; fi
[ "$1" = stop ] && exit 0
ldif=${1:-$here/directory.ldif}
rm -rf "$dir"; mkdir -p "$dir/slapd.d" "$dir/data" "$dir/local"
# The machine passwords' dates (pwdLastSet, FILETIME) move to today, the newest to now, as the
# computers' own renewal keeps them.
newest=$(sed -n 's/^pwdLastSet: //p' "$ldif" | sort -n | tail -1)
awk -v d=$(( ($(date +%s) + 11644473600) * 10000000 - ${newest:-0} )) '/^pwdLastSet: /{ printf "pwdLastSet: %.0f\n", $2 + d; next } 1' "$ldif" > "$dir/today.ldif"
# One database per naming context: the domain, and the computers' local accounts.
awk -v RS= -v ORS='\n\n' 'tolower($0) !~ /^dn: [^\n]*o=local accounts\n/' "$dir/today.ldif" > "$dir/domain.ldif"
awk -v RS= -v ORS='\n\n' 'tolower($0) ~ /^dn: [^\n]*o=local accounts\n/' "$dir/today.ldif" > "$dir/local.ldif"
suffix=$(awk '/^dn: /{print substr($0, 5); exit}' "$dir/domain.ldif")
cat > "$dir/config.ldif" <<CONF
dn: cn=config
objectClass: olcGlobal
cn: config
olcPidFile: $dir/slapd.pid

dn: cn=module{0},cn=config
objectClass: olcModuleList
cn: module{0}
olcModulePath: /usr/lib/ldap
olcModuleLoad: back_mdb

dn: cn=schema,cn=config
objectClass: olcSchemaConfig
cn: schema

include: file:///etc/ldap/schema/core.ldif
include: file:///etc/ldap/schema/cosine.ldif
include: file:///etc/ldap/schema/inetorgperson.ldif
include: file:///etc/ldap/schema/nis.ldif
include: file:///etc/ldap/schema/msuser.ldif

dn: olcDatabase={1}mdb,cn=config
objectClass: olcDatabaseConfig
objectClass: olcMdbConfig
olcDatabase: {1}mdb
olcDbDirectory: $dir/data
olcSuffix: $suffix
olcRootDN: cn=admin,$suffix
olcRootPW: secret
olcAccess: to * by * read

dn: olcDatabase={2}mdb,cn=config
objectClass: olcDatabaseConfig
objectClass: olcMdbConfig
olcDatabase: {2}mdb
olcDbDirectory: $dir/local
olcSuffix: O=Local Accounts
olcRootDN: cn=admin,O=Local Accounts
olcRootPW: secret
olcAccess: to * by * read
CONF
slapadd -q -n0 -F "$dir/slapd.d" -l "$dir/config.ldif"
slapadd -q -n1 -F "$dir/slapd.d" -l "$dir/domain.ldif"
slapadd -q -n2 -F "$dir/slapd.d" -l "$dir/local.ldif"
slapd -h "ldap://127.0.0.1:$port/" -F "$dir/slapd.d"
for i in 1 2 3 4 5 6 7 8 9 10; do
  ldapsearch -x -H "ldap://127.0.0.1:$port/" -b "$suffix" -s base dn >/dev/null 2>&1 && exit 0
  sleep 0.5
done
echo "slapd did not answer on port $port" >&2; exit 1
