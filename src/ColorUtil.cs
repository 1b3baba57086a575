/*
 * Packs four channel values into one 32-bit RGBA integer, so (255, 0, 0, 255) becomes 0xFF0000FF.
 */
using System;
using UnityEngine;

public static class ColorUtil
{

    public static UInt32 toRGBA(Int32 r, Int32 g, Int32 b, Int32 a)
    {
        UInt32 color = 0;
        color |= (UInt32)(r << 24);
        color |= (UInt32)(g << 16);
        color |= (UInt32)(b << 8);
        color |= (UInt32)a;
        return color;
    }


}
