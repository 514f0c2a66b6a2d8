using UnityEngine;

/// <summary>
/// Marks a field as shown for reading only in the inspector.
/// </summary>
public class ReadOnlyAttribute : PropertyAttribute
{
}
