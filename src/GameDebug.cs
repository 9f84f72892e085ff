/*
 * Tracks registered objects through weak references in one locked static set, so tracking does not
 * keep them alive. Add registers objects, and the static methods count, prune, or dump the live
 * entries as sorted type/content lines to a file. WriteMethod runs collect, prune, count and dump
 * in that order.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;
using System.IO;

public class GameDebug : MonoBehaviour
{
    [DebugButton]
    public bool GC;
    [DebugButton]
    public bool Count;
    [DebugButton]
    public bool Clear;
    [DebugButton]
    public bool Details;
    [DebugButton]
    public bool Write;

    /// <summary>
    /// WeakReference uses reference equality, so adding the same object twice creates two entries.
    /// </summary>
    private static readonly HashSet<WeakReference> _instances = new HashSet<WeakReference>();

    public static void Add(object obj)
    {
        lock (_instances)
        {
            _instances.Add(new WeakReference(obj));
        }
    }

    public static void GCMethod()
    {
        System.GC.Collect();
    }

    public static void CountMethod()
    {
        lock (_instances)
        {
            // Includes entries whose targets were already collected, until ClearMethod prunes
            // them.
            Debug.Log(_instances.Count);
        }
    }

    public static void ClearMethod()
    {
        lock (_instances)
        {
            _instances.RemoveWhere(t => !t.IsAlive);
        }
    }

    public static void DetailsMethod()
    {
        lock (_instances)
        {
            var objs = _instances
                .Select(t => t.Target)
                .Where(t => t != null)
                .ToArray();

            var infos = objs.Select(obj =>
                string.Format("type={0},content={1}", obj.GetType().FullName, obj))
                .ToList();

            infos.Sort();
            Directory.CreateDirectory("d:/My Documents/Downloads/temp/");
            // The file name is only the current millisecond, 0 to 999, so an equal value replaces
            // an earlier file.
            File.WriteAllLines("d:/My Documents/Downloads/temp/" + DateTime.Now.Millisecond, infos.ToArray());
        }
    }

    public static void WriteMethod()
    {
        lock (_instances)
        {
            System.GC.Collect();
            _instances.RemoveWhere(t => !t.IsAlive);

            Debug.Log(_instances.Count);

            var infos = _instances.Select(t => t.Target).Where(obj => obj != null).Select(obj =>
                string.Format("type={0},content={1}", obj.GetType().FullName, obj))
                .ToList();
            infos.Sort();
            Directory.CreateDirectory("d:/My Documents/Downloads/temp/");
            File.WriteAllLines("d:/My Documents/Downloads/temp/" + DateTime.Now.Millisecond, infos.ToArray());
        }
    }
}
