#!/usr/bin/env bash
# Sign-in stand-in: a Kerberos realm on loopback (Debian's krb5-kdc), standing in for the Windows sign-in
# that `Integrated Security=SSPI` asks for. It holds a principal for the user who runs the program and the
# service name Mono's SqlClient asks a ticket for (MSSQLSvc/localhost:<port>), and gets the user a ticket.
# Source it (`. stubs/Kerberos/realm.sh`): it exports KRB5_CONFIG and KRB5CCNAME for the programs started after it.
# Nothing here is a security boundary; the SQL stand-in verifies no ticket.
set -e
_krb_root=$(cd "$(dirname "${BASH_SOURCE[0]}")/../.." && pwd)
_krb_dir="$_krb_root/.data/krb5"
_krb_realm=TRANSPORTER.TEST
_krb_user=$(id -un)
_krb_sqlport=${SQLSERVER_PORT:-14330}
mkdir -p "$_krb_dir"
export KRB5_CONFIG="$_krb_dir/krb5.conf" KRB5_KDC_PROFILE="$_krb_dir/kdc.conf" KRB5CCNAME="FILE:$_krb_dir/ccache"
cat > "$KRB5_CONFIG" <<CONF
[libdefaults]
  default_realm = $_krb_realm
  dns_canonicalize_hostname = false
  rdns = false
  dns_lookup_kdc = false
  dns_lookup_realm = false
[realms]
  $_krb_realm = {
    kdc = 127.0.0.1:${KDC_PORT:-8888}
  }
CONF
cat > "$KRB5_KDC_PROFILE" <<CONF
[kdcdefaults]
  kdc_listen = 127.0.0.1:${KDC_PORT:-8888}
  kdc_tcp_listen = 127.0.0.1:${KDC_PORT:-8888}
[realms]
  $_krb_realm = {
    database_name = $_krb_dir/principal
    key_stash_file = $_krb_dir/stash
    acl_file = $_krb_dir/kadm5.acl
  }
[logging]
  kdc = FILE:$_krb_dir/kdc.log
CONF
if [ ! -f "$_krb_dir/principal" ]; then
  kdb5_util create -s -r "$_krb_realm" -P "$(head -c 24 /dev/urandom | base64)" >/dev/null
  kadmin.local -q "addprinc -randkey $_krb_user" >/dev/null
  kadmin.local -q "addprinc -randkey MSSQLSvc/localhost:$_krb_sqlport" >/dev/null
  kadmin.local -q "ktadd -k $_krb_dir/user.keytab $_krb_user" >/dev/null
fi
pgrep -f "krb5kdc.*$_krb_dir" >/dev/null 2>&1 || krb5kdc -P "$_krb_dir/kdc.pid" -r "$_krb_realm" 2>/dev/null || krb5kdc -P "$_krb_dir/kdc.pid"
for _i in $(seq 1 50); do kinit -k -t "$_krb_dir/user.keytab" "$_krb_user" 2>/dev/null && break; sleep 0.2; done
klist -s
set +e
