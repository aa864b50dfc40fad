/*
 * A Unity UI panel that forwards button clicks to a ChatWatcher and redraws its labels and button
 * states from values the caller passes in. Bind wires the buttons once, and Refresh is then called
 * with the current selection indices, status text and random-armor flag. Labels show "Loading..."
 * until a ChatSpawner definition is passed. The panel keeps no selection state of its own.
 */
using UnityEngine;
using UnityEngine.UI;

namespace talroZa;

public class ArmorSwitchPanel : MonoBehaviour
{
    public Text FriendlySelection, EnemyTypeSelection, EnemySelection, Status;
    public Button PreviousFriendly, NextFriendly, PreviousEnemyType, NextEnemyType, PreviousEnemy, NextEnemy;
    public Button ApplyFriendly, ApplyEnemy, SpawnFriendly, SpawnEnemy, RandomArmorToggle;
    private ChatWatcher watcher;

    public void Bind(ChatWatcher owner)
    {
        // A second Bind call returns here, so no duplicate listeners are added that would step a
        // selection twice per click; a later owner is ignored.
        if (watcher != null) return;
        watcher = owner;
        PreviousFriendly.onClick.AddListener(() => watcher.StepFriendlyArmor(-1));
        NextFriendly.onClick.AddListener(() => watcher.StepFriendlyArmor(1));
        PreviousEnemyType.onClick.AddListener(() => watcher.StepEnemyTemplate(-1));
        NextEnemyType.onClick.AddListener(() => watcher.StepEnemyTemplate(1));
        PreviousEnemy.onClick.AddListener(() => watcher.StepEnemyArmor(-1));
        NextEnemy.onClick.AddListener(() => watcher.StepEnemyArmor(1));
        ApplyFriendly.onClick.AddListener(watcher.ApplyFriendlyArmorToAll);
        ApplyEnemy.onClick.AddListener(watcher.ApplyEnemyArmorToAll);
        SpawnFriendly.onClick.AddListener(watcher.SpawnFriendlyFromCurrentFile);
        SpawnEnemy.onClick.AddListener(watcher.SpawnEnemyFromCurrentFile);
        // RandomArmorToggle may be unassigned, and the null checks here and in Refresh let the
        // panel work without it.
        if (RandomArmorToggle != null) RandomArmorToggle.onClick.AddListener(watcher.ToggleRandomArmor);
    }

    public void Refresh(ChatSpawner definition, int friendly, int enemyType, int enemy, string status, bool randomArmor)
    {
        Status.text = status;
        FriendlySelection.text = "FRIENDLY ARMOR\n" + (definition != null ? definition.GetFriendlyOutfitName(friendly) : "Loading...");
        EnemyTypeSelection.text = "ENEMY TYPE\n" + (definition != null ? definition.GetEnemyTemplateName(enemyType) : "Loading...");
        EnemySelection.text = "ENEMY ARMOR\n" + (definition != null ? definition.GetEnemyOutfitName(enemyType, enemy) : "Loading...");
        // Random mode overwrites both armor labels set above, but the enemy type label still shows
        // the chosen template.
        if (randomArmor)
        {
            FriendlySelection.text = "FRIENDLY ARMOR\nRandom T&H outfit";
            EnemySelection.text = "ENEMY ARMOR\nRandom T&H outfit";
        }
        if (RandomArmorToggle != null) RandomArmorToggle.GetComponentInChildren<Text>().text = "RANDOM T&H ARMOR\n" + (randomArmor ? "ON" : "OFF");

        bool friends = definition != null && definition.GetFriendlyOutfitCount() > 0;
        bool enemies = definition != null && definition.GetEnemyTemplateCount() > 0;
        // Enemy outfits are counted only for the selected enemyType, and only once enemies has
        // confirmed at least one template.
        bool armors = enemies && definition.GetEnemyOutfitCount(enemyType) > 0;
        PreviousFriendly.interactable = NextFriendly.interactable = friends && !randomArmor;
        // Random mode disables stepping but keeps Apply enabled with no outfits: friends false and
        // randomArmor true still enables ApplyFriendly once a definition is loaded.
        ApplyFriendly.interactable = definition != null && (randomArmor || friends);
        PreviousEnemyType.interactable = NextEnemyType.interactable = enemies;
        PreviousEnemy.interactable = NextEnemy.interactable = armors && !randomArmor;
        ApplyEnemy.interactable = definition != null && (randomArmor || armors);
        SpawnFriendly.interactable = definition != null;
        // An enemy spawn needs at least one enemy template, while a friendly spawn only needs a
        // loaded definition.
        SpawnEnemy.interactable = enemies;
    }
}
