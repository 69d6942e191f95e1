/*
 * Fills one pooled list entry for the minister at index num. The entry's first child gets the
 * negated index as its button number, plus the localized ministry name wrapped in a rich-text
 * color tag chosen by that minister's owner.
 */
using UnityEngine;

public class MinistryButtonSetter : ObjectSettingsScipt
{
	public override void SetObject(int num, GameObject obj)
    {
		// Both the button script and the TextMesh sit on the first child, not on the pooled
		// object.
		obj = obj.transform.GetChild(0).gameObject;
		obj.GetComponent<GenericButtonPressScript>().num = -num;

		string tmp = string.Format(LanguageManager.inst.GetMinistryNameNoFormat(num), '\n');

		// Owner values 0 to 6 each get their own color, and any other owner leaves the name
		// uncolored.
		if (GlobalScript.inst.gameState.ministers[num].owner == 0)
			obj.GetComponent<TextMesh>().text = string.Format("<color=#B95A16>{0}</color>", tmp);
		else if (GlobalScript.inst.gameState.ministers[num].owner == 1)
			obj.GetComponent<TextMesh>().text = string.Format("<color=#0027FF>{0}</color>", tmp);
		else if (GlobalScript.inst.gameState.ministers[num].owner == 2)
			obj.GetComponent<TextMesh>().text = string.Format("<color=#575000>{0}</color>", tmp);
		else if (GlobalScript.inst.gameState.ministers[num].owner == 3)
			obj.GetComponent<TextMesh>().text = string.Format("<color=#036700>{0}</color>", tmp);
		else if (GlobalScript.inst.gameState.ministers[num].owner == 4)
			obj.GetComponent<TextMesh>().text = string.Format("<color=#E500A6>{0}</color>", tmp);
		else if (GlobalScript.inst.gameState.ministers[num].owner == 5)
			obj.GetComponent<TextMesh>().text = string.Format("<color=#780200>{0}</color>", tmp);
		else if (GlobalScript.inst.gameState.ministers[num].owner == 6)
			obj.GetComponent<TextMesh>().text = string.Format("<color=#CA0000>{0}</color>", tmp);
		else
			obj.GetComponent<TextMesh>().text= tmp;
	}
}
