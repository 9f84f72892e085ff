// Stands in for the Unity editor: only the members this project calls.
using System;
using System.Reflection;
using UnityEngine;

namespace UnityEditor
{
    public class CustomPropertyDrawer : Attribute
    {
        public CustomPropertyDrawer(Type type)
        {
        }
    }

    public class SerializedProperty
    {
    }

    public abstract class PropertyDrawer
    {
        public FieldInfo fieldInfo;

        public abstract void OnGUI(Rect position, SerializedProperty property, GUIContent label);
    }
}
