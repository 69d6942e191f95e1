using System;

namespace KGQueries
{
	/// <summary>
	/// Fluent builder contract: every method returns T, so calls can be chained on one object.
	/// </summary>
	public interface IRequesting<T>
	{
		T CreateCondition(Func<bool> condition);
		T AddReq(string text);
		T AddResult(string text);
		T CreateActive(Action active);
	}
}
