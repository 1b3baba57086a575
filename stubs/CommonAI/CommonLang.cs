// Stand-in for the maker's helper library CommonLang (BitSet64, CommonLang.IO streams, CommonLang.Protocol
// messages, CommonLang.Xml, CommonLang.Log), written from what the game's code and the battle stand-in use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

namespace CommonLang
{
	/// <summary>64 flags in one value; default(BitSet64) has every flag clear.</summary>
	public struct BitSet64
	{
		private ulong bits;

		public bool Get(int index)
		{
			return (bits & (1UL << index)) != 0;
		}

		public void Set(int index, bool value)
		{
			if (value)
				bits |= 1UL << index;
			else
				bits &= ~(1UL << index);
		}

		public ulong Mask
		{
			get { return bits; }
			set { bits = value; }
		}
	}
}

namespace CommonLang.Log
{
	/// <summary>Base of the battle library's loggers: subclasses decide where a line goes.</summary>
	public abstract class Logger
	{
		protected abstract void Print(string text);

		public void Log(string text)
		{
			Print(text);
		}
	}
}

namespace CommonLang.Xml
{
	public static class XmlUtil
	{
		public static XmlDocument FromString(string text)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(text);
			return doc;
		}
	}
}

namespace CommonLang.IO
{
	public interface IOutputStream
	{
		void PutBool(bool v);
		void PutU8(byte v);
		void PutS32(int v);
		void PutS64(long v);
		void PutF32(float v);
		void PutF64(double v);
		void PutUTF(string v);
	}

	public interface IInputStream
	{
		bool GetBool();
		byte GetU8();
		int GetS32();
		long GetS64();
		float GetF32();
		double GetF64();
		string GetUTF();
	}

	/// <summary>Little-endian binary stream writer; a null string is written as length -1.</summary>
	public class OutputStream : IOutputStream
	{
		private readonly BinaryWriter writer;

		public OutputStream(Stream stream)
		{
			writer = new BinaryWriter(stream, Encoding.UTF8, true);
		}

		public void PutBool(bool v) { writer.Write(v); }
		public void PutU8(byte v) { writer.Write(v); }
		public void PutS32(int v) { writer.Write(v); }
		public void PutS64(long v) { writer.Write(v); }
		public void PutF32(float v) { writer.Write(v); }
		public void PutF64(double v) { writer.Write(v); }

		public void PutUTF(string v)
		{
			if (v == null)
			{
				writer.Write(-1);
				return;
			}
			byte[] data = Encoding.UTF8.GetBytes(v);
			writer.Write(data.Length);
			writer.Write(data);
		}

		public void Flush()
		{
			writer.Flush();
		}
	}

	public class InputStream : IInputStream
	{
		private readonly BinaryReader reader;

		public InputStream(Stream stream)
		{
			reader = new BinaryReader(stream, Encoding.UTF8, true);
		}

		public bool GetBool() { return reader.ReadBoolean(); }
		public byte GetU8() { return reader.ReadByte(); }
		public int GetS32() { return reader.ReadInt32(); }
		public long GetS64() { return reader.ReadInt64(); }
		public float GetF32() { return reader.ReadSingle(); }
		public double GetF64() { return reader.ReadDouble(); }

		public string GetUTF()
		{
			int len = reader.ReadInt32();
			if (len < 0)
				return null;
			return Encoding.UTF8.GetString(reader.ReadBytes(len));
		}

		public bool IsEnd
		{
			get { return reader.BaseStream.Position >= reader.BaseStream.Length; }
		}
	}
}

namespace CommonLang.Protocol
{
	/// <summary>A message a zone sends to its clients (and a recorder writes down).</summary>
	public interface IMessage
	{
	}

	/// <summary>
	/// Knows every IMessage type of the registered assemblies by full name, and writes/reads a message as its
	/// type name followed by its public fields and settable properties, in declaration order. Field values may be
	/// numbers, bools, strings, enums, RTS vectors, lists or arrays of these, or objects made of these.
	/// </summary>
	public class MessageFactoryGenerator
	{
		private readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		public void RegistAssembly(Assembly[] assemblies)
		{
			foreach (Assembly asm in assemblies)
			{
				if (asm.IsDynamic)
					continue;
				Type[] all;
				try
				{
					all = asm.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					all = e.Types;
				}
				foreach (Type t in all)
				{
					if (t != null && !t.IsAbstract && typeof(IMessage).IsAssignableFrom(t))
						types[t.FullName] = t;
				}
			}
		}

		public void RegistType(Type type)
		{
			types[type.FullName] = type;
		}

		public void WriteMessage(CommonLang.IO.IOutputStream output, IMessage msg)
		{
			output.PutUTF(msg.GetType().FullName);
			WriteObject(output, msg);
		}

		/// <summary>The next message, or an exception when its type is not registered.</summary>
		public IMessage ReadMessage(CommonLang.IO.IInputStream input)
		{
			string name = input.GetUTF();
			Type t;
			if (name == null || !types.TryGetValue(name, out t))
				throw new IOException("unknown message type " + name);
			IMessage msg = (IMessage)Activator.CreateInstance(t, true);
			ReadObject(input, msg);
			return msg;
		}

		private static List<MemberInfo> members(Type t)
		{
			List<MemberInfo> list = new List<MemberInfo>();
			foreach (MemberInfo m in t.GetMembers(BindingFlags.Public | BindingFlags.Instance))
			{
				FieldInfo f = m as FieldInfo;
				PropertyInfo p = m as PropertyInfo;
				if (f != null && !f.IsInitOnly && !f.IsLiteral && supported(f.FieldType))
					list.Add(f);
				else if (p != null && p.CanRead && p.CanWrite && p.GetSetMethod() != null
					&& p.GetIndexParameters().Length == 0 && supported(p.PropertyType))
					list.Add(p);
			}
			// Base type members first, then each type's in declaration order: the same order on both sides.
			list.Sort((a, b) =>
			{
				int c = depth(a.DeclaringType).CompareTo(depth(b.DeclaringType));
				if (c == 0)
					c = a.MetadataToken.CompareTo(b.MetadataToken);
				return c != 0 ? c : string.CompareOrdinal(a.Name, b.Name);
			});
			return list;
		}

		private static int depth(Type t)
		{
			int d = 0;
			for (; t != null; t = t.BaseType)
				d++;
			return d;
		}

		private static bool supported(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(CommonAI.RTS.Vector2))
				return true;
			if (t.IsArray)
				return supported(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
				return supported(t.GetGenericArguments()[0]);
			return t.IsClass && !typeof(Delegate).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null
				&& t.Namespace != null && !t.Namespace.StartsWith("System");
		}

		private static void WriteObject(CommonLang.IO.IOutputStream output, object obj)
		{
			foreach (MemberInfo m in members(obj.GetType()))
			{
				FieldInfo f = m as FieldInfo;
				if (f != null)
					WriteValue(output, f.FieldType, f.GetValue(obj));
				else
				{
					PropertyInfo p = (PropertyInfo)m;
					WriteValue(output, p.PropertyType, p.GetValue(obj, null));
				}
			}
		}

		private static void ReadObject(CommonLang.IO.IInputStream input, object obj)
		{
			foreach (MemberInfo m in members(obj.GetType()))
			{
				FieldInfo f = m as FieldInfo;
				if (f != null)
					f.SetValue(obj, ReadValue(input, f.FieldType));
				else
				{
					PropertyInfo p = (PropertyInfo)m;
					p.SetValue(obj, ReadValue(input, p.PropertyType), null);
				}
			}
		}

		private static void WriteValue(CommonLang.IO.IOutputStream output, Type t, object v)
		{
			if (t.IsEnum)
				output.PutS64(Convert.ToInt64(v));
			else if (t == typeof(bool))
				output.PutBool((bool)v);
			else if (t == typeof(float))
				output.PutF32((float)v);
			else if (t == typeof(double))
				output.PutF64((double)v);
			else if (t.IsPrimitive)
				output.PutS64(Convert.ToInt64(v));
			else if (t == typeof(string))
				output.PutUTF((string)v);
			else if (t == typeof(CommonAI.RTS.Vector2))
			{
				CommonAI.RTS.Vector2 vec = (CommonAI.RTS.Vector2)v;
				output.PutF32(vec.x);
				output.PutF32(vec.y);
			}
			else
			{
				output.PutBool(v != null);
				if (v == null)
					return;
				if (t.IsArray || t.IsGenericType)
				{
					System.Collections.IList list = (System.Collections.IList)v;
					Type et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
					output.PutS32(list.Count);
					foreach (object e in list)
						WriteValue(output, et, e);
				}
				else
					WriteObject(output, v);
			}
		}

		private static object ReadValue(CommonLang.IO.IInputStream input, Type t)
		{
			if (t.IsEnum)
				return Enum.ToObject(t, input.GetS64());
			if (t == typeof(bool))
				return input.GetBool();
			if (t == typeof(float))
				return input.GetF32();
			if (t == typeof(double))
				return input.GetF64();
			if (t.IsPrimitive)
				return Convert.ChangeType(input.GetS64(), t);
			if (t == typeof(string))
				return input.GetUTF();
			if (t == typeof(CommonAI.RTS.Vector2))
			{
				float x = input.GetF32();
				return new CommonAI.RTS.Vector2(x, input.GetF32());
			}
			if (!input.GetBool())
				return null;
			if (t.IsArray)
			{
				int n = input.GetS32();
				Array arr = Array.CreateInstance(t.GetElementType(), n);
				for (int i = 0; i < n; i++)
					arr.SetValue(ReadValue(input, t.GetElementType()), i);
				return arr;
			}
			if (t.IsGenericType)
			{
				int n = input.GetS32();
				System.Collections.IList list = (System.Collections.IList)Activator.CreateInstance(t);
				for (int i = 0; i < n; i++)
					list.Add(ReadValue(input, t.GetGenericArguments()[0]));
				return list;
			}
			object obj = Activator.CreateInstance(t);
			ReadObject(input, obj);
			return obj;
		}
	}
}
