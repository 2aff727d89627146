#!/usr/bin/env bash
# Drives the running site over HTTP as a browser does: signs in through stubs/SignIn.aspx, opens
# src/frmMyInfo.aspx, posts tab clicks back and reads the HTML. Ends with "N passed, N failed".
cd "$(dirname "$0")/.."
PORT=${PORT:-8080}
URL=http://localhost:$PORT
PAGE=obj/page.html
JAR=obj/cookies.txt
LOG=App_Data/MyInfo.log
PASS=0
FAIL=0

mkdir -p obj App_Data
./start.sh > obj/start.log || { cat obj/start.log; echo "0 passed, 1 failed"; exit 1; }
mysql WEBADMIN < tests/data.sql
cp Web.config obj/Web.config.orig
trap 'cp obj/Web.config.orig Web.config' EXIT

#region Helpers
field()
{
    sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" $PAGE
}
post()
{
    curl -s -i -c $JAR -b $JAR --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE)" \
        --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION)" "$@" > $PAGE.new
    mv $PAGE.new $PAGE
}
# signs a user and group in, then opens the page without following its redirects
signin()
{
    rm -f $JAR
    curl -s -c $JAR -b $JAR $URL/stubs/SignIn.aspx > $PAGE
    post -d "txtUserID=$1&txtGroupID=$2&btnSignIn=Sign+in" $URL/stubs/SignIn.aspx
    curl -s -i -c $JAR -b $JAR $URL/src/frmMyInfo.aspx > $PAGE
}
# clicks the menu item of that text with the postback argument the page rendered for it
tab()
{
    ARG=$(sed -n "s/.*&#39;\([^&]*\)&#39;)\">$1<.*/\1/p" $PAGE)
    post -d "__EVENTTARGET=MnuMyInfo&__EVENTARGUMENT=$ARG" $URL/src/frmMyInfo.aspx
}
# restarts the site with Web.config as it was but for the given keys and values
setting()
{
    cp obj/Web.config.orig Web.config
    while [ $# -gt 1 ]; do
        sed -i "s|key=\"$1\" value=\"[^\"]*\"|key=\"$1\" value=\"$2\"|" Web.config
        shift 2
    done
    ./start.sh > obj/start.log
}
sql()
{
    mysql WEBADMIN -e "$1"
}
begin()
{
    NAME=$1
    OK=1
}
has()
{
    grep -qE -- "$1" $PAGE || { OK=0; echo "    missing: $1"; }
}
lacks()
{
    ! grep -qE -- "$1" $PAGE || { OK=0; echo "    unexpected: $1"; }
}
items()
{
    [ "$(grep -o '<li><a class="level1' $PAGE | wc -l)" = "$1" ] || { OK=0; echo "    not $1 menu items"; }
}
finish()
{
    if [ $OK = 1 ]; then PASS=$((PASS + 1)); echo "ok   $NAME"; else FAIL=$((FAIL + 1)); echo "FAIL $NAME"; fi
}
#endregion

#region Jobs
begin "viewing my details"
signin INV1 GRP1
has 'id="lblClientId">INV1<'
has 'id="lblGroupId">GRP1<'
has 'id="lblFName">Asha<'
has 'id="lblLName">Rao<'
has 'id="lblPAN">ABCDE1234F<'
has 'id="lblOccupation">Engineer<'
has 'id="lblDOB">05-Mar-1990<'
has 'id="lbl2ndAppFName">Ravi<'
has 'id="lbl3rdAppPAN">LMNOP1111Z<'
has 'id="lblGuardianFName">Gopal<'
tab "Contact Details"
has 'id="usrContact_lblAdd1">12 Lake Road<'
has 'id="usrContact_lblPin">560001<'
has 'id="usrContact_lblEmail">asha@example.com<'
tab "Nominee Details"
has 'id="lblNomineeFName">Kiran<'
has 'id="lblNomineeRelation">Son<'
finish

begin "bank details"
signin INV1 GRP1
tab "Bank Details"
has '<td>State Bank</td><td>111222333</td><td>Savings</td><td>&nbsp;--</td><td>Mumbai</td><td>SBIN0001</td><td>400002001</td><td>Yes</td>'
has '<td>Canara Bank</td><td>444555666</td><td>Current</td><td>Fort</td><td>Pune</td><td>CNRB0002</td><td>411015002</td><td>No</td>'
finish

begin "mutual fund contact details"
signin INV1 GRP1
tab "Contact Details"
has '<td>Alpha Mutual Fund</td><td>F-1001</td><td>asha@example.com</td><td>9800000001</td>'
lacks 'Beta Mutual Fund'
finish

begin "switching tabs"
signin INV1 GRP1
tab "Payment Details"
has 'id="lblPaymentMech">NEFT<'
lacks 'id="lblClientId"'
tab "Personal Details"
has 'id="lblClientId">INV1<'
lacks 'id="lblPaymentMech"'
finish
#endregion

#region Rules
begin "payment mechanism: names, code row, CAMS mechanism"
for ROW in ":Default:" "C:Cheque:" "D:Direct Credit:" "N:NEFT:NEFT Code" "R:RTGS:RTGS Code" "E:ECS:MICR Code"; do
    IFS=: read -r CODE MECH CAPTION <<< "$ROW"
    sql "UPDATE tblUserDetails SET sPAYMEC = '$CODE', sUSERCAMSPAYMEC = IF('$CODE' = 'C', 'CHEQUE', 'cheque') WHERE sUserId = 'INV1'"
    signin INV1 GRP1
    tab "Payment Details"
    has "id=\"lblPaymentMech\">$MECH<"
    if [ -n "$CAPTION" ]; then
        has "id=\"lblPayMechCode\" style=\"display:;\">$CAPTION<"
        has 'id="lblPayMechCodeVal" style="display:;">HDFC0001<'
    else
        has 'id="lblPayMechCode" style="display:none;"'
        has 'id="lblPayMechCodeVal" style="display:none;"><'
    fi
    if [ "$CODE" = C ]; then has 'id="lblUserCAMSPayMech">Cheque<'; else has 'id="lblUserCAMSPayMech">AutoMapping<'; fi
done
finish

begin "form 60 and KYC flags"
signin INV1 GRP1
has 'id="lbl1stAppFrm60">Yes<'
has 'id="lbl2ndAppFrm60">No<'
has 'id="lbl3rdAppFrm60"><'
has 'id="lblKYCFlag">Yes<'
finish

begin "dates of birth"
signin INV1 GRP1
has 'id="lblGuardianDOB">15-Nov-1965<'
tab "Nominee Details"
has 'id="lblNomineeDOB">01-Dec-2010<'
sql "UPDATE tblUserDetails SET SADOB = '05031990' WHERE sUserId = 'INV1'"
signin INV1 GRP1
has 'id="lblDOB"><'
signin "O'Neil\\" GRP2
has 'id="lblGuardianDOB"><'
finish

begin "a quote and a backslash in the user id"
signin "O'Neil\\" GRP2
has 'id="lblFName">Bina<'
finish

begin "error paths: no user row, failing query"
signin GHOST GRP1
has 'id="lblClientId"><'
tab "Contact Details"
has '<td>Beta Mutual Fund</td>'
: > $LOG
sql "DROP PROCEDURE stp_GetUserDetails"
signin INV1 GRP1
mysql WEBADMIN < db/schema.sql
has 'id="lblClientId"><'
tab "Contact Details"
has '<td>Alpha Mutual Fund</td>'
grep -q '| ViewDetails | .*stp_GetUserDetails does not exist' $LOG || { OK=0; echo "    no log line"; }
finish
#endregion

#region Settings
begin "settings trim the menu"
setting MF_ACTIVE_STATUS false
signin INV1 GRP1
items 3
has 'width:450px'
lacks 'Nominee Details|Payment Details'
tab "Contact Details"
has 'id="tbMFDetails" style="display:none;"'
setting MF_ACTIVE_STATUS false UD_VIEW_BANKDETAILS OFF
signin INV1 GRP1
items 2
lacks 'Bank Details'
finish

begin "not legacy"
setting IS_LEGACY_WEBADMIN N
signin INV1 GRP1
has '^Location: .*/UserInfo/frmCreateUser\.aspx\?mode=V'
finish
#endregion

echo "$PASS passed, $FAIL failed"
[ $FAIL = 0 ]
