/*
 * Feeds each argument to GameDebug.Add, then treats every line read from standard input as the
 * clicked label, so any DebugButton-marked GameDebug field with that name runs its method through
 * DebugButtonDrawer.
 */
using System;
using UnityEditor;
using UnityEngine;

public class Program
{
    public static void Main(string[] args)
    {
        foreach (var arg in args)
        {
            GameDebug.Add(arg);
        }
        var kept = new Neutrino();
        // Drop leaves its Neutrino unreferenced, while kept stays referenced until the KeepAlive
        // at the end.
        Drop();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            GUI.clicked = line;
            foreach (var field in typeof(GameDebug).GetFields())
            {
                if (field.IsDefined(typeof(DebugButton), false))
                {
                    new DebugButtonDrawer { fieldInfo = field }.OnGUI(new Rect(), new SerializedProperty(), new GUIContent { text = field.Name });
                }
            }
        }
        GC.KeepAlive(args);
        GC.KeepAlive(kept);
    }

    static void Drop()
    {
        new Neutrino();
    }
}
