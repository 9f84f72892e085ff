/*
 * Empty marker attribute; GameDebug tags its five bool fields with it.
 */
using UnityEngine;

public class DebugButton : PropertyAttribute
{
}
