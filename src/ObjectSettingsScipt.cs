/*
 * Scroll controllers call SetObject to load item num into a pooled object.
 */
using UnityEngine;

public abstract class ObjectSettingsScipt : MonoBehaviour
{
	public abstract void SetObject(int num, GameObject obj);
}
