/*
 * Extends Transform, Vector3 and GameObject for effect code. The helpers set the sign of x scale,
 * reset local transforms, test a z angle against a range, and place positions with z mapped as 20
 * - z. They also do Unity-aware null checks, filter assets that may be unloaded, set animation
 * culling, estimate how long effects last, and change layers recursively.
 */
using UnityEngine;
using System;

public static class TransformExtensions
{
    /// <summary>
    /// 设置X方向的朝向
    /// </summary>
    public static void SetScaleSymbolX(this Transform t, bool isPlus)
    {
        Vector3 v3 = t.localScale;
        // With x scale 2, isPlus false gives -2; an x of -2 stays -2, so repeated calls are
        // stable.
        v3.x = isPlus ? Mathf.Abs(v3.x) : -Mathf.Abs(v3.x);
        t.localScale = v3;
    }

    /// <summary>
    /// 还原父物体下的所有属性
    /// </summary>
    public static void NormalizeReferParent(this Transform t)
    {
        //基于父亲的对齐
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
    }

    public static bool IsZInRange(this Vector3 v3, float min, float max)
    {
        float temp;
        // Swaps the bounds so their order does not matter.
        if (min > max)
        {
            temp = min;
            min = max;
            max = temp;
        }


        // Wraps z into [0,360): -30 becomes 330, which lies in 300..350. Bounds outside 0..360 can
        // therefore never match past the wrap.
        temp = v3.z % 360;
        if (temp < 0)
        {
            temp += 360;
        }

        return temp >= min && temp <= max;

    }
	
	public static void ExtFreshPosition(this Transform t, float x, float y, float z)
	{
		Vector3 v3 = t.position;
		v3.x = x;
		v3.y = y;
		// Depth is stored mirrored around 20: z 5 becomes 15.
		v3.z = 20 - z;
		t.position = v3;
	}
	
	public static void ExtFreshPosition(this Transform transform, Vector3 positon)
	{
		transform.position = positon;
	}
	
	/// <summary>
	/// This uses UnityEngine.Object's == overload, so destroyed objects count as null, unlike the
	/// System.Object version in StringExtensions.
	/// </summary>
	public static bool IsNull(this UnityEngine.Object obj)
    {
        return obj == null;
    }

    public static bool IsNotNull(this UnityEngine.Object obj)
    {
        return !IsNull(obj);
    }

    public static bool IsGameObject(this UnityEngine.Object obj)
    {
        return obj is GameObject;
    }
    /// <summary>
    /// GameObject obj、MonoBehaviour obj、AssetBundle除外
    /// </summary>
    public static bool IsCanUnloadAsset(this UnityEngine.Object obj)
    {
        // Only loose assets such as textures or materials pass. Null values, GameObjects, any
        // Component and AssetBundles return false.
        if (IsNull(obj) || IsGameObject(obj) || obj is Component || obj is AssetBundle)
        {
            return false;
        }
        return true;
    }
    #region ChangeAnimationCullingType

    /// <summary>
    /// 改变所有动画组件的自动裁剪模式
    /// </summary>
    public static void ChangeAnimationCullingType(this GameObject target)
    {
        if (IsNull(target)) return;

        // The true argument includes inactive children.
        Animation[] animations = target.GetComponentsInChildren<Animation>(true);
        foreach (Animation anim in animations)
        {
            anim.cullingType = AnimationCullingType.BasedOnRenderers;
        }
    }
    #endregion
    #region GetLifeTime
    /// <summary>
    /// 计算物体生命时常
    /// </summary>
    public static float GetLifeTime(this GameObject target)
    {
        float time = 0;

        ParticleSystem[] particleSystems = target.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem particle in particleSystems)
        {
            // Takes the largest duration plus start delay among playing particle systems, then the
            // largest clip length among playing animations. Inactive children are skipped, and the
            // result is 0 if nothing is playing.
            if (particle.isPlaying && time < (particle.duration + particle.startDelay))
            {
                time = particle.duration + particle.startDelay;
            }
        }

        Animation[] animations = target.GetComponentsInChildren<Animation>();
        foreach (Animation anim in animations)
        {
            if (anim.isPlaying && anim.clip != null && time < anim.clip.length)
            {
                time = anim.clip.length;
            }
        }
        Debug.Log(target.name + "calcular lifeTime ="  +time);
        return time;
    }
    #endregion

    public static void ChangeLayer(this GameObject target, int layer)
    {
        if (IsNull(target)) return;

        target.layer = layer;

        // Iterating a Transform visits its direct children, and the recursion covers every
        // descendant.
        foreach (Transform t in target.transform)
        {
            ChangeLayer(t.gameObject, layer);
        }
    }
}
