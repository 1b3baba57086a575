//CSLuaClass
using CommonUI.Node;

public abstract class MFUICollectionAdapter<T>{
	
	/// <summary>
	/// Returns a new node for one item; the collection disposes it when it rebuilds.
	/// </summary>
	public abstract DisplayNode CreateItem();
	
	protected MFUICollectionAdapter(){
	}
	
	public virtual void ParseData(DisplayNode item, T data, int dataIndex){
	}
	
	/// <summary>
	/// Returning 0 for every pair gives no defined order, because List.Sort is not stable.
	/// </summary>
	public virtual int Compare(T item1, T item2){
		return 0;
	}
	
	public virtual DisplayNode GetClickableNode(DisplayNode item){
		return item;
	}
	
	public virtual void OnSelect(DisplayNode item, int index){
	}
	
	public virtual void OnUnSelect(DisplayNode item, int index){
	}
	
	/// <summary>
	/// Returns no button by default; MFUIVPageGrid throws if this returns null while HasMore is
	/// set.
	/// </summary>
	public virtual DisplayNode CreateMoreButton(out DisplayNode clickableNode) {
		clickableNode = null;
		return null;
	}
}
