/*
 * Parses definition lines into name arrays: the first row is the friendly template followed by its
 * outfits, and each later row is an enemy template followed by its outfits. The getters index into
 * these rows and return "None" when an index is out of range.
 */
namespace talroZa;

public class ChatSpawner
{
    private readonly List<string[]> sosigs;

    /// <summary>
    /// Splits on ':' and ',', trims each name and drops blanks, so "Grunt: Red, Blue" becomes
    /// [Grunt, Red, Blue]; lines with no names are skipped.
    /// </summary>
    public ChatSpawner(string[] lines) => sosigs = lines
        .Select(line => line.Split([':', ','], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        .Where(names => names.Length > 0).ToList();

    private string Name(int sosig, int index) => sosigs.ElementAtOrDefault(sosig)?.ElementAtOrDefault(index) ?? "None";
    private int OutfitCount(int sosig) => sosigs.ElementAtOrDefault(sosig)?.Length - 1 ?? 0;

    public string GetFriendlyTemplateName() => Name(0, 0);
    public string GetFriendlyOutfitName(int friendly) => Name(0, friendly + 1);
    public int GetFriendlyOutfitCount() => OutfitCount(0);
    public string GetEnemyTemplateName(int enemyType) => Name(enemyType + 1, 0);
    public string GetEnemyOutfitName(int enemyType, int enemy) => Name(enemyType + 1, enemy + 1);
    public int GetEnemyTemplateCount() => sosigs.Skip(1).Count();
    public int GetEnemyOutfitCount(int enemyType) => OutfitCount(enemyType + 1);
    /// <summary>
    /// Shuffles all enemy outfits by random keys and takes the first one.
    /// </summary>
    public string GetRandomOutfitName() => sosigs.Skip(1).SelectMany(names => names.Skip(1)).OrderBy(_ => Random.Shared.Next()).FirstOrDefault() ?? "None";
}
