/*
 * Attribute that stores an optional UserData object given at construction.
 */
using UnityEngine;
using System;

public class NGUIExtraCallbackAttribute : Attribute
{
    public NGUIExtraCallbackAttribute(object userData = null)
    {

        UserData = userData;
    }
    public object UserData { get; set; }
}
