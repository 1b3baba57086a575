// Stand-in for the game server's own side (the server behind the IceManager plug-in, IceManager.c): NOT an API of
// the plug-in. It is the host API through which the start program and the tests play the server's part on the
// latest session: pushes to the servants the client registered, a refused connection, a lost connection, a one-time
// answer.
using System.Runtime.InteropServices;

namespace IceManager
{
	public static class GameServer
	{
		const string Dll = "IceManager";

		[DllImport(Dll, CallingConvention = CallingConvention.Cdecl)]
		static extern int Server_push(string target, string operation, [MarshalAs(UnmanagedType.LPUTF8Str)] string values);

		[DllImport(Dll, CallingConvention = CallingConvention.Cdecl)]
		static extern void Server_refuse(string exceptionName);

		[DllImport(Dll, CallingConvention = CallingConvention.Cdecl)]
		static extern int Server_drop();

		[DllImport(Dll, CallingConvention = CallingConvention.Cdecl)]
		static extern void Server_answer(string name, [MarshalAs(UnmanagedType.LPUTF8Str)] string values);

		/// <summary>
		/// Pushes operation to the servant registered under target as its facet, else as its name, with the values
		/// (lines of a reply file) as arguments; the client's next session update dispatches it. False when the
		/// session is not connected or holds no such servant.
		/// </summary>
		public static bool Push(string target, string operation, string values)
		{
			return Server_push(target, operation, values) != 0;
		}

		/// <summary>The next connection attempt fails with that Ice exception (default Ice::ConnectionRefusedException).</summary>
		public static void Refuse(string exceptionName)
		{
			Server_refuse(exceptionName);
		}

		/// <summary>
		/// The next call of name ("facet.operation", or "operation" for a proxy without facet) is answered with the
		/// values (lines of a reply file; "exception &lt;type id&gt;" first makes it a user exception), once.
		/// </summary>
		public static void Answer(string name, string values)
		{
			Server_answer(name, values);
		}

		/// <summary>The connection is lost: the session's refresh fails with Ice::ConnectionLostException. False when not connected.</summary>
		public static bool Drop()
		{
			return Server_drop() != 0;
		}
	}
}
