// Stand-in for the Unity editor: one empty type, only so that `using UnityEditor;` compiles.
namespace UnityEditor
{
    /// <summary>
    /// The editor is not part of a running game.
    /// </summary>
    public class Editor
    {
    }
}
