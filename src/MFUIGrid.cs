/*
 * Lays out every item row by row in a fixed number of columns inside the container. The Lua
 * variant binds the grid to a Lua adapter and converts its data through GridLuaHelper.
 */
using CommonUI.Gemo;
using CommonUI.Node;
using SLua;

//CSPointLuaClass
public class MFUIGrid<T> : MFUICollection<T>{
	/// <summary>
	/// Must be above zero and set before Init, because positions are computed during Update.
	/// </summary>
	private int mColNum = 5;
	
	public MFUIGrid() : base(){
	}
	
	protected override void ShowChild(DisplayNode item, int index){
		int yIndex = index / mColNum;
		int xIndex = index % mColNum;
		// Example: with 5 columns, index 7 gives row 1 and column 2; with width 100 and x padding
		// 10, X = 2*110+10 = 230. Each item uses its own Bounds, so cells line up only when items
		// share a size.
		item.X = xIndex * (item.Bounds.width + mItemPadding.x) + mItemPadding.x;
		item.Y = yIndex * (item.Bounds.height + mItemPadding.y) + mItemPadding.y;
		
		mContainer.AddChild(item);
	}
	
	public int ColumnNum{
		get{
			return mColNum;
		}
		set{
			mColNum = value;
		}
	}
}

//CSLuaClass
public class MFUIGridLua : MFUIGrid<object>{
	public MFUIGridLua() : base(){
		
	}
	
	public void InitGrid(LuaTable lua, object data, DisplayNode container){
		base.Init(GridLuaHelper.ParseDataFromCSharp(data), new MFUICollectionAdapterLua(lua), container);
	}
	
	public void InitGridLua(LuaTable lua, LuaTable data, DisplayNode container){
		base.Init(GridLuaHelper.ParseDataFromLua(data), new MFUICollectionAdapterLua(lua), container);
	}
}
