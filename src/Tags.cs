/// <summary>
/// The tags that scripts compare game objects against.
/// </summary>
public static class Tags
{
    public const string Player = "Player";
}
