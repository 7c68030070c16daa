#!/usr/bin/env bash
# Sign-in stand-in: a Kerberos realm on loopback (Debian's krb5-kdc), standing in for the Windows sign-in
# that `Integrated Security=SSPI` asks for. It holds a principal for the user who runs the program and the
# service name Mono's SqlClient asks a ticket for (MSSQLSvc/localhost:<port>), and gets the user a ticket.
# Source it (`. stubs/Kerberos/realm.sh`): it exports KRB5_CONFIG and KRB5CCNAME for the programs started after it.
# Sourcing it again reuses the realm and the running KDC and renews the ticket. It leaves the caller's shell
# options alone; its status is non-zero when no ticket could be had.
# The realm's master key is random, made here and kept in .data/krb5; the principals have random keys.
# Nothing here is a security boundary; the SQL stand-in verifies no ticket.
_krb_root=$(cd "$(dirname "${BASH_SOURCE[0]}")/../.." && pwd)
_krb_dir="$_krb_root/.data/krb5"
_krb_realm=TRANSPORTER.TEST
_krb_user=$(id -un)
_krb_sqlport=${SQLSERVER_PORT:-14330}
_krb_kdcport=${KDC_PORT:-8888}
# The KDC tools live in /usr/sbin, which a plain user's PATH often lacks.
_krb_admin() { PATH="$PATH:/usr/sbin:/sbin" "$@"; }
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
    kdc = 127.0.0.1:$_krb_kdcport
  }
CONF
cat > "$KRB5_KDC_PROFILE" <<CONF
[kdcdefaults]
  kdc_listen = 127.0.0.1:$_krb_kdcport
  kdc_tcp_listen = 127.0.0.1:$_krb_kdcport
[realms]
  $_krb_realm = {
    database_name = $_krb_dir/principal
    key_stash_file = $_krb_dir/stash
    acl_file = $_krb_dir/kadm5.acl
  }
[logging]
  kdc = FILE:$_krb_dir/kdc.log
CONF
[ -f "$_krb_dir/principal" ] || _krb_admin kdb5_util create -s -r "$_krb_realm" -P "$(head -c 24 /dev/urandom | base64)" >/dev/null
for _krb_p in "$_krb_user" "MSSQLSvc/localhost:$_krb_sqlport"; do
  _krb_admin kadmin.local -q "getprinc $_krb_p" 2>/dev/null | grep -q '^Principal:' \
    || _krb_admin kadmin.local -q "addprinc -randkey $_krb_p" >/dev/null 2>&1
done
[ -f "$_krb_dir/user.keytab" ] || _krb_admin kadmin.local -q "ktadd -k $_krb_dir/user.keytab $_krb_user" >/dev/null
if ! { [ -f "$_krb_dir/kdc.pid" ] && kill -0 "$(cat "$_krb_dir/kdc.pid")" 2>/dev/null; }; then
  _krb_admin krb5kdc -P "$_krb_dir/kdc.pid"
fi
for _krb_i in $(seq 1 50); do kinit -k -t "$_krb_dir/user.keytab" "$_krb_user" 2>/dev/null && break; sleep 0.2; done
unset -f _krb_admin
unset _krb_p _krb_i
klist -s
