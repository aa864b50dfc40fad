// Plays BepInEx and Unity: clicks the buttons named on standard input, prints the screen.
#:project ../TwitchChatSpawner.csproj
using ElraTia.TwitchChatSpawner;
using FistVR;
using talroZa;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

// Starts the plugin, then drives the first ArmorSwitchPanel found: each input line names a panel
// field, which is clicked if it is an interactable Button, and the screen is printed afterwards.
new GameObject("BepInEx").AddComponent<TwitchChatSpawnerPlugin>();
var panel = Object.FindObjectsOfType<ArmorSwitchPanel>()[0];
// The first pass uses an empty line, so it only prints the starting screen; the loop ends when
// input returns null.
for (var line = ""; line != null; line = Console.ReadLine())
{
    if (typeof(ArmorSwitchPanel).GetField(line)?.GetValue(panel) is Button { interactable: true } button) button.onClick.Invoke();
    foreach (var text in Object.FindObjectsOfType<Text>()) if (text.text != "") Console.WriteLine(text.text.Replace('\n', ' '));
    foreach (var sosig in Object.FindObjectsOfType<Sosig>()) Console.WriteLine($"{sosig.gameObject.name} IFF {sosig.IFF} {sosig.Armor}");
    Console.WriteLine();
}
