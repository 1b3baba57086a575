/*
 * Forwards each incoming Ice dispatch to a Lua function with the operation name and stream, and
 * always returns 0.
 */
using SLua;
using Ice;

public class ServantLua : ServantCallback {

	private LuaFunction callback;

	public ServantLua(LuaFunction cb) {
		callback = cb;
	}
	
	public int dispatcher(string operation, Ice.BasicStream stream){
		callback.call(operation, stream);

		return 0;
	}
}
