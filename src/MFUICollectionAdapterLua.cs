/*
 * Forwards each adapter hook to the function of the same name in a Lua table, passing the table
 * itself as the first argument. When the table lacks a function, the hook falls back to the base
 * adapter's default result.
 */
using CommonUI.Node;
using SLua;

public class MFUICollectionAdapterLua : MFUICollectionAdapter<object>{
	
	private LuaTable lua;
	
	public MFUICollectionAdapterLua(LuaTable lua){
		this.lua = lua;
	}
	
	public override DisplayNode CreateItem(){
		// The function is looked up on every call, so the Lua side can add or replace it at any
		// time.
		LuaFunction func = lua["CreateItem"] as LuaFunction;
		if(func != null){
			object node = func.call(lua);
			return node as DisplayNode;
		}
		return null;
	}
	
	public override void ParseData(DisplayNode item, object data, int dataIndex){
		LuaFunction func = lua["ParseData"] as LuaFunction;
		if(func != null){
			func.vcall(lua, item, data, dataIndex);
		}
	}
	
	public override int Compare(object item1, object item2){
		LuaFunction func = lua["Compare"] as LuaFunction;
		if(func != null){
			// Lua numbers arrive as double and are truncated toward zero, so 2.9 becomes 2 and
			// -0.5 becomes 0; a null result counts as equal.
			object index = func.call(lua, item1, item2);
			if(index != null){
				double r = (double)index;
				return (int)r;
			}
		}
		return 0;
	}
	
	public override DisplayNode GetClickableNode(DisplayNode item){
		LuaFunction func = lua["GetClickableNode"] as LuaFunction;
		if(func != null){
			object node = func.call(lua, item);
			// A nil result keeps the whole item as the clickable node, as the base adapter does.
			if(node != null){
				return node as DisplayNode;
			}
		}
		return item;
	}
	
	public override void OnSelect(DisplayNode item, int index){
		LuaFunction func = lua["OnSelect"] as LuaFunction;
		if(func != null){
			func.vcall(lua, item, index);
		}
	}
	
	public override void OnUnSelect(DisplayNode item, int index){
		LuaFunction func = lua["OnUnSelect"] as LuaFunction;
		if(func != null){
			func.vcall(lua, item, index);
		}
	}

	public override DisplayNode CreateMoreButton(out DisplayNode clickableNode) {
		LuaFunction func = lua["CreateMoreButton"] as LuaFunction;
		if(func != null){
			object node = func.call(lua);
			if(node != null){
                DisplayNode n = node as DisplayNode;
                // The out node is null on every path, so no clickable part is handed back.
                clickableNode = null;
                return n;
			}
		}
		clickableNode = null;
		return null;
	}
}
