using UnityEngine;

/// <summary>
/// Two six-slot arrays indexed in parallel. Unlike the state classes, it is not marked
/// serializable.
/// </summary>
public class Answer {
	public int[] text_num = new int[6];
	public int[] answer = new int[6];

}
