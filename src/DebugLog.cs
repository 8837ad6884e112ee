/*
 * Marks the object GameConfig keeps across scenes when showDebug is on; it holds no behaviour of its own.
 */
using UnityEngine;

public class DebugLog : MonoBehaviour
{
}
