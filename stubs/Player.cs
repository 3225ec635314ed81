// Plain stand-in for the game's Player: only the members that Plugin calls.
using System.Runtime.CompilerServices;

public class Player(string name)
{
    public string GetPlayerName() => name;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnSpawned()
    {
    }
}
