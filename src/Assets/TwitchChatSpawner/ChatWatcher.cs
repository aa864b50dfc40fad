/*
 * Holds the selection state that the ArmorSwitchPanel buttons change through the public methods:
 * the friendly outfit, enemy template and enemy outfit indexes, the random toggle and the last
 * status. Awake builds one GameObject per panel field and binds the panel. LoadDefinition must run
 * before any step, apply or spawn, because those read the definition. Each change ends in Refresh,
 * which pushes the state to the panel.
 */
using FistVR;
using UnityEngine;
using UnityEngine.UI;

namespace talroZa;

public class ChatWatcher : MonoBehaviour
{
    private ChatSpawner definition;
    private ArmorSwitchPanel panel;
    private int friendly, enemyType, enemy;
    private bool randomArmor;
    private string status = "";

    private void Awake()
    {
        panel = gameObject.AddComponent<ArmorSwitchPanel>();
        // Each public panel field gets its own GameObject with a Text; fields of type Button get a
        // Button on that object instead, and the Text serves as its label.
        foreach (var field in typeof(ArmorSwitchPanel).GetFields())
        {
            var view = new GameObject(field.Name);
            var label = view.AddComponent<Text>();
            field.SetValue(panel, field.FieldType == typeof(Button) ? view.AddComponent<Button>() : label);
        }
        panel.Bind(this);
        Refresh();
    }

    public void LoadDefinition(string path)
    {
        definition = new ChatSpawner(File.ReadAllLines(path));
        Refresh();
    }

    public void StepFriendlyArmor(int step) => Step(ref friendly, step, definition.GetFriendlyOutfitCount());
    public void StepEnemyArmor(int step) => Step(ref enemy, step, definition.GetEnemyOutfitCount(enemyType));

    public void StepEnemyTemplate(int step)
    {
        // Resets the enemy outfit index so it cannot point past the new template's outfit list.
        enemy = 0;
        Step(ref enemyType, step, definition.GetEnemyTemplateCount());
    }

    public void ToggleRandomArmor()
    {
        randomArmor = !randomArmor;
        Refresh();
    }

    public void ApplyFriendlyArmorToAll() => Apply(true, definition.GetFriendlyOutfitName(friendly));
    public void ApplyEnemyArmorToAll() => Apply(false, definition.GetEnemyOutfitName(enemyType, enemy));
    public void SpawnFriendlyFromCurrentFile() => Spawn(definition.GetFriendlyTemplateName(), 0, definition.GetFriendlyOutfitName(friendly));
    public void SpawnEnemyFromCurrentFile() => Spawn(definition.GetEnemyTemplateName(enemyType), 1, definition.GetEnemyOutfitName(enemyType, enemy));

    private void Step(ref int index, int step, int count)
    {
        // Adding count keeps a step of -1 non-negative: index 0 with count 3 gives (0 - 1 + 3) % 3
        // = 2. A count of 0 throws.
        index = (index + step + count) % count;
        Refresh();
    }

    /// <summary>
    /// With random armor on, each call draws a fresh outfit, so the sosigs in one Apply may each
    /// get a different one.
    /// </summary>
    private string Outfit(string chosen) => randomArmor ? definition.GetRandomOutfitName() : chosen;

    private void Apply(bool friendlies, string outfit)
    {
        // IFF 0 counts as friendly; any other value counts as enemy.
        var sosigs = FindObjectsOfType<Sosig>().Where(sosig => (sosig.IFF == 0) == friendlies).ToList();
        sosigs.ForEach(sosig => sosig.Armor = Outfit(outfit));
        Refresh($"Armor put on {sosigs.Count} sosigs");
    }

    private void Spawn(string template, int iff, string outfit)
    {
        var sosig = new GameObject(template).AddComponent<Sosig>();
        sosig.IFF = iff;
        sosig.Armor = Outfit(outfit);
        Refresh($"Spawned {template} in {sosig.Armor}");
    }

    /// <summary>
    /// A null message keeps the previous status.
    /// </summary>
    private void Refresh(string message = null) => panel.Refresh(definition, friendly, enemyType, enemy, status = message ?? status, randomArmor);
}
