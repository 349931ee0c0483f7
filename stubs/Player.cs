// Stand-in for the game's Player: UseStamina spends v from the player's stamina.
using System.Runtime.CompilerServices;

public class Player
{
    public static Player m_localPlayer;
    public float m_stamina = 100f;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UseStamina(float v) => m_stamina -= v;
}
