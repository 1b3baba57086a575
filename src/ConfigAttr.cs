using System;

/// <summary>
/// Marks whether a class is exported to the scripts' configuration (EXPORT = false keeps it out).
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class ConfigAttr : Attribute
{
    public bool EXPORT = true;
}
