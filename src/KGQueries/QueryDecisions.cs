using System;
using MoonSharp.Interpreter;

namespace KGQueries
{
	/// <summary>
	/// Generic wrapper that holds one IRequesting target, marked serializable and exposed to
	/// MoonSharp Lua scripts as user data.
	/// </summary>
	[Serializable]
	[MoonSharpUserData]
	public class QueryDecisions<T> where T : IRequesting<T>
	{
		private T target;

		public QueryDecisions(T target)
		{
			this.target = target;
		}
	}
}
