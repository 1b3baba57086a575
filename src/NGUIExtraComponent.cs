/*
 * Lifecycle base for the NGUIExtra widgets: Awake runs initialize once, and Start runs starting,
 * which logs an error if initialization never happened. OnDestroy runs terminate only when
 * initialized. The Visible setter activates or deactivates the object and passes the change to
 * nested components through onVisible.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// 继承MonoBehaviour
// 代表游戏对象(生命周期组件)

[AddComponentMenu("NGUIExtra/Component")]
public class NGUIExtraComponent : MonoBehaviour 
{
	// 已初始化
	protected bool isInitialized = false;
	// 多语言已更新
	protected bool i18nUpdated = false;

	// 是否可见
	protected bool isVisible = true;
	protected Transform cachedTr;
	protected GameObject cachedGo;

    public bool IsVisible
    {
        get {
            // False whenever the object is inactive in the hierarchy, whatever isVisible holds.
            return this.gameObject.activeInHierarchy ? isVisible : false;
        }
    }

    public Transform CachedTr
    {
        get
        {
            if (cachedTr == null)
            {
                cachedTr = transform;
            }
            return cachedTr;
        }
    }

    public GameObject CachedGo
    {
        get
        {
            if (cachedGo == null)
            {
                cachedGo = gameObject;
            }
            return cachedGo;
        }
    }

    public bool Visible
    {
        set
        {
            // The first set always applies, even when it equals the current flag; later sets with
            // an unchanged value do nothing.
            if (!_firstSetVisible &&  isVisible == value)
            {
                return;
            }
            _firstSetVisible = false;
            
            isVisible = value;
            CachedGo.SetActive(isVisible);

            onVisible(value );    
        }
    }

	protected virtual void initialize()
	{
		isInitialized = true;
	}

	protected virtual void starting()
	{
		if (!isInitialized)
		{
			Debuger.LogError(string.Format("\"{0}\" is starting but not initialized.", name));
		}
	}

	protected virtual void terminate()
	{
		if (isInitialized)
		{
			isInitialized = false;
		}
	}

    internal virtual void onVisible(bool visible)
    {
        _onVisibleChanged();
    }

	void Awake()
	{
		if (!isInitialized)
			initialize();
	}

	void Start()
	{
		starting();
	}

	void OnDestroy()
	{
		if (isInitialized)
			terminate();
	}

   
    bool _firstSetVisible = true;
    /// <summary>
    /// Walks the subtree breadth-first from this transform. At each descendant holding an
    /// NGUIExtraComponent, it calls that component's onVisible with this IsVisible and does not
    /// descend further, since that component's default onVisible handles its own subtree in turn.
    /// </summary>
    private void _onVisibleChanged()
    {

        Queue<Transform> tq = new Queue<Transform>();
        tq.Enqueue(this.CachedTr);
        while (tq.Count > 0)
        {
            Transform t = tq.Dequeue();
            if (t == null) continue;

            NGUIExtraComponent component = t.GetComponent<NGUIExtraComponent>();
            if (component != null && component != this)
            {
                component.onVisible(this.IsVisible );
                continue;
            }
            foreach (Transform tr in t)
            {
                tq.Enqueue(tr);
            }
            
        }
    }
}
