/*
 * Lets a Lua function describe an asynchronous Ice request. beginInvoke calls the Lua action to
 * get a TaskParams holding the operation name, target proxy and argument stream, closes the
 * stream's encapsulation, then starts the remote call with this task as its callback.
 */
using UnityEngine;
using SLua;
using Ice;

public class AsyncTaskLua : AsyncTask {

	public LuaFunction action;

	public AsyncTaskLua ():base(){
	}

	public override void beginInvoke ()
	{
		status = Status.Begin;
		TaskParams args = (TaskParams)action.call();
		operation = args.operation;
		gameObject.name = operation;
		args.stream.endEncapsulation();

		asyncResult = args.proxy.beginInvoke(operation, args.stream, this);
		if((flags & TASK_FLAG_SHOWLOADING) != 0 && loading == null){
			loading = MFUI.Loading.StartLoading(0f, false);
		}
	}

	public class TaskParams{
		public string operation;
		public Ice.ObjectPrx proxy;
		public Ice.OutputStream stream;
	}


}
