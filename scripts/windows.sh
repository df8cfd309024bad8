# Sourced by start.sh and test.sh: a stand-in for the Windows folder (%windir%, bin/windows), made
# here, no files committed. Its fonts/cour.TTF and courbd.TTF, which the PDF exports embed, are
# links to Liberation Mono Regular and Bold (Debian's fonts-liberation, metric-compatible with
# Courier New); its zoneinfo is the system's zone data plus "India Standard Time" (Asia/Kolkata),
# which Mono's TimeZoneInfo finds by that id through TZDIR.
export windir="$PWD/bin/windows"
mkdir -p "$windir/fonts" "$windir/zoneinfo"
ln -sf /usr/share/fonts/truetype/liberation/LiberationMono-Regular.ttf "$windir/fonts/cour.TTF"
ln -sf /usr/share/fonts/truetype/liberation/LiberationMono-Bold.ttf "$windir/fonts/courbd.TTF"
ln -sf /usr/share/zoneinfo/* "$windir/zoneinfo/"
ln -sf /usr/share/zoneinfo/Asia/Kolkata "$windir/zoneinfo/India Standard Time"
export TZDIR="$windir/zoneinfo"
