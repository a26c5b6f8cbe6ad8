// Stand-in for Unity's engine: the Java bridge (there is no Java VM here, so calls are logged).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		/// Every call made, as "Class.method(arg, ...)", for the host to read.
		public static List<string> callLog = new List<string>();

		protected string className;
		bool disposed;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		/// A static field holding an object gives an AndroidJavaObject named after the field;
		/// any other field reads as its type's default.
		public T GetStatic<T>(string fieldName)
		{
			CheckNotDisposed();
			if (typeof(T) == typeof(AndroidJavaObject))
			{
				return (T)(object)new AndroidJavaObject(className + "." + fieldName);
			}
			return default(T);
		}

		public void Call(string methodName, params object[] args)
		{
			CheckNotDisposed();
			string[] shown = new string[args == null ? 0 : args.Length];
			for (int i = 0; i < shown.Length; i++)
			{
				shown[i] = args[i] == null ? "null" : args[i].ToString();
			}
			string call = className + "." + methodName + "(" + string.Join(", ", shown) + ")";
			callLog.Add(call);
			Debug.Log("AndroidJavaObject call (no Java VM): " + call);
		}

		void CheckNotDisposed()
		{
			if (disposed)
			{
				throw new ObjectDisposedException(className);
			}
		}

		public void Dispose()
		{
			disposed = true;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
