/*
 * Draws a DebugButton field as a button with the caller's label; a click invokes the static,
 * parameterless method named after the field plus "Method".
 */
using UnityEditor;
using UnityEngine;

[CustomPropertyDrawer(typeof(DebugButton))]
public class DebugButtonDrawer : PropertyDrawer
{
    public override void OnGUI(Rect position, SerializedProperty property, GUIContent label)
    {
        if (GUI.Button(position, label))
        {
            fieldInfo.DeclaringType.GetMethod(fieldInfo.Name + "Method").Invoke(null, null);
        }
    }
}
