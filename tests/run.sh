# Starts the program as the README says, with two arguments, and checks what its embedded script run reports.
cd "$(dirname "$0")/.." || exit 1
out=$(dotnet run --project src -- first-argument second-argument 2>&1)
missing=""
for want in utopiat.Host.dll Produire.Core.dll Produire.WinControl.dll utopiat.Control.dll first-argument second-argument "$(head -n 1 src/ProcessTsuisekiKunNN.rdrx)"
do
	case "$out" in
		*"$want"*) ;;
		*) missing="$missing [$want]" ;;
	esac
done
beside=$(ls src/bin/Debug/net10.0/*.dll | grep -v '/ProcessTsuisekiKunNN.dll$')
if [ -z "$missing" ] && [ -z "$beside" ]
then
	echo "1 passed, 0 failed"
else
	echo "$out"
	echo "missing:$missing; runtime DLLs beside the program: $beside"
	echo "0 passed, 1 failed"
	exit 1
fi
