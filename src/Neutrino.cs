/*
 * Every instance registers itself with GameDebug's weak tracking set when constructed.
 */
using UnityEngine;

public class Neutrino 
{
    public Neutrino()
    {
        GameDebug.Add(this);
    }
}
