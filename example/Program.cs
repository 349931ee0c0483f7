// Does the host's part: BepInEx loads the plugin and calls Awake, the game spends stamina.
#:project ../GarteFen.csproj
#:property PublishAot=false
using System.Reflection;
var plugin = new GarteFen.StaminaPlusPlugin();
typeof(GarteFen.StaminaPlusPlugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(plugin, null);
var player = Player.m_localPlayer = new Player();
foreach (var cost in args)
{
    float before = player.m_stamina;
    player.UseStamina(float.Parse(cost));
    System.Console.WriteLine($"{cost}: {before - player.m_stamina}");
}
