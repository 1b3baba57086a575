/*
 * Base for NGUI panels and sub-panels. It adds an Enable flag that spreads to the child controls,
 * a typed child lookup that logs when it fails, and a coroutine that changes visibility after a
 * delay.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

// SubWidget is derived from NGUIExtraComponent.
[AddComponentMenu("NGUIExtra/SubWidget")]
public class NGUIExtraSubWidget : NGUIExtraComponent
{
    protected bool enable = true;
    public bool Enable
    {
        get { return enable; }
        // Setting Enable always walks the children, even when the value does not change.
        set { enable = value; _onEnableChanged(); }
    }

    // call this method for get T by name.
    public T getChildControl<T>(string name, int mode = 0, Transform root = null) where T : Component
    {
        // The search starts at root when one is given, otherwise at this component's cached
        // transform; mode is passed straight to Util.getChildBone.
        Transform tempTransform = Util.getChildBone(root != null ? root : CachedTr, name, mode);
        if (tempTransform != null)
        {
            T T_Instance = tempTransform.GetComponent<T>();
            if (T_Instance == null)
            {
                // A found child without the requested component is logged, and null is still
                // returned.
                Debuger.LogError("Can't find \"" + name + "\" as " + typeof(T).Name + ".");
            }
            return T_Instance;
        }
        else
        {
            Debuger.LogError("Can't find \"" + name + "\".");
            return null;
        }
    }

    /// <summary>
    /// Does nothing unless run with StartCoroutine; Visible is set once, after the given number of
    /// seconds.
    /// </summary>
    protected IEnumerator delayVisible(bool show, float time)
    {
        yield return new WaitForSeconds(time);
        Visible = show;
    }

    protected override void initialize()
    {
        base.initialize();
    }
    
    protected override void terminate()
    {
        base.terminate();
    }

    /// <summary>
    /// Breadth-first walk that sets Enable on every NGUIExtraControl it reaches under this object.
    /// </summary>
    void _onEnableChanged()
    {
        // Get all children control need set its enable.
        Queue<Transform> childQueue = new Queue<Transform>();
        childQueue.Enqueue(this.transform);
        while (childQueue.Count > 0)
        {
            Transform childBone = childQueue.Dequeue();
            
            // check it was NGUIExtraControl.
            NGUIExtraControl tControl = childBone.GetComponent<NGUIExtraControl>();
            if (tControl != null)
            {
                tControl.Enable = enable;
            }

            // Check it was SubWidget.
            NGUIExtraSubWidget tWidget = childBone.GetComponent<NGUIExtraSubWidget>();

            // A nested SubWidget gets Enable through its own setter, which then walks its own
            // subtree, so its children are not queued here. The Equals(this) check keeps this root
            // from stopping the walk, so its own children are queued.
            if (tWidget != null && !tWidget.Equals(this))
            {
                tWidget.Enable = enable;
            }
            else
            {
                // Push all children to queue.
                foreach (Transform childOfChild in childBone)
                {
                    childQueue.Enqueue(childOfChild);
                }
            }
        }
    }
}
