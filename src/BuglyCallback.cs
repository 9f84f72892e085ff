/*
 * Subclasses handle a Unity log message with its stack trace and type.
 */
using UnityEngine;

public abstract class BuglyCallback
{
    public abstract void  OnApplicationLogCallbackHandler(string condition, string stackTrace, LogType type);
}
