// Stand-in for the fracturing asset: the scripts only look these components up, so both are empty.
using UnityEngine;

/// <summary>
/// Marks the pre-fractured copy of an object, whose children are its chunks.
/// </summary>
public class FracturedObject : MonoBehaviour
{
}

/// <summary>
/// Marks one chunk of a FracturedObject.
/// </summary>
public class FracturedChunk : MonoBehaviour
{
}
