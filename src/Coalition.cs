using System;
using UnityEngine;

[Serializable]
public class Coalition {
	public bool active;
	public int relations;
	/// <summary>
	/// -1 means no member.
	/// </summary>
	public int member1 = -1, member2 = -1;

	public Coalition (bool active, int member1, int member2, int relations)
	{
		this.active = active;
		this.member1 = member1;
		this.member2 = member2;
		this.relations = relations;
	}
}
