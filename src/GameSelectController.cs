using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Drives the new-game screen: faction and scenario choice, two clipped description panels and the
/// start action that loads scenario state and rules.
/// </summary>
public class GameSelectController : ObjectSettingsScipt
{
	public bool ach_enabled;
	public SimpleButtonScript ach_button;
	public SimpleButtonScript[] scenario_buttons = new SimpleButtonScript[3];

	public AdvancedScrollController advancedScroll;

	float k = 1;

	float min_textmesh_position_y;
	float max_textmesh_position_y;

	float min_textmesh_position_y2;
	float max_textmesh_position_y2;

	void Awake()
	{
		now_party_name_1.text = String.Format("{0}",LanguageManager.inst.GetPartyName(selected_party, false));
		baseheight = scenario_desc.font.lineHeight * 0.1f;
		baseheight2 = party_desc.font.lineHeight * 0.1f;
		UpdateText(LanguageManager.inst.GetScenarioDesc(selected_scenario));
		UpdateText2(LanguageManager.inst.gui_text [752 + selected_party]);
	}

	public GameObject ScrollSystem;

	bool is_scrolled = false;

	public float baseheight = 7;
	public float baseheight2 = 7;

	/// <summary>
	/// Maps a button number to a pop-up line, or -1 for none. Buttons 30 to 34 give five lines per
	/// faction, so faction 2 with button 31 yields 1806.
	/// </summary>
	public int NumShowLine(int num)
	{
		if (num == 20)
		{
			return 1488;
		} 
		else if (num >= 30 && num < 35)
		{
			return num - 30 + 1795 + selected_party * 5;
		}
		return -1;
	}

	/// <summary>
	/// Button numbers are routed by range: 0 to 6 pick a faction, 300 opens the manual, 100 and
	/// above pick a scenario, then fixed codes follow. The order of checks matters because 300 also
	/// satisfies the scenario range.
	/// </summary>
	public void ButtonPress(int num)
	{
		if (num <= 6)
		{
			selected_party = num;
			now_party_name_1.text = string.Format("{0}",LanguageManager.inst.GetPartyName(selected_party, false));
			UpdateText2(LanguageManager.inst.gui_text[752 + num]);
			for (int i = 0; i < spriteRenderer.Length; ++i)
			{
				// Each faction owns five consecutive icons, so faction 3 uses icons 15 to 19; the
				// 35-slot array covers factions 0 to 6.
				spriteRenderer[i].sprite = spriteIcons[i + num * 5];
			}
			return;
		}

		if (num == 300)
		{
			ManualController.OpenManual(6, selected_party, 4);
			return;
		}

		if (num >= 100)
		{
			// Scenario buttons carry 100 plus the scenario index, as set in SetObject.
			num -= 100;
			selected_scenario = num;
			UpdateText(LanguageManager.inst.GetScenarioDesc(selected_scenario));
			(advancedScroll).InvokeRepaint();
			return;
		}


		if (num == 10)
		{
			BinaryFormatter bf = new BinaryFormatter();
			TextAsset txt = Resources.Load(String.Format("scenario\\scenario{0}",selected_scenario)) as TextAsset;
						
			GameState loadedGame;
			using (var ms = new MemoryStream(txt.bytes)) {
				loadedGame = bf.Deserialize(ms) as GameState;
			}
			Resources.UnloadAsset(txt);
			txt = null;
			GlobalScript.inst.gameState = loadedGame;
			GlobalScript.inst.gameState.scenario = selected_scenario;
			GlobalScript.inst.gameState.party = (Party)selected_party;
			// Achievements count only when tracking is on and the scenario index is above 1.
			GlobalScript.inst.gameState.can_get_achivments = ach_enabled && selected_scenario > 1;
			if (GlobalScript.inst.gameState.can_get_achivments)
			{
				// Only a game whose achievements count takes a special (ironman) number:
				// post-increment hands it the current free number and reserves the next one.
				GlobalScript.inst.gameState.special_save_number = SaveLoadManager.inst.last_free_special_save_number++;
			}
			else
			{
				GlobalScript.inst.gameState.special_save_number = -1;
			}

			txt = Resources.Load(String.Format("scenario\\scenario_rules{0}",selected_scenario)) as TextAsset;

			GameRules loadedRules;
			using (var ms = new MemoryStream(txt.bytes)) {
				loadedRules = bf.Deserialize(ms) as GameRules;
			}
			Resources.UnloadAsset(txt);
			txt = null;

			// Both state and rules are in place before the scene loads, so the scene can read them
			// on start.
			GlobalScript.inst.gameRules = loadedRules;
			SceneManager.LoadSceneAsync(15);

			return;
		}

		if (num == 13)
		{
			if (scenario_desc.text != null && is_scrolled)
			{
				// Holding the scroll buttons moves k by elapsed time, so a full sweep takes about
				// one second of dragging.
				k = Mathf.Clamp(k + Time.deltaTime, 0, 1);
				UpdateTextPosition();
			}
		} 
		else if (num == 14)
		{
			if (scenario_desc.text != null && is_scrolled)
			{
				k = Mathf.Clamp(k - Time.deltaTime, 0, 1);
				UpdateTextPosition();
			}
		}
		else if (num == 20)
		{
			ach_enabled = !ach_enabled;
			ach_button.active = !ach_enabled;
		}
	}

	void UpdateText(string text)
	{
		if (text == null)
			return;
		fontMaterial.SetFloat("max_y",up.position.y);
		fontMaterial.SetFloat("min_y",down.transform.position.y);
		Font font = scenario_desc.font;
		float width = 6.3201f / scenario_desc.characterSize;
		int num_lines = MessageManager.CountLines(font, width, text, scenario_desc.fontSize);
		max_textmesh_position_y = up.position.y;

		if (num_lines <= 8)
		{
			is_scrolled = false;
			ScrollSystem.SetActive(false);
			scenario_desc.text = MessageManager.Perenos(font, width, text, scenario_desc.fontSize, ref num_lines);
		} else
		{
			is_scrolled = true;
			ScrollSystem.SetActive(true);
			scenario_desc.text = MessageManager.Perenos(font, width, text, scenario_desc.fontSize, ref num_lines);
			// Text overflowing 8 lines starts below the top anchor by the height of the extra
			// lines; k of 1 shows the top, 0 the end.
			min_textmesh_position_y = max_textmesh_position_y + baseheight * scenario_desc.characterSize * (num_lines - 8);
		}
		// Resetting k puts every new text at its first line.
		k = 1;
		UpdateTextPosition();
	}

	void UpdateText2(string text)
	{
		if (text == null)
			return;
		fontMaterial2.SetFloat("max_y",up2.position.y);
		fontMaterial2.SetFloat("min_y",down2.transform.position.y);
		Font font = party_desc.font;
		float width = 5.923f / party_desc.characterSize;
		int num_lines = MessageManager.CountLines(font, width, text, party_desc.fontSize);
		max_textmesh_position_y2 = up2.position.y;

		if (num_lines <= 8)
		{
			party_desc.text = MessageManager.Perenos(font, width, text, party_desc.fontSize, ref num_lines);
		} else
		{
			party_desc.text = MessageManager.Perenos(font, width, text, party_desc.fontSize, ref num_lines);
			min_textmesh_position_y2 = max_textmesh_position_y2 + baseheight2 * party_desc.characterSize * (num_lines - 8);
		}
		// This shares k with the scenario panel, so changing the faction also resets the scenario
		// scroll value.
		k = 1;
		UpdateTextPosition2();
	}

	public Transform up;
	public Transform down;

	public Transform up2;
	public Transform down2;

	void UpdateTextPosition()
	{
		(scenario_desc).transform.position = new Vector3((scenario_desc).transform.position.x,
			Utils.Lerp(min_textmesh_position_y, max_textmesh_position_y, k)
			, (scenario_desc).transform.position.z);
	}

	void UpdateTextPosition2()
	{
		(party_desc).transform.position = new Vector3((party_desc).transform.position.x,
			Utils.Lerp(min_textmesh_position_y2, max_textmesh_position_y2, k)
			, (party_desc).transform.position.z);
	}

	/// <summary>
	/// Fills one scenario list entry; the selected one is shown highlighted and made inactive so it
	/// cannot be picked again.
	/// </summary>
	public override void SetObject(int num, GameObject obj)
	{
		obj.GetComponent<GameSelectButton>().num = 100 + num;
		obj.transform.GetChild(0).GetComponent<TextMesh>().text
			= LanguageManager.inst.GetScenarioName(num);
		if (num == selected_scenario)
		{
			obj.GetComponent<SimpleButtonScript>().OnMouseEnter();
			obj.GetComponent<SimpleButtonScript>().active = false;
			return;
		}
		obj.GetComponent<SimpleButtonScript>().Active(true);
	}

	public int selected_party;
	public int selected_scenario;

	public TextMesh now_party_name_1;
	public TextMesh scenario_desc;
	public TextMesh party_desc;
	const int max_lines = 8;

	public Material fontMaterial;
	public Material fontMaterial2;

	const float max_length = 6.3201f;
	const float max_length2 = 5.923f;

	public SpriteRenderer[] spriteRenderer = new SpriteRenderer[5];
	public Sprite[] spriteIcons = new Sprite[35];
}
