# A case a job: lines in, last line out.
cd "$(dirname "$0")/.." && dotnet build -v q || exit 1
passed=0 failed=0
check()
{
    got=$(printf "$1" | dotnet run --no-build | tail -n 1)
    if [ "$got" = "$2" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL $1: '$got'"; fi
}
check '\n' ' x  blocks '
check 'play\nleft\n\n\n\n\n' 'Score : 10 x -10 blocks 0.6 0.6'
check 'play\n\n\n\n\n\n\n\n\n\n\n' 'Score : 20 x 0 blocks 0.6 0.6 0.8 0.8'
check "play$(printf '\\n%.0s' {1..330})hit\noff\n\n" 'Score : 1710 x 0 blocks  GAME OVER'
check 'play\n\n\n\n\n\noff\n' 'Score : 10 x 0 blocks '
check 'play\nhit\n\n\n\n\n\nhit\nright\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n' 'Score : 10 x 0 blocks 0.6 0.6 GAME OVER'
check 'play\n\n\n\n\n\nhit\nrestart\nleft\n' 'Score : 0 x -10 blocks '
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
