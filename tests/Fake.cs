using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace NorvoLix.Tests
{
	/// <summary>
	/// An interop object for a test: a transparent proxy of the interface answers each property or
	/// method by its name ("Name", "GetEnumerator", "Item" for an indexer) from the given pairs. A
	/// value is returned as it is, a Func&lt;object[], object&gt; is called with the arguments, and
	/// a list answers GetEnumerator with its enumerator.
	/// </summary>
	class Fake : RealProxy
	{
		readonly Dictionary<string, object> members = new Dictionary<string, object>();

		Fake(Type type, object[] pairs) : base(type)
		{
			for (int i = 0; i < pairs.Length; i += 2)
				members[(string)pairs[i]] = pairs[i + 1];
		}

		public static T Of<T>(params object[] pairs)
		{
			return (T)new Fake(typeof(T), pairs).GetTransparentProxy();
		}

		public override IMessage Invoke(IMessage message)
		{
			var call = (IMethodCallMessage)message;
			string name = call.MethodName.StartsWith("get_") ? call.MethodName.Substring(4) : call.MethodName;
			if (!members.TryGetValue(name, out object value))
				throw new NotImplementedException(name);
			if (value is Func<object[], object> answer)
				value = answer(call.Args);
			else if (name == "GetEnumerator")
				value = ((IEnumerable)value).GetEnumerator();
			return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
		}
	}
}
