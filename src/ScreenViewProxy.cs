/*
 * A named factory for screen views; the generic proxy creates a GameObject with the proxy's name
 * under the parent's transform and adds a T component to it.
 */
using UnityEngine;

public interface IScreenViewProxy
{
	ScreenView CreateView(ScreenView parent);
    string name { get; }
}

public class ScreenViewProxy<T> : IScreenViewProxy where T:ScreenView
{

    public ScreenViewProxy(string name)
    {
        this.name = name;        
    }

	public string name {get;private set;}

    public virtual ScreenView CreateView(ScreenView parent)
    {
        var obj = new GameObject(name);
        obj.transform.parent = parent.gameObject.transform;
        return obj.AddComponent<T>();
    }
}
