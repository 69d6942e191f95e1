/*
 * Builds and shows the game's ending screen from the global GameState, and unlocks achievements as
 * it evaluates that state. Awake sets a line height and calls GetEndingText, which branches on
 * somethings[285] and somethings[100] into Twentyzerofour, BadOverthrow, GoodOverthrow or
 * OtherFastEndings. Those fill the parallel eight-slot arrays titles, texts and thenames and set
 * can_select, and Awake then shows page 0 and paints the buttons. When can_select is true,
 * OnButtonDown switches to page num, repaints text, title and buttons, and runs
 * CallAchievementsOnButton for that page. RepaintText wraps a page, decides whether scrolling is
 * needed and sets the y range that the scroll callback Repaint moves the text mesh across.
 */
using System;
using UnityEngine;

/// <summary>
/// Implements both receiver interfaces explicitly, so Repaint and the four button callbacks are
/// reached only through an IScrollReceiver or IButtonPressReceiver reference, not as ordinary
/// public members.
/// </summary>
public class EndingController : MonoBehaviour, IScrollReceiver, IButtonPressReceiver
{
	/// <summary>
	/// Labels for the eight page buttons, matched by index with buttons, titles and texts.
	/// GetEndingText blanks slots 0 to 5 first. Twentyzerofour writes all eight, and
	/// OtherFastEndings writes them when its call makes pages selectable. The other branches leave
	/// slots 6 and 7 with whatever text they already held.
	/// </summary>
	public TextMesh[] thenames = new TextMesh[8];


	/// <summary>
	/// Shows titles[selected]. Awake sets it from titles[0] and OnButtonDown sets it from
	/// titles[num].
	/// </summary>
	public TextMesh title;
		

	/// <summary>
	/// RepaintText enables it when the wrapped page has more than max_lines lines and disables it
	/// otherwise, so switching from a long page to a short one hides it again.
	/// </summary>
	public GameObject ScrollSystem;
	
	/// <summary>
	/// RepaintText calls SetK(1f) after each long page, and Repaint reads its k_now to place the
	/// text mesh.
	/// </summary>
	public GenericScrollScript scrollScript;
	/// <summary>
	/// One button per page. OnButtonDown uses the reported number directly as an index into texts
	/// and titles, so the buttons must report 0 to 7. RepaintButtons walks every slot, so all eight
	/// must be assigned.
	/// </summary>
	public SimpleButtonScript[] buttons = new SimpleButtonScript[8];
	
	/// <summary>
	/// Line budget of the visible area. A wrapped page of 11 lines fits without scrolling, and 12
	/// lines turns scrolling on with one line of travel.
	/// </summary>
	public int max_lines = 11;

	/// <summary>
	/// Awake replaces this with font.lineHeight * 0.1 * height_mul before any text is painted, so
	/// the 7f initializer never reaches the scroll range.
	/// </summary>
	private float baseheight = 7f;
	
	/// <summary>
	/// Resting y of the text mesh, copied from text_max's local y in Awake. RepaintText puts the
	/// text back here for every new page.
	/// </summary>
	private float max_textmesh_position_y;
	/// <summary>
	/// Other end of the scroll range, set by RepaintText only for pages that scroll. It is
	/// max_textmesh_position_y plus an offset that is positive for positive line height and
	/// character size, so numerically it lies above max_textmesh_position_y.
	/// </summary>
	private float min_textmesh_position_y;

	private bool is_scrolled;
	/// <summary>
	/// Its world y is sent to the font material as max_y on every RepaintText, and its local y
	/// seeds max_textmesh_position_y in Awake.
	/// </summary>
	public GameObject text_max;
	/// <summary>
	/// Its world y is sent to the font material as min_y on every RepaintText.
	/// </summary>
	public GameObject text_min;

	/// <summary>
	/// Receives the max_y and min_y floats each time a page is painted.
	/// </summary>
	public Material fontMaterial;

	/// <summary>
	/// Displays the wrapped page. Its characterSize scales both the wrap width and the scroll
	/// distance in RepaintText.
	/// </summary>
	public TextMesh textMesh;
	/// <summary>
	/// Supplies lineHeight for baseheight in Awake and is the font handed to Perenos for wrapping.
	/// </summary>
	public Font font;

	/// <summary>
	/// Scales the font's line height into scene units. Example: lineHeight 50 gives baseheight 50 *
	/// 0.1 * 1.0145161, about 5.07.
	/// </summary>
	public float height_mul = 1.0145161f;

	/// <summary>
	/// OnButtonDown ignores every press while this is false. No branch resets it before running, so
	/// branches that never assign it, BadOverthrow values 17 to 30, leave it at its default of
	/// false.
	/// </summary>
	private bool can_select;//иначе не кликабельны, подпись, ачивка

	/// <summary>
	/// Index of the page on screen. Its default of 0 matches the page Awake shows first, and
	/// RepaintButtons uses it to tell the current button from the rest.
	/// </summary>
	private int selected;

	/// <summary>
	/// Wrap width before it is divided by textMesh.characterSize. Example: a characterSize of 0.1
	/// hands Perenos a width of 280.8.
	/// </summary>
	public float max_length = 28.08f;

	/// <summary>
	/// Body text for each page. Slots that no branch assigns stay null. Twentyzerofour sets all
	/// eight to "" first, so its appends to slots 5, 6 and 7 start from empty.
	/// </summary>
	private string[] texts = new string[8];

	/// <summary>
	/// Title for each page, shown through title when that page is selected.
	/// </summary>
	private string[] titles = new string[8];
	
	/// <summary>
	/// Switches the screen to page num. Setting selected before RepaintButtons is what lets the new
	/// page's button be marked as current. Every press runs the achievement checks for that page
	/// again, including repeated presses of the same button.
	/// </summary>
	void IButtonPressReceiver.OnButtonDown(int num)
	{
		if (this.can_select)
		{
			this.selected = num;
			this.RepaintText(this.texts[num]);//выбор
			this.title.text = this.titles[num];//выбор
			this.RepaintButtons();
			CallAchievementsOnButton(num);
		}
	}

	/// <summary>
	/// Runs extra achievement checks tied to opening a page. Page 1 looks at regional class_data
	/// and data averages, page 2 at three scaled somethings values, and page 3 at two counts of
	/// somethings entries equal to 2. Other page numbers unlock nothing. It reads
	/// GlobalScript.inst.gameState directly rather than taking the state as a parameter.
	/// </summary>
	void CallAchievementsOnButton(int num)
	{
		GameState gameState = GlobalScript.inst.gameState;
		if (num == 1)
		{
			// Averages class_data[6], [7] and [8] over all five regions by summing fifteen values
			// and integer-dividing by 15. Example: a total of 12000 gives exactly 800 and unlocks
			// achievement 19, while 11999 gives 799 and fails. Twentyzerofour computes the same
			// figure as avgWelfare.
			if (((((((((((gameState.regions[0].class_data[6] + gameState.regions[1].class_data[6] + gameState.regions[2].class_data[6] + gameState.regions[3].class_data[6] + gameState.regions[4].class_data[6]) + gameState.regions[0].class_data[7]) + gameState.regions[1].class_data[7]) + gameState.regions[2].class_data[7]) + gameState.regions[3].class_data[7] + gameState.regions[4].class_data[7]) + gameState.regions[0].class_data[8]) + gameState.regions[1].class_data[8]) + gameState.regions[2].class_data[8]) + gameState.regions[3].class_data[8]) + gameState.regions[4].class_data[8]) / 15 >= 800)
			{
				AchManager.inst.UnlockAchievement(19);
			}
			// The five-region average of data[6] must be strictly above 800, so at least 801 after
			// truncation, and prez_num must equal the player's party index.
			if (((((gameState.regions[0].data[6] + gameState.regions[1].data[6]) + gameState.regions[2].data[6]) + gameState.regions[3].data[6]) + gameState.regions[4].data[6]) / 5 > 800 && gameState.prez_num == (int)gameState.party)
			{
				AchManager.inst.UnlockAchievement(26);
				return;
			}
		}
		else
		{
			if (num != 2)
			{
				if (num == 3)
				{
					// Counts entries equal to 2 in two fixed lists of twelve somethings indices
					// each: 45 to 55 plus 431 for groupOneCount, and 32 to 43 for groupTwoCount. A
					// count of 12 therefore means every entry in its list is 2. Twentyzerofour's
					// group-one count leaves out index 431, so its maximum there is 11.
					int groupOneCount = 0;
					int groupTwoCount = 0;
					if (gameState.somethings[45] == 2)
					{
						groupOneCount++;
					}
					if (gameState.somethings[46] == 2)
					{
						groupOneCount++;
					}
					if (gameState.somethings[55] == 2)
					{
						groupOneCount++;
					}
					if (gameState.somethings[47] == 2)
					{
						groupOneCount++;
					}
					if (gameState.somethings[48] == 2)
					{
						groupOneCount++;
					}
					if (gameState.somethings[49] == 2)
					{
						groupOneCount++;
					}
					if (gameState.somethings[50] == 2)
					{
						groupOneCount++;
					}
					if (gameState.somethings[51] == 2)
					{
						groupOneCount++;
					}
					if (gameState.somethings[52] == 2)
					{
						groupOneCount++;
					}
					if (gameState.somethings[53] == 2)
					{
						groupOneCount++;
					}
					if (gameState.somethings[54] == 2)
					{
						groupOneCount++;
					}
					if (gameState.somethings[431] == 2)
					{
						groupOneCount++;
					}
					if (gameState.somethings[32] == 2)
					{
						groupTwoCount++;
					}
					if (gameState.somethings[33] == 2)
					{
						groupTwoCount++;
					}
					if (gameState.somethings[34] == 2)
					{
						groupTwoCount++;
					}
					if (gameState.somethings[35] == 2)
					{
						groupTwoCount++;
					}
					if (gameState.somethings[36] == 2)
					{
						groupTwoCount++;
					}
					if (gameState.somethings[37] == 2)
					{
						groupTwoCount++;
					}
					if (gameState.somethings[38] == 2)
					{
						groupTwoCount++;
					}
					if (gameState.somethings[39] == 2)
					{
						groupTwoCount++;
					}
					if (gameState.somethings[40] == 2)
					{
						groupTwoCount++;
					}
					if (gameState.somethings[41] == 2)
					{
						groupTwoCount++;
					}
					if (gameState.somethings[42] == 2)
					{
						groupTwoCount++;
					}
					if (gameState.somethings[43] == 2)
					{
						groupTwoCount++;
					}
					if (groupOneCount >= 12)
					{
						AchManager.inst.UnlockAchievement(14);
					}
					if (groupTwoCount >= 12)
					{
						AchManager.inst.UnlockAchievement(15);
					}
					// This is the same test that makes Twentyzerofour pick specialText 3930 for
					// page 3.
					if (gameState.modifies[44] == 1 && gameState.somethings[40] == 2)
					{
						AchManager.inst.UnlockAchievement(18);
					}
					// The clauses reduce to three conditions: groupTwoCount is below 10, either
					// groupOneCount is below 10 or groupTwoCount is above 4, and the two counts
					// are not both 2 or less. These are exactly the counts for which
					// Twentyzerofour's balanceText falls through to 3878. Examples as
					// groupOneCount and groupTwoCount: 6 and 3 passes, 11 and 3 fails, and 1 and 2
					// fails.
					if ((groupTwoCount < 10 || groupOneCount > 4) && (groupTwoCount < 10 || groupOneCount < 4) && (groupOneCount < 10 || groupTwoCount > 4) && (groupTwoCount < 10 || groupOneCount < 4) && (groupTwoCount > 2 || groupOneCount > 2))
					{
						AchManager.inst.UnlockAchievement(20);
						return;
					}
				}
			}
			else
			{
				// Each value is multiplied by 100 and divided by a fixed divisor, with C# integer
				// division truncating toward zero. Example: somethings[263] = 18 gives 1800 / 24 =
				// 75, which unlocks achievement 8, and -16 gives -1600 / 24 = -66, below -65,
				// which unlocks 9. These limits are the extreme bands of the scale texts in
				// Twentyzerofour.
				int scale1Percent = GlobalScript.inst.gameState.somethings[263] * 100 / 24;
				int scale2Percent = GlobalScript.inst.gameState.somethings[264] * 100 / 34;
				int scale3Percent = GlobalScript.inst.gameState.somethings[265] * 100 / 44;
				if (scale1Percent < -65)
				{
					AchManager.inst.UnlockAchievement(9);
				}
				if (scale1Percent >= 75)
				{
					AchManager.inst.UnlockAchievement(8);
				}
				if (scale2Percent < -65)
				{
					AchManager.inst.UnlockAchievement(11);
				}
				if (scale2Percent >= 75)
				{
					AchManager.inst.UnlockAchievement(10);
				}
				if (scale3Percent < -65)
				{
					AchManager.inst.UnlockAchievement(13);
				}
				if (scale3Percent >= 75)
				{
					AchManager.inst.UnlockAchievement(12);
				}
			}
		}
	}

	/// <summary>
	/// The hover and hold callbacks do nothing, so only a press changes the page.
	/// </summary>
	void IButtonPressReceiver.OnButtonEnter(int num)
	{
	}

	void IButtonPressReceiver.OnButtonExit(int num)
	{
	}

	void IButtonPressReceiver.OnButtonStay(int num)
	{
	}

	/// <summary>
	/// The current page's button gets SetMode(true) and has its active field cleared, and every
	/// other button gets Active(true). The previously selected button therefore also receives
	/// Active(true) on the next call. Awake calls this once with selected at 0 even when pages
	/// cannot be chosen.
	/// </summary>
	private void RepaintButtons()
	{
		for (int i = 0; i < buttons.Length; i++)
		{
			if (i == selected)
			{
				buttons[i].SetMode(true);
				buttons[i].active = false;
			}
			else
			{
				buttons[i].Active(true);
			}
		}
	}

	/// <summary>
	/// Chooses the ending from somethings[285]. A value of 1 leads to GoodOverthrow when
	/// somethings[100] is 1 and to OtherFastEndings otherwise, 0 leads to BadOverthrow, and 2 leads
	/// to Twentyzerofour followed by further achievement checks. Any other value returns after
	/// blanking the first six labels, with titles and texts left unset. In both the 1 and 2 cases,
	/// achievements 40 and 41 depend on a.scenario being 3 or 4.
	/// </summary>
	void GetEndingText(GameState a)
	{
		// Only labels 0 to 5 are blanked here. Labels 6 and 7 keep their earlier text unless a
		// later branch writes them.
		thenames[0].text = "";
		thenames[1].text = "";
		thenames[2].text = "";
		thenames[3].text = "";
		thenames[4].text = "";
		thenames[5].text = "";
		if (a.somethings[285] == 1)
		{
			if (a.scenario == 3)
			{
				AchManager.inst.UnlockAchievement(40);
			}
			if (a.scenario == 4)
			{
				AchManager.inst.UnlockAchievement(41);
			}
			if (a.somethings[100] == 1)
			{
				GoodOverthrow(a);
				return;
			}
			OtherFastEndings(a);
			return;
		}
		else if (a.somethings[285] == 0)
		{
			BadOverthrow(a);
			return;
		}
		else
		{
			if (a.somethings[285] != 2)
			{
				return;
			}
			Twentyzerofour(a);
			if (a.scenario == 3)
			{
				AchManager.inst.UnlockAchievement(40);
			}
			if (a.scenario == 4)
			{
				AchManager.inst.UnlockAchievement(41);
			}
			// Achievement 67 needs modifies[128], [129] and [130] all below 1.
			if (a.modifies[128] < 1 && a.modifies[129] < 1 && a.modifies[130] < 1)
			{
				AchManager.inst.UnlockAchievement(67);
			}
			// The share comes from GameUtils.GetPercentOfAllBusiness with argument 3 and is read
			// from GlobalScript.inst.gameState, the same object Awake passes in as a. Achievements
			// 68 and 69 are looked at only when this share exceeds 30.
			if (GameUtils.GetPercentOfAllBusiness(GlobalScript.inst.gameState, 3) > 30f)
			{
				// Each party clause is met either by being that party or by the matching modifies
				// entry being positive, and the remaining entries of modifies 120 to 125 must be
				// positive too. Once this holds, the method returns whether or not the law test
				// below passes, so such a state never reaches the check for 69.
				if ((a.party == Party.communist || a.modifies[126] > 0) && (a.party == Party.socialist || a.modifies[124] > 0) && a.modifies[120] > 0 && a.modifies[121] > 0 && a.modifies[122] > 0 && a.modifies[123] > 0 && a.modifies[125] > 0)
				{
					if (a.laws[21] <= 0/*прив над частными школами*/ && a.laws[24] <= 0 /*прив над негос больницами*/ && a.laws[31] >= 4 /*все в бюджетном секторе*/)
					{
						AchManager.inst.UnlockAchievement(68);
					}
					return;
				}
				// Mirror test for achievement 69. It needs party index 0 or a positive
				// modifies[120], a nationalist party or a positive modifies[125], the other
				// modifies flags positive, and the law limits noted inline.
				if ((((int)a.party == 0 || a.modifies[120] > 0) && (a.party == Party.nationalist || a.modifies[125] > 0) && a.modifies[126] > 0 && a.modifies[121] > 0 && a.modifies[122] > 0 && a.modifies[123] > 0 && a.modifies[124] > 0 && a.laws[21] >= 4/*полный запрет национальных школ*/ && a.laws[24] >= 4 /*полный запрет национальных больниц*/ && a.laws[31] <= 0 /*все в частном секторе*/))
				{
					AchManager.inst.UnlockAchievement(69);
				}
			}
		}
	}
	/// <summary>
	/// Builds the eight pages of the full ending and makes them selectable. Labels are set first,
	/// and everything else happens only when somethings[100] is 1. In that case the method turns
	/// dozens of averages, bands and counts from a into event_text indices, fills texts 0 to 4 with
	/// string.Format, and appends optional sections to texts 3, 5, 6 and 7, unlocking achievements
	/// along the way. For any other somethings[100], titles and texts stay as they were.
	/// </summary>
	private void Twentyzerofour(GameState a)
	{
		this.can_select = true;
		for (int i = 0; i < 5; i++)
		{
			// Labels 0 to 4 come from five consecutive gui_text entries starting at 1493.
			this.thenames[i].text = LanguageManager.inst.gui_text[1493 + i];
		}

		thenames[5].text = LanguageManager.inst.event_text[8017];
		thenames[6].text = LanguageManager.inst.event_text[8018];
		thenames[7].text = LanguageManager.inst.event_text[8019];

		if (a.somethings[100] == 1)
		{
			// Page 0's title is offset by the party index, giving one text per party.
			this.titles[0] = LanguageManager.inst.event_text[3653 + (int)a.party];
			this.titles[1] = LanguageManager.inst.event_text[3749];
			this.titles[2] = LanguageManager.inst.event_text[3769];
			this.titles[3] = LanguageManager.inst.event_text[3871];
			this.titles[4] = LanguageManager.inst.event_text[3934];
			titles[5] = LanguageManager.inst.event_text[8020];
			titles[6] = LanguageManager.inst.event_text[8021];
			titles[7] = LanguageManager.inst.event_text[8022];
			// Pages 5 to 7 start empty because later steps append to them with string.Concat only
			// when their events happened. Without this, a page with no appended section would stay
			// null.
			texts[0] = "";
			texts[1] = "";
			texts[2] = "";
			texts[3] = "";
			texts[4] = "";
			texts[5] = "";
			texts[6] = "";
			texts[7] = "";
			// Base index of the main outcome text, which is later offset by party. modifies[95]
			// values 2 and 1 pick fixed bases. Otherwise the base drops tier by tier, and a tier
			// is reached when either the player party's deputies or the truncated average of
			// our_popularity[0..2] beats 50, 33, 20 or 10. Example: 40 deputies and an average of
			// 25 fail the 50 test and pass 33 on deputies, giving 3703.
			int endingTextBase = 0;
			if (a.modifies[95] == 2)
			{
				endingTextBase = 4727;
			}
			else if (a.modifies[95] == 1)
			{
				endingTextBase = 3689;
			}
			else
			{
				// The popularity average truncates. For example, 50, 51 and 51 sum to 152, which
				// divides to 50 and does not beat 50.
				if (a.deputies[(int)a.party] > 50 || (a.our_popularity[0] + a.our_popularity[1] + a.our_popularity[2]) / 3 > 50)
				{
					endingTextBase = 3696;
				}
				else if (a.deputies[(int)a.party] > 33 || (a.our_popularity[0] + a.our_popularity[1] + a.our_popularity[2]) / 3 > 33)
				{
					endingTextBase = 3703;
				}
				else if (a.deputies[(int)a.party] > 20 || (a.our_popularity[0] + a.our_popularity[1] + a.our_popularity[2]) / 3 > 20)
				{
					endingTextBase = 3710;
				}
				else if (a.deputies[(int)a.party] > 10 || (a.our_popularity[0] + a.our_popularity[1] + a.our_popularity[2]) / 3 > 10)
				{
					endingTextBase = 3717;
				}
				else
				{
					endingTextBase = 4449;
				}
			}
			// Picks one fate text per party from that party's own modifies entry. Index 9 serves
			// party index 0 with four outcomes, 10 to 14 serve conservative through nationalist,
			// and 15 serves any party not named in the chain. Values other than 1 or 2, or 3 for
			// party 0, take the last text of the group.
			int partyFateText = 0;
			if ((int)a.party == 0)
			{
				if (a.modifies[9] == 1)
				{
					partyFateText = 3727;
				}
				else if (a.modifies[9] == 2)
				{
					partyFateText = 3728;
				}
				else if (a.modifies[9] == 3)
				{
					partyFateText = 3729;
				}
				else
				{
					partyFateText = 3730;
				}
			}
			else if (a.party == Party.conservative)
			{
				if (a.modifies[10] == 1)
				{
					partyFateText = 3731;
				}
				else if (a.modifies[10] == 2)
				{
					partyFateText = 3732;
				}
				else
				{
					partyFateText = 3733;
				}
			}
			else if (a.party == Party.liberal)
			{
				if (a.modifies[11] == 1)
				{
					partyFateText = 3734;
				}
				else if (a.modifies[11] == 2)
				{
					partyFateText = 3735;
				}
				else
				{
					partyFateText = 3736;
				}
			}
			else if (a.party == Party.social_democratic)
			{
				if (a.modifies[12] == 1)
				{
					partyFateText = 3737;
				}
				else if (a.modifies[12] == 2)
				{
					partyFateText = 3738;
				}
				else
				{
					partyFateText = 3739;
				}
			}
			else if (a.party == Party.socialist)
			{
				if (a.modifies[13] == 1)
				{
					partyFateText = 3740;
				}
				else if (a.modifies[13] == 2)
				{
					partyFateText = 3741;
				}
				else
				{
					partyFateText = 3742;
				}
			}
			else if (a.party == Party.nationalist)
			{
				if (a.modifies[14] == 1)
				{
					partyFateText = 3743;
				}
				else if (a.modifies[14] == 2)
				{
					partyFateText = 3744;
				}
				else
				{
					partyFateText = 3745;
				}
			}
			else if (a.modifies[15] == 1)
			{
				partyFateText = 3746;
			}
			else if (a.modifies[15] == 2)
			{
				partyFateText = 3747;
			}
			else
			{
				partyFateText = 3748;
			}
			// Uses the same scaling as CallAchievementsOnButton, so the bands below and the page 2
			// achievements agree on the -65 and 75 limits.
			int scale1Percent = GlobalScript.inst.gameState.somethings[263] * 100 / 24;
			int scale2Percent = GlobalScript.inst.gameState.somethings[264] * 100 / 34;
			int scale3Percent = GlobalScript.inst.gameState.somethings[265] * 100 / 44;
			int scale1Text = 0;
			int scale2Text = 0;
			int scale3Text = 0;
			// somethings[368] is also the fifth Format argument of page 0.
			if (a.somethings[368] > 30)
			{
				AchManager.inst.UnlockAchievement(7);
			}
			if (GameUtils.GetAvrgLifeExpectancy(a) >= 90f)
			{
				AchManager.inst.UnlockAchievement(94);
			}
			// Each scale has six bands, tested from the bottom: below -65, below -30, below 5,
			// below 40, below 75, and 75 or more. Example: somethings[263] = -8 gives -800 / 24 =
			// -33, which is below -30 but not below -65, so the text is 3752.
			if (scale1Percent < -65)
			{
				scale1Text = 3751;
			}
			else if (scale1Percent < -30)
			{
				scale1Text = 3752;
			}
			else if (scale1Percent < 5)
			{
				scale1Text = 3753;
			}
			else if (scale1Percent < 40)
			{
				scale1Text = 3754;
			}
			else if (scale1Percent < 75)
			{
				scale1Text = 3755;
			}
			else
			{
				scale1Text = 3756;
			}
			if (scale2Percent < -65)
			{
				scale2Text = 3757;
			}
			else if (scale2Percent < -30)
			{
				scale2Text = 3758;
			}
			else if (scale2Percent < 5)
			{
				scale2Text = 3759;
			}
			else if (scale2Percent < 40)
			{
				scale2Text = 3760;
			}
			else if (scale2Percent < 75)
			{
				scale2Text = 3761;
			}
			else
			{
				scale2Text = 3762;
			}
			if (scale3Percent < -65)
			{
				scale3Text = 3763;
			}
			else if (scale3Percent < -30)
			{
				scale3Text = 3764;
			}
			else if (scale3Percent < 5)
			{
				scale3Text = 3765;
			}
			else if (scale3Percent < 40)
			{
				scale3Text = 3766;
			}
			else if (scale3Percent < 75)
			{
				scale3Text = 3767;
			}
			else
			{
				scale3Text = 3768;
			}
			// Per-region mean of class_data[6] to [8], truncated. It is used to find the region
			// with the highest value and to band each region on page 2.
			int[] regionWelfare = new int[5];
			for (int j = 0; j < 5; j++)
			{
				regionWelfare[j] = (a.regions[j].class_data[6] + a.regions[j].class_data[7] + a.regions[j].class_data[8]) / 3;
			}
			// Divides the raw fifteen-value total by 15 rather than averaging regionWelfare, so
			// the two figures can differ by truncation.
			int avgWelfare = ((((((((((a.regions[0].class_data[6] + a.regions[1].class_data[6] + a.regions[2].class_data[6] + a.regions[3].class_data[6] + a.regions[4].class_data[6]) + a.regions[0].class_data[7]) + a.regions[1].class_data[7]) + a.regions[2].class_data[7]) + a.regions[3].class_data[7] + a.regions[4].class_data[7]) + a.regions[0].class_data[8]) + a.regions[1].class_data[8]) + a.regions[2].class_data[8]) + a.regions[3].class_data[8]) + a.regions[4].class_data[8]) / 15;
			// Per-region mean of class_data[3] to [5], truncated, used for page 2's first line
			// about each region.
			int[] regionClassLevel = new int[5];
			for (int k = 0; k < 5; k++)
			{
				regionClassLevel[k] = (a.regions[k].class_data[3] + a.regions[k].class_data[4] + a.regions[k].class_data[5]) / 3;
			}
			// The five-region average, truncated. The thresholds 50, 400, 600 and 950 and
			// achievements 59 and 60 apply to this figure.
			int avgInvestment = (a.regions[0].data[4] + a.regions[1].data[4] + a.regions[2].data[4] + a.regions[3].data[4] + a.regions[4].data[4]) / 5;
			// Average of the three agression entries, truncated.
			int avgAggression = (a.agression[0] + a.agression[1] + a.agression[2]) / 3;
			int avgCorruption = (a.regions[0].data[6] + a.regions[1].data[6] + a.regions[2].data[6] + a.regions[3].data[6] + a.regions[4].data[6]) / 5;
			int avgCrime = (a.regions[0].data[1] + a.regions[1].data[1] + a.regions[2].data[1] + a.regions[3].data[1] + a.regions[4].data[1]) / 5;
			// Leaves region 1 out and divides by 4. The per-region data[8] lines further down skip
			// region 1 as well.
			int avgSeparatism = (a.regions[0].data[8] + a.regions[2].data[8] + a.regions[3].data[8] + a.regions[4].data[8]) / 4;
			// Covers only regions 1, 3 and 4, the same regions that get a data[2] line below and
			// that minorityLevel uses.
			int avgMinorities = (a.regions[1].data[2] + a.regions[3].data[2] + a.regions[4].data[2]) / 3;
			// These averages go only to the Unity console, and nothing on screen depends on the
			// logging.
			Debug.Log("ПРЕСТУПНОСТЬ:" + avgCrime.ToString());
			Debug.Log("АГРЕССИВНОСТЬ:" + avgAggression.ToString());
			Debug.Log("ДОСТАТОК:" + avgWelfare.ToString());
			Debug.Log("КОРРУПЦИЯ:" + avgCorruption.ToString());
			Debug.Log("ИНВЕСТИЦИИ:" + avgInvestment.ToString());
			Debug.Log("СЕПАРАТИЗМ:" + avgSeparatism.ToString());
			Debug.Log("НАЦ.МЕН:" + avgMinorities.ToString());
			// One band text per average, in page 2's order: avgCrime, avgWelfare, avgCorruption,
			// avgSeparatism, avgMinorities, avgAggression, avgInvestment. Because the chains use
			// else-if, a shared boundary goes to the lower band. A negative average matches no
			// range test and lands in the last band. Example: avgCrime 100 gives 3790, 301 gives
			// 3792, and -5 gives 3794.
			int[] summaryTexts = new int[7];
			if (avgCrime >= 0 && avgCrime <= 100)
			{
				summaryTexts[0] = 3790;
			}
			else if (avgCrime >= 100 && avgCrime <= 300)
			{
				summaryTexts[0] = 3791;
			}
			else if (avgCrime >= 300 && avgCrime <= 500)
			{
				summaryTexts[0] = 3792;
			}
			else if (avgCrime >= 500 && avgCrime <= 750)
			{
				summaryTexts[0] = 3793;
			}
			else
			{
				summaryTexts[0] = 3794;
			}
			if (avgWelfare >= 0 && avgWelfare <= 200)
			{
				summaryTexts[1] = 3796;
			}
			else if (avgWelfare >= 200 && avgWelfare <= 400)
			{
				summaryTexts[1] = 3797;
			}
			else if (avgWelfare >= 400 && avgWelfare <= 600)
			{
				summaryTexts[1] = 3798;
			}
			else if (avgWelfare >= 600 && avgWelfare <= 800)
			{
				summaryTexts[1] = 3799;
			}
			else
			{
				summaryTexts[1] = 3800;
			}
			if (avgCorruption >= 0 && avgCorruption <= 200)
			{
				summaryTexts[2] = 3802;
			}
			else if (avgCorruption >= 200 && avgCorruption <= 400)
			{
				summaryTexts[2] = 3803;
			}
			else if (avgCorruption >= 400 && avgCorruption <= 600)
			{
				summaryTexts[2] = 3804;
			}
			else if (avgCorruption >= 600 && avgCorruption <= 800)
			{
				summaryTexts[2] = 3805;
			}
			else
			{
				summaryTexts[2] = 3806;
			}
			if (avgSeparatism >= 0 && avgSeparatism <= 100)
			{
				summaryTexts[3] = 3808;
			}
			else if (avgSeparatism >= 100 && avgSeparatism <= 300)
			{
				summaryTexts[3] = 3809;
			}
			else if (avgSeparatism >= 300 && avgSeparatism <= 500)
			{
				summaryTexts[3] = 3810;
			}
			else if (avgSeparatism >= 500 && avgSeparatism <= 750)
			{
				summaryTexts[3] = 3811;
			}
			else
			{
				summaryTexts[3] = 3812;
			}
			if (avgMinorities >= 0 && avgMinorities <= 200)
			{
				summaryTexts[4] = 3814;
			}
			else if (avgMinorities >= 200 && avgMinorities <= 400)
			{
				summaryTexts[4] = 3815;
			}
			else if (avgMinorities >= 400 && avgMinorities <= 600)
			{
				summaryTexts[4] = 3816;
			}
			else if (avgMinorities >= 600 && avgMinorities <= 800)
			{
				summaryTexts[4] = 3817;
			}
			else
			{
				summaryTexts[4] = 3818;
			}
			if (avgAggression >= 0 && avgAggression <= 200)
			{
				summaryTexts[5] = 3820;
			}
			else if (avgAggression >= 200 && avgAggression <= 400)
			{
				summaryTexts[5] = 3821;
			}
			else if (avgAggression >= 400 && avgAggression <= 600)
			{
				summaryTexts[5] = 3822;
			}
			else if (avgAggression >= 600 && avgAggression <= 800)
			{
				summaryTexts[5] = 3823;
			}
			else
			{
				summaryTexts[5] = 3824;
			}
			// Unlike the other chains, the second band starts above 50, so 50 itself stays in the
			// first band.
			if (avgInvestment >= 0 && avgInvestment <= 50)
			{
				summaryTexts[6] = 3826;
			}
			else if (avgInvestment > 50 && avgInvestment <= 400)
			{
				summaryTexts[6] = 3827;
			}
			else if (avgInvestment >= 400 && avgInvestment <= 600)
			{
				summaryTexts[6] = 3828;
			}
			else if (avgInvestment >= 600 && avgInvestment <= 950)
			{
				summaryTexts[6] = 3829;
			}
			else
			{
				summaryTexts[6] = 3830;
			}
			// The else-if makes achievements 60 and 59 exclusive. For example, an average of 10
			// unlocks 59 and also shows the first investment band.
			if (avgInvestment > 950)
			{
				AchManager.inst.UnlockAchievement(60);
			}
			else if (avgInvestment < 11)
			{
				AchManager.inst.UnlockAchievement(59);
			}
			// Seven text slots per region, in the order page 2 uses them: 0 class level, 1
			// data[2], 2 data[6], 3 regionWelfare, 4 data[4], 5 data[1], 6 data[8]. A slot holding
			// 0 means no text has been chosen yet, and the tier tests below rely on that.
			int[] region0Texts = new int[7];
			int[] region1Texts = new int[7];
			int[] region2Texts = new int[7];
			int[] region3Texts = new int[7];
			int[] region4Texts = new int[7];
			// The region with the highest regionClassLevel gets 3831 in slot 0. Ties go to the
			// lowest index because the tests run in order, so levels of 500, 700, 700, 100 and 100
			// mark region 1.
			if (regionClassLevel[0] >= regionClassLevel[1] && regionClassLevel[0] >= regionClassLevel[2] && regionClassLevel[0] >= regionClassLevel[3] && regionClassLevel[0] >= regionClassLevel[4])
			{
				region0Texts[0] = 3831;
			}
			else if (regionClassLevel[1] >= regionClassLevel[0] && regionClassLevel[1] >= regionClassLevel[2] && regionClassLevel[1] >= regionClassLevel[3] && regionClassLevel[1] >= regionClassLevel[4])
			{
				region1Texts[0] = 3831;
			}
			else if (regionClassLevel[2] >= regionClassLevel[0] && regionClassLevel[2] >= regionClassLevel[1] && regionClassLevel[2] >= regionClassLevel[3] && regionClassLevel[2] >= regionClassLevel[4])
			{
				region2Texts[0] = 3831;
			}
			else if (regionClassLevel[3] >= regionClassLevel[0] && regionClassLevel[3] >= regionClassLevel[1] && regionClassLevel[3] >= regionClassLevel[2] && regionClassLevel[3] >= regionClassLevel[4])
			{
				region3Texts[0] = 3831;
			}
			else
			{
				region4Texts[0] = 3831;
			}
			// The tiers run from 800 downward and fill only slots still at 0. The region marked
			// above keeps 3831, and each other region takes the first tier it reaches. A level of
			// exactly 200 matches the 200-or-more tier before the 200-or-less one and gets 3835.
			if (regionClassLevel[0] >= 800 && region0Texts[0] <= 0)
			{
				region0Texts[0] = 3832;
			}
			if (regionClassLevel[1] >= 800 && region1Texts[0] <= 0)
			{
				region1Texts[0] = 3832;
			}
			if (regionClassLevel[2] >= 800 && region2Texts[0] <= 0)
			{
				region2Texts[0] = 3832;
			}
			if (regionClassLevel[3] >= 800 && region3Texts[0] <= 0)
			{
				region3Texts[0] = 3832;
			}
			if (regionClassLevel[4] >= 800 && region4Texts[0] <= 0)
			{
				region4Texts[0] = 3832;
			}
			if (regionClassLevel[0] > 600 && region0Texts[0] <= 0)
			{
				region0Texts[0] = 3833;
			}
			if (regionClassLevel[1] >= 600 && region1Texts[0] <= 0)
			{
				region1Texts[0] = 3833;
			}
			if (regionClassLevel[2] >= 600 && region2Texts[0] <= 0)
			{
				region2Texts[0] = 3833;
			}
			if (regionClassLevel[3] >= 600 && region3Texts[0] <= 0)
			{
				region3Texts[0] = 3833;
			}
			if (regionClassLevel[4] >= 600 && region4Texts[0] <= 0)
			{
				region4Texts[0] = 3833;
			}
			if (regionClassLevel[0] > 400 && region0Texts[0] <= 0)
			{
				region0Texts[0] = 3834;
			}
			if (regionClassLevel[1] >= 400 && region1Texts[0] <= 0)
			{
				region1Texts[0] = 3834;
			}
			if (regionClassLevel[2] >= 400 && region2Texts[0] <= 0)
			{
				region2Texts[0] = 3834;
			}
			if (regionClassLevel[3] >= 400 && region3Texts[0] <= 0)
			{
				region3Texts[0] = 3834;
			}
			if (regionClassLevel[4] >= 400 && region4Texts[0] <= 0)
			{
				region4Texts[0] = 3834;
			}
			if (regionClassLevel[0] >= 200 && region0Texts[0] <= 0)
			{
				region0Texts[0] = 3835;
			}
			if (regionClassLevel[1] >= 200 && region1Texts[0] <= 0)
			{
				region1Texts[0] = 3835;
			}
			if (regionClassLevel[2] >= 200 && region2Texts[0] <= 0)
			{
				region2Texts[0] = 3835;
			}
			if (regionClassLevel[3] >= 200 && region3Texts[0] <= 0)
			{
				region3Texts[0] = 3835;
			}
			if (regionClassLevel[4] >= 200 && region4Texts[0] <= 0)
			{
				region4Texts[0] = 3835;
			}
			// Every integer is either at least 200 or at most 200, so after this tier slot 0 of
			// every region holds a text id.
			if (regionClassLevel[0] <= 200 && region0Texts[0] <= 0)
			{
				region0Texts[0] = 3836;
			}
			if (regionClassLevel[1] <= 200 && region1Texts[0] <= 0)
			{
				region1Texts[0] = 3836;
			}
			if (regionClassLevel[2] <= 200 && region2Texts[0] <= 0)
			{
				region2Texts[0] = 3836;
			}
			if (regionClassLevel[3] <= 200 && region3Texts[0] <= 0)
			{
				region3Texts[0] = 3836;
			}
			if (regionClassLevel[4] <= 200 && region4Texts[0] <= 0)
			{
				region4Texts[0] = 3836;
			}
			// Only regions 1, 3 and 4 get slot 1. Slot 1 of regions 0 and 2 stays 0 and is never
			// passed to Format.
			if (a.regions[1].data[2] >= 800)
			{
				region1Texts[1] = 3837;
			}
			else if (a.regions[1].data[2] >= 600)
			{
				region1Texts[1] = 3838;
			}
			else if (a.regions[1].data[2] >= 400)
			{
				region1Texts[1] = 3839;
			}
			else if (a.regions[1].data[2] >= 200)
			{
				region1Texts[1] = 3840;
			}
			else
			{
				region1Texts[1] = 3841;
			}
			if (a.regions[3].data[2] >= 800)
			{
				region3Texts[1] = 3837;
			}
			else if (a.regions[3].data[2] >= 600)
			{
				region3Texts[1] = 3838;
			}
			else if (a.regions[3].data[2] >= 400)
			{
				region3Texts[1] = 3839;
			}
			else if (a.regions[3].data[2] >= 200)
			{
				region3Texts[1] = 3840;
			}
			else
			{
				region3Texts[1] = 3841;
			}
			if (a.regions[4].data[2] >= 800)
			{
				region4Texts[1] = 3837;
			}
			else if (a.regions[4].data[2] >= 600)
			{
				region4Texts[1] = 3838;
			}
			else if (a.regions[4].data[2] >= 400)
			{
				region4Texts[1] = 3839;
			}
			else if (a.regions[4].data[2] >= 200)
			{
				region4Texts[1] = 3840;
			}
			else
			{
				region4Texts[1] = 3841;
			}
			// Same pattern for data[6]. The highest region, lowest index on ties, gets 3842, and
			// the others take the tiers at 800, 600, 400 and 200, with the rest below.
			if (a.regions[0].data[6] >= a.regions[1].data[6] && a.regions[0].data[6] >= a.regions[2].data[6] && a.regions[0].data[6] >= a.regions[3].data[6] && a.regions[0].data[6] >= a.regions[4].data[6])
			{
				region0Texts[2] = 3842;
			}
			else if (a.regions[1].data[6] >= a.regions[0].data[6] && a.regions[1].data[6] >= a.regions[2].data[6] && a.regions[1].data[6] >= a.regions[3].data[6] && a.regions[1].data[6] >= a.regions[4].data[6])
			{
				region1Texts[2] = 3842;
			}
			else if (a.regions[2].data[6] >= a.regions[0].data[6] && a.regions[2].data[6] >= a.regions[1].data[6] && a.regions[2].data[6] >= a.regions[3].data[6] && a.regions[2].data[6] >= a.regions[4].data[6])
			{
				region2Texts[2] = 3842;
			}
			else if (a.regions[3].data[6] >= a.regions[0].data[6] && a.regions[3].data[6] >= a.regions[1].data[6] && a.regions[3].data[6] >= a.regions[2].data[6] && a.regions[3].data[6] >= a.regions[4].data[6])
			{
				region3Texts[2] = 3842;
			}
			else
			{
				region4Texts[2] = 3842;
			}
			if (a.regions[0].data[6] >= 800 && region0Texts[2] <= 0)
			{
				region0Texts[2] = 3843;
			}
			if (a.regions[1].data[6] >= 800 && region1Texts[2] <= 0)
			{
				region1Texts[2] = 3843;
			}
			if (a.regions[2].data[6] >= 800 && region2Texts[2] <= 0)
			{
				region2Texts[2] = 3843;
			}
			if (a.regions[3].data[6] >= 800 && region3Texts[2] <= 0)
			{
				region3Texts[2] = 3843;
			}
			if (a.regions[4].data[6] >= 800 && region4Texts[2] <= 0)
			{
				region4Texts[2] = 3843;
			}
			if (a.regions[0].data[6] >= 600 && region0Texts[2] <= 0)
			{
				region0Texts[2] = 3844;
			}
			if (a.regions[1].data[6] >= 600 && region1Texts[2] <= 0)
			{
				region1Texts[2] = 3844;
			}
			if (a.regions[2].data[6] >= 600 && region2Texts[2] <= 0)
			{
				region2Texts[2] = 3844;
			}
			if (a.regions[3].data[6] >= 600 && region3Texts[2] <= 0)
			{
				region3Texts[2] = 3844;
			}
			if (a.regions[4].data[6] >= 600 && region4Texts[2] <= 0)
			{
				region4Texts[2] = 3844;
			}
			if (a.regions[0].data[6] >= 400 && region0Texts[2] <= 0)
			{
				region0Texts[2] = 3845;
			}
			if (a.regions[1].data[6] >= 400 && region1Texts[2] <= 0)
			{
				region1Texts[2] = 3845;
			}
			if (a.regions[2].data[6] >= 400 && region2Texts[2] <= 0)
			{
				region2Texts[2] = 3845;
			}
			if (a.regions[3].data[6] >= 400 && region3Texts[2] <= 0)
			{
				region3Texts[2] = 3845;
			}
			if (a.regions[4].data[6] >= 400 && region4Texts[2] <= 0)
			{
				region4Texts[2] = 3845;
			}
			if (a.regions[0].data[6] >= 200 && region0Texts[2] <= 0)
			{
				region0Texts[2] = 3846;
			}
			if (a.regions[1].data[6] >= 200 && region1Texts[2] <= 0)
			{
				region1Texts[2] = 3846;
			}
			if (a.regions[2].data[6] >= 200 && region2Texts[2] <= 0)
			{
				region2Texts[2] = 3846;
			}
			if (a.regions[3].data[6] >= 200 && region3Texts[2] <= 0)
			{
				region3Texts[2] = 3846;
			}
			if (a.regions[4].data[6] >= 200 && region4Texts[2] <= 0)
			{
				region4Texts[2] = 3846;
			}
			if (a.regions[0].data[6] <= 200 && region0Texts[2] <= 0)
			{
				region0Texts[2] = 3847;
			}
			if (a.regions[1].data[6] <= 200 && region1Texts[2] <= 0)
			{
				region1Texts[2] = 3847;
			}
			if (a.regions[2].data[6] <= 200 && region2Texts[2] <= 0)
			{
				region2Texts[2] = 3847;
			}
			if (a.regions[3].data[6] <= 200 && region3Texts[2] <= 0)
			{
				region3Texts[2] = 3847;
			}
			if (a.regions[4].data[6] <= 200 && region4Texts[2] <= 0)
			{
				region4Texts[2] = 3847;
			}
			// Same pattern on regionWelfare, with 3848 for the highest region and 3849 to 3853 for
			// the tiers.
			if (regionWelfare[0] >= regionWelfare[1] && regionWelfare[0] >= regionWelfare[2] && regionWelfare[0] >= regionWelfare[3] && regionWelfare[0] >= regionWelfare[4])
			{
				region0Texts[3] = 3848;
			}
			else if (regionWelfare[1] >= regionWelfare[0] && regionWelfare[1] >= regionWelfare[2] && regionWelfare[1] >= regionWelfare[3] && regionWelfare[1] >= regionWelfare[4])
			{
				region1Texts[3] = 3848;
			}
			else if (regionWelfare[2] >= regionWelfare[0] && regionWelfare[2] >= regionWelfare[1] && regionWelfare[2] >= regionWelfare[3] && regionWelfare[2] >= regionWelfare[4])
			{
				region2Texts[3] = 3848;
			}
			else if (regionWelfare[3] >= regionWelfare[0] && regionWelfare[3] >= regionWelfare[1] && regionWelfare[3] >= regionWelfare[2] && regionWelfare[3] >= regionWelfare[4])
			{
				region3Texts[3] = 3848;
			}
			else
			{
				region4Texts[3] = 3848;
			}
			if (regionWelfare[0] >= 800 && region0Texts[3] <= 0)
			{
				region0Texts[3] = 3849;
			}
			if (regionWelfare[1] >= 800 && region1Texts[3] <= 0)
			{
				region1Texts[3] = 3849;
			}
			if (regionWelfare[2] >= 800 && region2Texts[3] <= 0)
			{
				region2Texts[3] = 3849;
			}
			if (regionWelfare[3] >= 800 && region3Texts[3] <= 0)
			{
				region3Texts[3] = 3849;
			}
			if (regionWelfare[4] >= 800 && region4Texts[3] <= 0)
			{
				region4Texts[3] = 3849;
			}
			if (regionWelfare[0] >= 600 && region0Texts[3] <= 0)
			{
				region0Texts[3] = 3850;
			}
			if (regionWelfare[1] >= 600 && region1Texts[3] <= 0)
			{
				region1Texts[3] = 3850;
			}
			if (regionWelfare[2] >= 600 && region2Texts[3] <= 0)
			{
				region2Texts[3] = 3850;
			}
			if (regionWelfare[3] >= 600 && region3Texts[3] <= 0)
			{
				region3Texts[3] = 3850;
			}
			if (regionWelfare[4] >= 600 && region4Texts[3] <= 0)
			{
				region4Texts[3] = 3850;
			}
			if (regionWelfare[0] >= 400 && region0Texts[3] <= 0)
			{
				region0Texts[3] = 3851;
			}
			if (regionWelfare[1] >= 400 && region1Texts[3] <= 0)
			{
				region1Texts[3] = 3851;
			}
			if (regionWelfare[2] >= 400 && region2Texts[3] <= 0)
			{
				region2Texts[3] = 3851;
			}
			if (regionWelfare[3] >= 400 && region3Texts[3] <= 0)
			{
				region3Texts[3] = 3851;
			}
			if (regionWelfare[4] >= 400 && region4Texts[3] <= 0)
			{
				region4Texts[3] = 3851;
			}
			if (regionWelfare[0] >= 200 && region0Texts[3] <= 0)
			{
				region0Texts[3] = 3852;
			}
			if (regionWelfare[1] >= 200 && region1Texts[3] <= 0)
			{
				region1Texts[3] = 3852;
			}
			if (regionWelfare[2] >= 200 && region2Texts[3] <= 0)
			{
				region2Texts[3] = 3852;
			}
			if (regionWelfare[3] >= 200 && region3Texts[3] <= 0)
			{
				region3Texts[3] = 3852;
			}
			if (regionWelfare[4] >= 200 && region4Texts[3] <= 0)
			{
				region4Texts[3] = 3852;
			}
			if (regionWelfare[0] <= 200 && region0Texts[3] <= 0)
			{
				region0Texts[3] = 3853;
			}
			if (regionWelfare[1] <= 200 && region1Texts[3] <= 0)
			{
				region1Texts[3] = 3853;
			}
			if (regionWelfare[2] <= 200 && region2Texts[3] <= 0)
			{
				region2Texts[3] = 3853;
			}
			if (regionWelfare[3] <= 200 && region3Texts[3] <= 0)
			{
				region3Texts[3] = 3853;
			}
			if (regionWelfare[4] <= 200 && region4Texts[3] <= 0)
			{
				region4Texts[3] = 3853;
			}
			// Same pattern on data[4], with 3854 for the highest region and 3855 to 3859 below.
			if (a.regions[0].data[4] >= a.regions[1].data[4] && a.regions[0].data[4] >= a.regions[2].data[4] && a.regions[0].data[4] >= a.regions[3].data[4] && a.regions[0].data[4] >= a.regions[4].data[4])
			{
				region0Texts[4] = 3854;
			}
			else if (a.regions[1].data[4] >= a.regions[0].data[4] && a.regions[1].data[4] >= a.regions[2].data[4] && a.regions[1].data[4] >= a.regions[3].data[4] && a.regions[1].data[4] >= a.regions[4].data[4])
			{
				region1Texts[4] = 3854;
			}
			else if (a.regions[2].data[4] >= a.regions[0].data[4] && a.regions[2].data[4] >= a.regions[1].data[4] && a.regions[2].data[4] >= a.regions[3].data[4] && a.regions[2].data[4] >= a.regions[4].data[4])
			{
				region2Texts[4] = 3854;
			}
			else if (a.regions[3].data[4] >= a.regions[0].data[4] && a.regions[3].data[4] >= a.regions[1].data[4] && a.regions[3].data[4] >= a.regions[2].data[4] && a.regions[3].data[4] >= a.regions[4].data[4])
			{
				region3Texts[4] = 3854;
			}
			else
			{
				region4Texts[4] = 3854;
			}
			if (a.regions[0].data[4] >= 800 && region0Texts[4] <= 0)
			{
				region0Texts[4] = 3855;
			}
			if (a.regions[1].data[4] >= 800 && region1Texts[4] <= 0)
			{
				region1Texts[4] = 3855;
			}
			if (a.regions[2].data[4] >= 800 && region2Texts[4] <= 0)
			{
				region2Texts[4] = 3855;
			}
			if (a.regions[3].data[4] >= 800 && region3Texts[4] <= 0)
			{
				region3Texts[4] = 3855;
			}
			if (a.regions[4].data[4] >= 800 && region4Texts[4] <= 0)
			{
				region4Texts[4] = 3855;
			}
			if (a.regions[0].data[4] >= 600 && region0Texts[4] <= 0)
			{
				region0Texts[4] = 3856;
			}
			if (a.regions[1].data[4] >= 600 && region1Texts[4] <= 0)
			{
				region1Texts[4] = 3856;
			}
			if (a.regions[2].data[4] >= 600 && region2Texts[4] <= 0)
			{
				region2Texts[4] = 3856;
			}
			if (a.regions[3].data[4] >= 600 && region3Texts[4] <= 0)
			{
				region3Texts[4] = 3856;
			}
			if (a.regions[4].data[4] >= 600 && region4Texts[4] <= 0)
			{
				region4Texts[4] = 3856;
			}
			if (a.regions[0].data[4] >= 400 && region0Texts[4] <= 0)
			{
				region0Texts[4] = 3857;
			}
			if (a.regions[1].data[4] >= 400 && region1Texts[4] <= 0)
			{
				region1Texts[4] = 3857;
			}
			if (a.regions[2].data[4] >= 400 && region2Texts[4] <= 0)
			{
				region2Texts[4] = 3857;
			}
			if (a.regions[3].data[4] >= 400 && region3Texts[4] <= 0)
			{
				region3Texts[4] = 3857;
			}
			if (a.regions[4].data[4] >= 400 && region4Texts[4] <= 0)
			{
				region4Texts[4] = 3857;
			}
			if (a.regions[0].data[4] >= 200 && region0Texts[4] <= 0)
			{
				region0Texts[4] = 3858;
			}
			if (a.regions[1].data[4] >= 200 && region1Texts[4] <= 0)
			{
				region1Texts[4] = 3858;
			}
			if (a.regions[2].data[4] >= 200 && region2Texts[4] <= 0)
			{
				region2Texts[4] = 3858;
			}
			if (a.regions[3].data[4] >= 200 && region3Texts[4] <= 0)
			{
				region3Texts[4] = 3858;
			}
			if (a.regions[4].data[4] >= 200 && region4Texts[4] <= 0)
			{
				region4Texts[4] = 3858;
			}
			if (a.regions[0].data[4] <= 200 && region0Texts[4] <= 0)
			{
				region0Texts[4] = 3859;
			}
			if (a.regions[1].data[4] <= 200 && region1Texts[4] <= 0)
			{
				region1Texts[4] = 3859;
			}
			if (a.regions[2].data[4] <= 200 && region2Texts[4] <= 0)
			{
				region2Texts[4] = 3859;
			}
			if (a.regions[3].data[4] <= 200 && region3Texts[4] <= 0)
			{
				region3Texts[4] = 3859;
			}
			if (a.regions[4].data[4] <= 200 && region4Texts[4] <= 0)
			{
				region4Texts[4] = 3859;
			}
			// Same pattern on data[1], with 3860 for the highest region and 3861 to 3865 below.
			if (a.regions[0].data[1] >= a.regions[1].data[1] && a.regions[0].data[1] >= a.regions[2].data[1] && a.regions[0].data[1] >= a.regions[3].data[1] && a.regions[0].data[1] >= a.regions[4].data[1])
			{
				region0Texts[5] = 3860;
			}
			else if (a.regions[1].data[1] >= a.regions[0].data[1] && a.regions[1].data[1] >= a.regions[2].data[1] && a.regions[1].data[1] >= a.regions[3].data[1] && a.regions[1].data[1] >= a.regions[4].data[1])
			{
				region1Texts[5] = 3860;
			}
			else if (a.regions[2].data[1] >= a.regions[0].data[1] && a.regions[2].data[1] >= a.regions[1].data[1] && a.regions[2].data[1] >= a.regions[3].data[1] && a.regions[2].data[1] >= a.regions[4].data[1])
			{
				region2Texts[5] = 3860;
			}
			else if (a.regions[3].data[1] >= a.regions[0].data[1] && a.regions[3].data[1] >= a.regions[1].data[1] && a.regions[3].data[1] >= a.regions[2].data[1] && a.regions[3].data[1] >= a.regions[4].data[1])
			{
				region3Texts[5] = 3860;
			}
			else
			{
				region4Texts[5] = 3860;
			}
			if (a.regions[0].data[1] >= 800 && region0Texts[5] <= 0)
			{
				region0Texts[5] = 3861;
			}
			if (a.regions[1].data[1] >= 800 && region1Texts[5] <= 0)
			{
				region1Texts[5] = 3861;
			}
			if (a.regions[2].data[1] >= 800 && region2Texts[5] <= 0)
			{
				region2Texts[5] = 3861;
			}
			if (a.regions[3].data[1] >= 800 && region3Texts[5] <= 0)
			{
				region3Texts[5] = 3861;
			}
			if (a.regions[4].data[1] >= 800 && region4Texts[5] <= 0)
			{
				region4Texts[5] = 3861;
			}
			if (a.regions[0].data[1] >= 600 && region0Texts[5] <= 0)
			{
				region0Texts[5] = 3862;
			}
			if (a.regions[1].data[1] >= 600 && region1Texts[5] <= 0)
			{
				region1Texts[5] = 3862;
			}
			if (a.regions[2].data[1] >= 600 && region2Texts[5] <= 0)
			{
				region2Texts[5] = 3862;
			}
			if (a.regions[3].data[1] >= 600 && region3Texts[5] <= 0)
			{
				region3Texts[5] = 3862;
			}
			if (a.regions[4].data[1] >= 600 && region4Texts[5] <= 0)
			{
				region4Texts[5] = 3862;
			}
			if (a.regions[0].data[1] >= 400 && region0Texts[5] <= 0)
			{
				region0Texts[5] = 3863;
			}
			if (a.regions[1].data[1] >= 400 && region1Texts[5] <= 0)
			{
				region1Texts[5] = 3863;
			}
			if (a.regions[2].data[1] >= 400 && region2Texts[5] <= 0)
			{
				region2Texts[5] = 3863;
			}
			if (a.regions[3].data[1] >= 400 && region3Texts[5] <= 0)
			{
				region3Texts[5] = 3863;
			}
			if (a.regions[4].data[1] >= 400 && region4Texts[5] <= 0)
			{
				region4Texts[5] = 3863;
			}
			if (a.regions[0].data[1] >= 200 && region0Texts[5] <= 0)
			{
				region0Texts[5] = 3864;
			}
			if (a.regions[1].data[1] >= 200 && region1Texts[5] <= 0)
			{
				region1Texts[5] = 3864;
			}
			if (a.regions[2].data[1] >= 200 && region2Texts[5] <= 0)
			{
				region2Texts[5] = 3864;
			}
			if (a.regions[3].data[1] >= 200 && region3Texts[5] <= 0)
			{
				region3Texts[5] = 3864;
			}
			if (a.regions[4].data[1] >= 200 && region4Texts[5] <= 0)
			{
				region4Texts[5] = 3864;
			}
			if (a.regions[0].data[1] <= 200 && region0Texts[5] <= 0)
			{
				region0Texts[5] = 3865;
			}
			if (a.regions[1].data[1] <= 200 && region1Texts[5] <= 0)
			{
				region1Texts[5] = 3865;
			}
			if (a.regions[2].data[1] <= 200 && region2Texts[5] <= 0)
			{
				region2Texts[5] = 3865;
			}
			if (a.regions[3].data[1] <= 200 && region3Texts[5] <= 0)
			{
				region3Texts[5] = 3865;
			}
			if (a.regions[4].data[1] <= 200 && region4Texts[5] <= 0)
			{
				region4Texts[5] = 3865;
			}
			// data[8] has no highest-region text, so every region goes straight to the tiers 3866
			// to 3870. Region 1 is skipped here, as it is in avgSeparatism.
			if (a.regions[0].data[8] >= 800 && region0Texts[6] <= 0)
			{
				region0Texts[6] = 3866;
			}
			if (a.regions[2].data[8] >= 800 && region2Texts[6] <= 0)
			{
				region2Texts[6] = 3866;
			}
			if (a.regions[3].data[8] >= 800 && region3Texts[6] <= 0)
			{
				region3Texts[6] = 3866;
			}
			if (a.regions[4].data[8] >= 800 && region4Texts[6] <= 0)
			{
				region4Texts[6] = 3866;
			}
			if (a.regions[0].data[8] >= 600 && region0Texts[6] <= 0)
			{
				region0Texts[6] = 3867;
			}
			if (a.regions[2].data[8] >= 600 && region2Texts[6] <= 0)
			{
				region2Texts[6] = 3867;
			}
			if (a.regions[3].data[8] >= 600 && region3Texts[6] <= 0)
			{
				region3Texts[6] = 3867;
			}
			if (a.regions[4].data[8] >= 600 && region4Texts[6] <= 0)
			{
				region4Texts[6] = 3867;
			}
			if (a.regions[0].data[8] >= 400 && region0Texts[6] <= 0)
			{
				region0Texts[6] = 3868;
			}
			if (a.regions[2].data[8] >= 400 && region2Texts[6] <= 0)
			{
				region2Texts[6] = 3868;
			}
			if (a.regions[3].data[8] >= 400 && region3Texts[6] <= 0)
			{
				region3Texts[6] = 3868;
			}
			if (a.regions[4].data[8] >= 400 && region4Texts[6] <= 0)
			{
				region4Texts[6] = 3868;
			}
			if (a.regions[0].data[8] >= 200 && region0Texts[6] <= 0)
			{
				region0Texts[6] = 3869;
			}
			if (a.regions[2].data[8] >= 200 && region2Texts[6] <= 0)
			{
				region2Texts[6] = 3869;
			}
			if (a.regions[3].data[8] >= 200 && region3Texts[6] <= 0)
			{
				region3Texts[6] = 3869;
			}
			if (a.regions[4].data[8] >= 200 && region4Texts[6] <= 0)
			{
				region4Texts[6] = 3869;
			}
			if (a.regions[0].data[8] <= 200 && region0Texts[6] <= 0)
			{
				region0Texts[6] = 3870;
			}
			if (a.regions[2].data[8] <= 200 && region2Texts[6] <= 0)
			{
				region2Texts[6] = 3870;
			}
			if (a.regions[3].data[8] <= 200 && region3Texts[6] <= 0)
			{
				region3Texts[6] = 3870;
			}
			if (a.regions[4].data[8] <= 200 && region4Texts[6] <= 0)
			{
				region4Texts[6] = 3870;
			}
			// Logs slot 4 of each region to the console.
			Debug.Log("REG0:" + region0Texts[4].ToString());
			Debug.Log("REG1:" + region1Texts[4].ToString());
			Debug.Log("REG2:" + region2Texts[4].ToString());
			Debug.Log("REG3:" + region3Texts[4].ToString());
			Debug.Log("REG4:" + region4Texts[4].ToString());
			// Recounts the two somethings lists for this state. Here group one has eleven indices,
			// 45 to 55 without 431, so groupOneCount > 10 below means all eleven are 2.
			int groupOneCount = 0;
			int groupTwoCount = 0;
			if (a.somethings[45] == 2)
			{
				groupOneCount++;
			}
			if (a.somethings[46] == 2)
			{
				groupOneCount++;
			}
			if (a.somethings[55] == 2)
			{
				groupOneCount++;
			}
			if (a.somethings[47] == 2)
			{
				groupOneCount++;
			}
			if (a.somethings[48] == 2)
			{
				groupOneCount++;
			}
			if (a.somethings[49] == 2)
			{
				groupOneCount++;
			}
			if (a.somethings[50] == 2)
			{
				groupOneCount++;
			}
			if (a.somethings[51] == 2)
			{
				groupOneCount++;
			}
			if (a.somethings[52] == 2)
			{
				groupOneCount++;
			}
			if (a.somethings[53] == 2)
			{
				groupOneCount++;
			}
			if (a.somethings[54] == 2)
			{
				groupOneCount++;
			}
			if (a.somethings[32] == 2)
			{
				groupTwoCount++;
			}
			if (a.somethings[33] == 2)
			{
				groupTwoCount++;
			}
			if (a.somethings[34] == 2)
			{
				groupTwoCount++;
			}
			if (a.somethings[35] == 2)
			{
				groupTwoCount++;
			}
			if (a.somethings[36] == 2)
			{
				groupTwoCount++;
			}
			if (a.somethings[37] == 2)
			{
				groupTwoCount++;
			}
			if (a.somethings[38] == 2)
			{
				groupTwoCount++;
			}
			if (a.somethings[39] == 2)
			{
				groupTwoCount++;
			}
			if (a.somethings[40] == 2)
			{
				groupTwoCount++;
			}
			if (a.somethings[41] == 2)
			{
				groupTwoCount++;
			}
			if (a.somethings[42] == 2)
			{
				groupTwoCount++;
			}
			if (a.somethings[43] == 2)
			{
				groupTwoCount++;
			}
			// Achievement 37 needs a communist player with all eleven group-one entries at 2. It
			// also needs prez_num, or the owner of minister 2 or minister 0, to equal 6.
			if (a.party == Party.communist && groupOneCount > 10)
			{
				if (a.prez_num == 6 || a.ministers[2].owner == 6 || a.ministers[0].owner == 6)
				{
					AchManager.inst.UnlockAchievement(37);
				}
			}
			// Achievement 45 needs four things: the player's party holds the presidency, scaled
			// somethings[263] is below -65, one of the other two scales is below -65, and at least
			// ten group-one entries are 2.
			if (a.prez_num == (int)a.party && a.somethings[263] * 100 / 24 < -65 && (a.somethings[264] * 100 / 34 < -65 || a.somethings[265] * 100 / 44 < -65) && groupOneCount >= 10)
			{
				AchManager.inst.UnlockAchievement(45);
			}
			// The first matching test wins. Any groupTwoCount of 10 or more is settled by the
			// first two tests: 3873 when groupOneCount is 4 or less, 3874 otherwise. Examples as
			// groupOneCount and groupTwoCount: 11 and 0 gives 3875, 2 and 1 gives 3877, and 6 and
			// 6 gives 3878.
			int balanceText = 0;
			if (groupTwoCount >= 10 && groupOneCount <= 4)
			{
				balanceText = 3873;
			}
			else if (groupTwoCount >= 10 && groupOneCount >= 4)
			{
				balanceText = 3874;
			}
			else if (groupOneCount >= 10 && groupTwoCount <= 4)
			{
				balanceText = 3875;
			}
			else if (groupTwoCount >= 10 && groupOneCount >= 4)
			{
				balanceText = 3876;
			}
			else if (groupTwoCount <= 2 && groupOneCount <= 2)
			{
				balanceText = 3877;
			}
			else
			{
				balanceText = 3878;
			}
			// Page 3 texts for countries[1], with data[0] and data[1] each banded at 900, 600, 300
			// and 100.
			int[] countryOneTexts = new int[2];
			if (a.countries[1].data[0] >= 900)
			{
				countryOneTexts[0] = 3879;
			}
			else if (a.countries[1].data[0] >= 600)
			{
				countryOneTexts[0] = 3880;
			}
			else if (a.countries[1].data[0] >= 300)
			{
				countryOneTexts[0] = 3881;
			}
			else if (a.countries[1].data[0] >= 100)
			{
				countryOneTexts[0] = 3882;
			}
			else
			{
				countryOneTexts[0] = 3883;
			}
			if (a.countries[1].data[1] >= 900)
			{
				countryOneTexts[1] = 3884;
			}
			else if (a.countries[1].data[1] >= 600)
			{
				countryOneTexts[1] = 3885;
			}
			else if (a.countries[1].data[1] >= 300)
			{
				countryOneTexts[1] = 3886;
			}
			else if (a.countries[1].data[1] >= 100)
			{
				countryOneTexts[1] = 3887;
			}
			else
			{
				countryOneTexts[1] = 3888;
			}
			// Score for the minority text. It starts at minus one for each of 200, 500, 700 and
			// 900 that minorityLevel reaches, then gets law-based adjustments. Example: a level of
			// 550 gives -2. laws[15] = 2 adds 2 for 0. laws[20] = 1, laws[21] = 0 and laws[24] = 2
			// add 1, 2 and 0 for 3. laws[31] = 4 adds 2 for 5. With naz_men set in region 2, the
			// score stays 5 and picks 4754.
			int minorityScore = 0;
			int minorityLevel = (a.regions[1].data[2] + a.regions[3].data[2] + a.regions[4].data[2]) / 3;
			int minorityText = 0;
			if (minorityLevel >= 200)
			{
				minorityScore--;
			}
			if (minorityLevel >= 500)
			{
				minorityScore--;
			}
			if (minorityLevel >= 700)
			{
				minorityScore--;
			}
			if (minorityLevel >= 900)
			{
				minorityScore--;
			}
			// laws[15] at 2 adds the most, 1 or 3 add one, and any other value subtracts 2.
			if (a.laws[15] == 2)
			{
				minorityScore += 2;
			}
			else if (a.laws[15] == 1 || a.laws[15] == 3)
			{
				minorityScore++;
			}
			else
			{
				minorityScore -= 2;
			}
			// Each of these three laws adds 2 minus its value, so values above 2 subtract.
			// laws[31] works the other way round.
			minorityScore += 2 - a.laws[20];
			minorityScore += 2 - a.laws[21];
			minorityScore += 2 - a.laws[24];
			minorityScore += a.laws[31] - 2;
			if (!a.regions[2].naz_men)
			{
				minorityScore -= 2;
			}
			// A score below -10 gives 4752 with achievement 57, plus 56 when all eleven group-one
			// entries are 2. Scores from -10 to -1 give 4753, 0 to 7 give 4754, and 8 or more give
			// 4755 with achievement 58.
			if (minorityScore < -10)
			{
				if (groupOneCount > 10)
				{
					AchManager.inst.UnlockAchievement(56);
				}
				AchManager.inst.UnlockAchievement(57);
				minorityText = 4752;
			}
			else if (minorityScore < 0)
			{
				minorityText = 4753;
			}
			else if (minorityScore < 8)
			{
				minorityText = 4754;
			}
			else
			{
				AchManager.inst.UnlockAchievement(58);
				minorityText = 4755;
			}
			// Achievement 61 needs a communist player, factions[4].rel toward the player's party
			// at 900 or more, and scaled somethings[264] at 75 or more.
			if (a.party == Party.communist && a.factions[4].rel[(int)a.party] >= 900 && a.somethings[264] * 100 / 34 >= 75)
			{
				AchManager.inst.UnlockAchievement(61);
			}
			// Achievement 62 needs a communist player and modifies 120 to 125 all positive. It
			// also needs somethings[263] and somethings[264], each multiplied by 100 and divided
			// by 24, to be at -65 or below.
			if (a.party == Party.communist && a.modifies[120] > 0 && a.modifies[121] > 0 && a.modifies[122] > 0 && a.modifies[123] > 0 && a.modifies[124] > 0 && a.modifies[125] > 0 && a.somethings[263] * 100 / 24 <= -65 && a.somethings[264] * 100 / 24 <= -65)
			{
				AchManager.inst.UnlockAchievement(62);
			}
			// Achievement 63 combines three eligible parties, two scale limits, and the investment
			// and welfare averages computed above.
			if ((a.party == Party.social_democratic || a.party == Party.socialist || a.party == Party.nationalist) && a.somethings[263] * 100 / 24 <= -65 && a.somethings[264] * 100 / 34 >= 75 && avgInvestment > 950 && avgWelfare > 800)
			{
				AchManager.inst.UnlockAchievement(63);
			}
			// Achievement 66 depends on somethings[166] alone.
			if (a.somethings[166] < 20)
			{
				AchManager.inst.UnlockAchievement(66);
			}
			// Eight slots, of which 0 to 4 are filled and passed to page 2. dmz[6] chooses the
			// first two texts. When dmz[6] is nonzero, slot 2 bands dmz[1] above 80, 60, 40 and
			// 20. When dmz[6] is 0, slot 2 takes 4767, the same text as the lowest band.
			int[] zoneTexts = new int[8];
			if (a.dmz[6] == 0)
			{
				zoneTexts[0] = 4757;
				zoneTexts[1] = 4760;
				zoneTexts[2] = 4767;
			}
			else if (a.dmz[6] == 1)
			{
				zoneTexts[0] = 4758;
				zoneTexts[1] = 4761;
				if (a.dmz[1] > 80)
				{
					zoneTexts[2] = 4763;
				}
				else if (a.dmz[1] > 60)
				{
					zoneTexts[2] = 4764;
				}
				else if (a.dmz[1] > 40)
				{
					zoneTexts[2] = 4765;
				}
				else if (a.dmz[1] > 20)
				{
					zoneTexts[2] = 4766;
				}
				else
				{
					zoneTexts[2] = 4767;
				}
			}
			else
			{
				zoneTexts[0] = 4759;
				zoneTexts[1] = 4762;
				if (a.dmz[1] > 80)
				{
					zoneTexts[2] = 4763;
				}
				else if (a.dmz[1] > 60)
				{
					zoneTexts[2] = 4764;
				}
				else if (a.dmz[1] > 40)
				{
					zoneTexts[2] = 4765;
				}
				else if (a.dmz[1] > 20)
				{
					zoneTexts[2] = 4766;
				}
				else
				{
					zoneTexts[2] = 4767;
				}
			}
			// dmz[2] at 0, at 1, or at anything else chooses slot 3.
			if (a.dmz[2] == 0)
			{
				zoneTexts[3] = 4768;
			}
			else if (a.dmz[2] == 1)
			{
				zoneTexts[3] = 4769;
			}
			else
			{
				zoneTexts[3] = 4770;
			}
			// Slot 4 bands dmz[4] and reuses the tier ids 3849 to 3853 that the regionWelfare
			// lines use.
			if (a.dmz[4] > 80)
			{
				zoneTexts[4] = 3849;
			}
			else if (a.dmz[4] > 60)
			{
				zoneTexts[4] = 3850;
			}
			else if (a.dmz[4] > 40)
			{
				zoneTexts[4] = 3851;
			}
			else if (a.dmz[4] > 20)
			{
				zoneTexts[4] = 3852;
			}
			else
			{
				zoneTexts[4] = 3853;
			}
			// modifies[133] minus one gives the index used as the second member of slot 3. A
			// modifies[133] of 0 means slot 3 is not used, and every use of partnerParty sits
			// behind a modifies[133] > 0 check, where the index is 0 or more.
			int partnerParty = a.modifies[133] - 1;
			int[] support0 = new int[4];
			int[] support1 = new int[4];
			int[] support2 = new int[4];
			// Slot 3 is built from the player's party and partnerParty, and slots 0 to 2 from
			// a.coalitions. The strings start null, and C# += on a null string yields just the
			// appended text. An unused slot therefore stays null, which string.Format renders as
			// empty.
			string[] coalitionTexts = new string[4];
			string[] coalitionNames = new string[4];
			if (a.modifies[133] > 0)
			{
				// The name joins a text indexed by the first party (6690 plus its index) with one
				// indexed by the second (2479 plus its index).
				coalitionNames[3] += LanguageManager.inst.event_text[6690 + (int)a.party];
				coalitionNames[3] += LanguageManager.inst.event_text[2479 + partnerParty];
			}
			for (int l = 0; l < 3; l++)
			{
				if (a.coalitions[l].active)
				{
					coalitionNames[l] += LanguageManager.inst.event_text[6690 + a.coalitions[l].member1];
					coalitionNames[l] += LanguageManager.inst.event_text[2479 + a.coalitions[l].member2];
				}
			}
			// Sums the deputies of both parties and bands the total above 99, 65, 50, 33 and 20.
			// Example: 30 and 25 make 55, giving 6667.
			if (a.modifies[133] > 0)
			{
				if (a.deputies[partnerParty] + a.deputies[(int)a.party] > 99)
				{
					coalitionTexts[3] += LanguageManager.inst.event_text[6665];
				}
				else if (a.deputies[partnerParty] + a.deputies[(int)a.party] > 65)
				{
					coalitionTexts[3] += LanguageManager.inst.event_text[6666];
				}
				else if (a.deputies[partnerParty] + a.deputies[(int)a.party] > 50)
				{
					coalitionTexts[3] += LanguageManager.inst.event_text[6667];
				}
				else if (a.deputies[partnerParty] + a.deputies[(int)a.party] > 33)
				{
					coalitionTexts[3] += LanguageManager.inst.event_text[6668];
				}
				else if (a.deputies[partnerParty] + a.deputies[(int)a.party] > 20)
				{
					coalitionTexts[3] += LanguageManager.inst.event_text[6669];
				}
				else
				{
					coalitionTexts[3] += LanguageManager.inst.event_text[6670];
				}
				// CalculateBotAvSupport is called for argument 0, 1 and 2 and summed over both
				// parties. The sum is cast to int after adding.
				support0[3] = (int)(GameUtils.CalculateBotAvSupport(a, (int)a.party, 0) + GameUtils.CalculateBotAvSupport(a, partnerParty, 0));
				support1[3] = (int)(GameUtils.CalculateBotAvSupport(a, (int)a.party, 1) + GameUtils.CalculateBotAvSupport(a, partnerParty, 1));
				support2[3] = (int)(GameUtils.CalculateBotAvSupport(a, (int)a.party, 2) + GameUtils.CalculateBotAvSupport(a, partnerParty, 2));
			}
			// Applies the same deputies bands and support sums to each active entry of
			// a.coalitions.
			for (int slot = 0; slot < 3; slot++)
			{
				if (a.coalitions[slot].active)
				{
					if (a.deputies[a.coalitions[slot].member1] + a.deputies[a.coalitions[slot].member2] > 99)
					{
						coalitionTexts[slot] += LanguageManager.inst.event_text[6665];
					}
					else if (a.deputies[a.coalitions[slot].member1] + a.deputies[a.coalitions[slot].member2] > 65)
					{
						coalitionTexts[slot] += LanguageManager.inst.event_text[6666];
					}
					else if (a.deputies[a.coalitions[slot].member1] + a.deputies[a.coalitions[slot].member2] > 50)
					{
						coalitionTexts[slot] += LanguageManager.inst.event_text[6667];
					}
					else if (a.deputies[a.coalitions[slot].member1] + a.deputies[a.coalitions[slot].member2] > 33)
					{
						coalitionTexts[slot] += LanguageManager.inst.event_text[6668];
					}
					else if (a.deputies[a.coalitions[slot].member1] + a.deputies[a.coalitions[slot].member2] > 20)
					{
						coalitionTexts[slot] += LanguageManager.inst.event_text[6669];
					}
					else
					{
						coalitionTexts[slot] += LanguageManager.inst.event_text[6670];
					}
					support0[slot] = (int)(GameUtils.CalculateBotAvSupport(a, a.coalitions[slot].member1, 0) + GameUtils.CalculateBotAvSupport(a, a.coalitions[slot].member2, 0));
					support1[slot] = (int)(GameUtils.CalculateBotAvSupport(a, a.coalitions[slot].member1, 1) + GameUtils.CalculateBotAvSupport(a, a.coalitions[slot].member2, 1));
					support2[slot] = (int)(GameUtils.CalculateBotAvSupport(a, a.coalitions[slot].member1, 2) + GameUtils.CalculateBotAvSupport(a, a.coalitions[slot].member2, 2));
				}
			}
			// The minimum and maximum for each argument are taken over all four slots, seeded from
			// slot 0. Slots whose coalition is inactive still hold 0 and take part in the scan.
			int max0 = support0[0];
			int min0 = support0[0];
			int max1 = support1[0];
			int min1 = support1[0];
			int max2 = support2[0];
			int min2 = support2[0];
			for (int slot = 0; slot < 4; slot++)
			{
				if (support0[slot] < min0)
				{
					min0 = support0[slot];
				}
				if (support0[slot] > max0)
				{
					max0 = support0[slot];
				}
			}
			for (int slot = 0; slot < 4; slot++)
			{
				if (support1[slot] < min1)
				{
					min1 = support1[slot];
				}
				if (support1[slot] > max1)
				{
					max1 = support1[slot];
				}
			}
			for (int slot = 0; slot < 4; slot++)
			{
				if (support2[slot] < min2)
				{
					min2 = support2[slot];
				}
				if (support2[slot] > max2)
				{
					max2 = support2[slot];
				}
			}
			// For each slot in use, each of the three supports adds a max text, a min text, or a
			// middle text when the value is neither. A slot equal to both max and min gets both
			// texts and no middle one. Example: support0 of 40, 0, 0 and 55 gives slot 3 text 6671
			// and slot 0 text 6672. Slots 1 and 2 get 6673 only if they are in use.
			for (int slot = 0; slot < 4; slot++)
			{
				if ((slot < 3 && a.coalitions[slot].active) || (slot == 3 && a.modifies[133] > 0))
				{
					if (support0[slot] == max0)
					{
						coalitionTexts[slot] += LanguageManager.inst.event_text[6671];
					}
					if (support1[slot] == max1)
					{
						coalitionTexts[slot] += LanguageManager.inst.event_text[6674];
					}
					if (support2[slot] == max2)
					{
						coalitionTexts[slot] += LanguageManager.inst.event_text[6677];
					}
					if (support0[slot] == min0)
					{
						coalitionTexts[slot] += LanguageManager.inst.event_text[6673];
					}
					if (support1[slot] == min1)
					{
						coalitionTexts[slot] += LanguageManager.inst.event_text[6676];
					}
					if (support2[slot] == min2)
					{
						coalitionTexts[slot] += LanguageManager.inst.event_text[6679];
					}
					if (support0[slot] != max0 && support0[slot] != min0)
					{
						coalitionTexts[slot] += LanguageManager.inst.event_text[6672];
					}
					if (support1[slot] != max1 && support1[slot] != min1)
					{
						coalitionTexts[slot] += LanguageManager.inst.event_text[6675];
					}
					if (support2[slot] != max2 && support2[slot] != min2)
					{
						coalitionTexts[slot] += LanguageManager.inst.event_text[6678];
					}
				}
			}
			// For each slot, counts the 14 ministers whose owner is one of that slot's two
			// parties. One minister can count toward several slots.
			int[] ministerCounts = new int[4];
			for (int minister = 0; minister < 14; minister++)
			{
				if (a.modifies[133] > 0)
				{
					if (a.ministers[minister].owner == partnerParty || a.ministers[minister].owner == (int)a.party)
					{
						ministerCounts[3]++;
					}
				}
				for (int slot = 0; slot < 3; slot++)
				{
					if (a.coalitions[slot].active && (a.ministers[minister].owner == a.coalitions[slot].member1 || a.ministers[minister].owner == a.coalitions[slot].member2))
					{
						ministerCounts[slot]++;
					}
				}
			}
			// 14 of 14 gives 6680, then the bands run above 9, 5, 2 and 0. A count of 0 adds 6685
			// only for a slot in use, so unused slots get nothing.
			for (int slot = 0; slot < 4; slot++)
			{
				if (ministerCounts[slot] == 14)
				{
					coalitionTexts[slot] += LanguageManager.inst.event_text[6680];
				}
				else if (ministerCounts[slot] > 9)
				{
					coalitionTexts[slot] += LanguageManager.inst.event_text[6681];
				}
				else if (ministerCounts[slot] > 5)
				{
					coalitionTexts[slot] += LanguageManager.inst.event_text[6682];
				}
				else if (ministerCounts[slot] > 2)
				{
					coalitionTexts[slot] += LanguageManager.inst.event_text[6683];
				}
				else if (ministerCounts[slot] > 0)
				{
					coalitionTexts[slot] += LanguageManager.inst.event_text[6684];
				}
				else if (ministerCounts[slot] <= 0 && ((slot < 3 && a.coalitions[slot].active) || (slot == 3 && a.modifies[133] > 0)))
				{
					coalitionTexts[slot] += LanguageManager.inst.event_text[6685];
				}
			}
			// Uses the same counting over the five regions' data[0], compared with each pair's
			// party indices.
			int[] regionCounts = new int[4];
			for (int region = 0; region < 5; region++)
			{
				if (a.modifies[133] > 0)
				{
					if (a.regions[region].data[0] == partnerParty || a.regions[region].data[0] == (int)a.party)
					{
						regionCounts[3]++;
					}
				}
				for (int slot = 0; slot < 3; slot++)
				{
					if (a.coalitions[slot].active && (a.regions[region].data[0] == a.coalitions[slot].member1 || a.regions[region].data[0] == a.coalitions[slot].member2))
					{
						regionCounts[slot]++;
					}
				}
			}
			// All five regions gives 6686, then the bands run above 2 and above 0. A count of 0
			// adds 6689 only for a slot in use.
			for (int slot = 0; slot < 4; slot++)
			{
				if (regionCounts[slot] == 5)
				{
					coalitionTexts[slot] += LanguageManager.inst.event_text[6686];
				}
				else if (regionCounts[slot] > 2)
				{
					coalitionTexts[slot] += LanguageManager.inst.event_text[6687];
				}
				else if (regionCounts[slot] > 0)
				{
					coalitionTexts[slot] += LanguageManager.inst.event_text[6688];
				}
				else if (regionCounts[slot] <= 0 && ((slot < 3 && a.coalitions[slot].active) || (slot == 3 && a.modifies[133] > 0)))
				{
					coalitionTexts[slot] += LanguageManager.inst.event_text[6689];
				}
			}
			// Blank lines follow slot 3 and active slots 0 and 1, while slot 2 ends without them.
			// Each active slot's name in 0 to 2 gets one newline, and slot 3's name gets none.
			if (a.modifies[133] > 0)
			{
				coalitionTexts[3] += "\n";
				coalitionTexts[3] += "\n";
			}
			for (int slot = 0; slot < 3; slot++)
			{
				if (a.coalitions[slot].active)
				{
					coalitionNames[slot] += "\n";
					if (slot != 2)
					{
						coalitionTexts[slot] += "\n";
						coalitionTexts[slot] += "\n";
					}
				}
			}
			// Console output only.
			Debug.Log(coalitionTexts[0]);
			Debug.Log(coalitionTexts[1]);
			Debug.Log(coalitionTexts[2]);
			Debug.Log(coalitionTexts[3]);
			Debug.Log(coalitionNames[0]);
			Debug.Log(coalitionNames[1]);
			Debug.Log(coalitionNames[2]);
			Debug.Log(coalitionNames[3]);
			// Achievement 82 needs modifies 115 to 119 to average above 950 after truncation.
			if ((a.modifies[115] + a.modifies[116] + a.modifies[117] + a.modifies[118] + a.modifies[119]) / 5 > 950)
			{
				AchManager.inst.UnlockAchievement(82);
			}
			this.texts[0] = LanguageManager.inst.event_text[3660];
			// string.Format fills the placeholders of event_text[3660] by position: 0 the party
			// text, 1 a newline, 2 the outcome text at endingTextBase plus party, 3 the party fate
			// text, and 4 to 8 the numbers somethings[368] to [372]. Reordering this array or the
			// localized string changes which value lands where.
			this.texts[0] = string.Format(this.texts[0], new object[]
			{
				LanguageManager.inst.event_text[3661 + (int)a.party],
				'\n',
				LanguageManager.inst.event_text[endingTextBase + (int)a.party],
				LanguageManager.inst.event_text[partyFateText],
				a.somethings[368],
				a.somethings[369],
				a.somethings[370],
				a.somethings[371],
				a.somethings[372]
			});
			this.texts[1] = LanguageManager.inst.event_text[3750];
			// Page 1 arguments are a newline, the three scale texts, the minority text, then
			// coalitionTexts 0 to 3 and coalitionNames 0 to 3. The coalition entries are null for
			// slots not in use.
			this.texts[1] = string.Format(this.texts[1], new object[]
			{
				'\n',
				LanguageManager.inst.event_text[scale1Text],
				LanguageManager.inst.event_text[scale2Text],
				LanguageManager.inst.event_text[scale3Text],
				LanguageManager.inst.event_text[minorityText],
				coalitionTexts[0],
				coalitionTexts[1],
				coalitionTexts[2],
				coalitionTexts[3],
				coalitionNames[0],
				coalitionNames[1],
				coalitionNames[2],
				coalitionNames[3]
			});
			// Reads the last entry of three graph lists, so each list needs at least one entry.
			// Achievement 79 needs all three last values above the fixed limits.
			if (a.graph_vvp[a.graph_vvp.Count - 1] > 591f && a.graph_promka[a.graph_promka.Count - 1] > 140f && a.graph_ichr[a.graph_ichr.Count - 1] > 0.807)
			{
				AchManager.inst.UnlockAchievement(79);
			}
			this.texts[2] = LanguageManager.inst.event_text[3770];
			// Page 2 has 52 arguments. Argument 0 is a newline, and 1 to 14 are seven header and
			// band pairs in summaryTexts order. 15 to 19 are slot 0 of regions 0 to 4, 20 to 22
			// are slot 1 of regions 1, 3 and 4, and 23 to 42 are slots 2 to 5 of all five regions.
			// 43 to 46 are slot 6 of regions 0, 2, 3 and 4, and 47 to 51 are zoneTexts 0 to 4. The
			// placeholders in event_text[3770] must follow this order.
			this.texts[2] = string.Format(this.texts[2], new object[]
			{
				'\n',
				LanguageManager.inst.event_text[3789],
				LanguageManager.inst.event_text[summaryTexts[0]],
				LanguageManager.inst.event_text[3795],
				LanguageManager.inst.event_text[summaryTexts[1]],
				LanguageManager.inst.event_text[3801],
				LanguageManager.inst.event_text[summaryTexts[2]],
				LanguageManager.inst.event_text[3807],
				LanguageManager.inst.event_text[summaryTexts[3]],
				LanguageManager.inst.event_text[3813],
				LanguageManager.inst.event_text[summaryTexts[4]],
				LanguageManager.inst.event_text[3819],
				LanguageManager.inst.event_text[summaryTexts[5]],
				LanguageManager.inst.event_text[3825],
				LanguageManager.inst.event_text[summaryTexts[6]],
				LanguageManager.inst.event_text[region0Texts[0]],
				LanguageManager.inst.event_text[region1Texts[0]],
				LanguageManager.inst.event_text[region2Texts[0]],
				LanguageManager.inst.event_text[region3Texts[0]],
				LanguageManager.inst.event_text[region4Texts[0]],
				LanguageManager.inst.event_text[region1Texts[1]],
				LanguageManager.inst.event_text[region3Texts[1]],
				LanguageManager.inst.event_text[region4Texts[1]],
				LanguageManager.inst.event_text[region0Texts[2]],
				LanguageManager.inst.event_text[region1Texts[2]],
				LanguageManager.inst.event_text[region2Texts[2]],
				LanguageManager.inst.event_text[region3Texts[2]],
				LanguageManager.inst.event_text[region4Texts[2]],
				LanguageManager.inst.event_text[region0Texts[3]],
				LanguageManager.inst.event_text[region1Texts[3]],
				LanguageManager.inst.event_text[region2Texts[3]],
				LanguageManager.inst.event_text[region3Texts[3]],
				LanguageManager.inst.event_text[region4Texts[3]],
				LanguageManager.inst.event_text[region0Texts[4]],
				LanguageManager.inst.event_text[region1Texts[4]],
				LanguageManager.inst.event_text[region2Texts[4]],
				LanguageManager.inst.event_text[region3Texts[4]],
				LanguageManager.inst.event_text[region4Texts[4]],
				LanguageManager.inst.event_text[region0Texts[5]],
				LanguageManager.inst.event_text[region1Texts[5]],
				LanguageManager.inst.event_text[region2Texts[5]],
				LanguageManager.inst.event_text[region3Texts[5]],
				LanguageManager.inst.event_text[region4Texts[5]],
				LanguageManager.inst.event_text[region0Texts[6]],
				LanguageManager.inst.event_text[region2Texts[6]],
				LanguageManager.inst.event_text[region3Texts[6]],
				LanguageManager.inst.event_text[region4Texts[6]],
				LanguageManager.inst.event_text[zoneTexts[0]],
				LanguageManager.inst.event_text[zoneTexts[1]],
				LanguageManager.inst.event_text[zoneTexts[2]],
				LanguageManager.inst.event_text[zoneTexts[3]],
				LanguageManager.inst.event_text[zoneTexts[4]]
			});
			string groupOneText = "";
			if (groupOneCount > 0)
			{
				groupOneText += LanguageManager.inst.event_text[3901];
				if (a.somethings[45] == 2)
				{
					groupOneText += LanguageManager.inst.event_text[3889];
				}
				if (a.somethings[46] == 2)
				{
					groupOneText += LanguageManager.inst.event_text[3890];
				}
				if (a.somethings[47] == 2)
				{
					groupOneText += LanguageManager.inst.event_text[3892];
				}
				if (a.somethings[55] == 2)
				{
					groupOneText += LanguageManager.inst.event_text[3891];
				}
				if (a.somethings[48] == 2)
				{
					groupOneText += LanguageManager.inst.event_text[3893];
				}
				if (a.somethings[49] == 2)
				{
					groupOneText += LanguageManager.inst.event_text[3894];
				}
				if (a.somethings[50] == 2)
				{
					groupOneText += LanguageManager.inst.event_text[3895];
				}
				if (a.somethings[52] == 2)
				{
					groupOneText += LanguageManager.inst.event_text[3897];
				}
				if (a.somethings[51] == 2)
				{
					groupOneText += LanguageManager.inst.event_text[3896];
				}
				if (a.somethings[53] == 2)
				{
					groupOneText += LanguageManager.inst.event_text[3898];
				}
				if (a.somethings[54] == 2)
				{
					groupOneText += LanguageManager.inst.event_text[3899];
				}
				if (a.somethings[431] == 2)
				{
					groupOneText += LanguageManager.inst.event_text[4756];
				}
				if (a.somethings[49] >= 2)
				{
					groupOneText += LanguageManager.inst.event_text[3900];
				}
				groupOneText += LanguageManager.inst.event_text[3903];
			}
			else
			{
				groupOneText += LanguageManager.inst.event_text[3902];
			}
			// Same construction for group two, with 3917 added when somethings[45] is 2 or more.
			string groupTwoText = "";
			if (groupTwoCount > 0)
			{
				groupTwoText += LanguageManager.inst.event_text[3904];
				if (a.somethings[32] == 2)
				{
					groupTwoText += LanguageManager.inst.event_text[3905];
				}
				if (a.somethings[33] == 2)
				{
					groupTwoText += LanguageManager.inst.event_text[3906];
				}
				if (a.somethings[34] == 2)
				{
					groupTwoText += LanguageManager.inst.event_text[3907];
				}
				if (a.somethings[35] == 2)
				{
					groupTwoText += LanguageManager.inst.event_text[3908];
				}
				if (a.somethings[36] == 2)
				{
					groupTwoText += LanguageManager.inst.event_text[3909];
				}
				if (a.somethings[37] == 2)
				{
					groupTwoText += LanguageManager.inst.event_text[3910];
				}
				if (a.somethings[38] == 2)
				{
					groupTwoText += LanguageManager.inst.event_text[3911];
				}
				if (a.somethings[39] == 2)
				{
					groupTwoText += LanguageManager.inst.event_text[3912];
				}
				if (a.somethings[40] == 2)
				{
					groupTwoText += LanguageManager.inst.event_text[3913];
				}
				if (a.somethings[41] == 2)
				{
					groupTwoText += LanguageManager.inst.event_text[3914];
				}
				if (a.somethings[42] == 2)
				{
					groupTwoText += LanguageManager.inst.event_text[3915];
				}
				if (a.somethings[43] == 2)
				{
					groupTwoText += LanguageManager.inst.event_text[3916];
				}
				if (a.somethings[45] >= 2)
				{
					groupTwoText += LanguageManager.inst.event_text[3917];
				}
				groupTwoText += LanguageManager.inst.event_text[3918];
			}
			else
			{
				groupTwoText += LanguageManager.inst.event_text[3919];
			}
			// countries[0] is banded the same way as countries[1] above.
			int[] countryZeroTexts = new int[2];
			if (a.countries[0].data[0] >= 900)
			{
				countryZeroTexts[0] = 3920;
			}
			else if (a.countries[0].data[0] >= 600)
			{
				countryZeroTexts[0] = 3921;
			}
			else if (a.countries[0].data[0] >= 300)
			{
				countryZeroTexts[0] = 3922;
			}
			else if (a.countries[0].data[0] >= 100)
			{
				countryZeroTexts[0] = 3923;
			}
			else
			{
				countryZeroTexts[0] = 3924;
			}
			if (a.countries[0].data[1] >= 900)
			{
				countryZeroTexts[1] = 3925;
			}
			else if (a.countries[0].data[1] >= 600)
			{
				countryZeroTexts[1] = 3926;
			}
			else if (a.countries[0].data[1] >= 300)
			{
				countryZeroTexts[1] = 3927;
			}
			else if (a.countries[0].data[1] >= 100)
			{
				countryZeroTexts[1] = 3928;
			}
			else
			{
				countryZeroTexts[1] = 3929;
			}
			// The pair of tests, modifies[44] == 1 and somethings[40] == 2, picks one of four
			// texts. Both give 3930, only the first gives 3931, only the second gives 3933, and
			// neither gives 3932.
			int specialText = 0;
			if (a.modifies[44] == 1 && a.somethings[40] == 2)
			{
				specialText = 3930;
			}
			else if (a.modifies[44] == 1)
			{
				specialText = 3931;
			}
			else if (a.somethings[40] == 2)
			{
				specialText = 3933;
			}
			else
			{
				specialText = 3932;
			}
			// With somethings[795] positive, a data[0] total of exactly 150 meets the first test
			// and gets 7921, and a total below 150 gives 7922 and achievement 78. When
			// somethings[795] is not positive, the text is 7923.
			int relationsText = 0;
			if (a.countries[0].data[0] + a.countries[1].data[0] >= 150 && a.somethings[795] > 0)
			{
				relationsText = 7921;
			}
			else if (a.countries[0].data[0] + a.countries[1].data[0] <= 150 && a.somethings[795] > 0)
			{
				relationsText = 7922;
				AchManager.inst.UnlockAchievement(78);
			}
			else
			{
				relationsText = 7923;
			}
			this.texts[3] = LanguageManager.inst.event_text[3872];
			// Page 3 placeholders take, in order, a newline, the balance text, two countries[1]
			// texts, the two list strings, two countries[0] texts, the special text and the
			// relations text.
			this.texts[3] = string.Format(this.texts[3], new object[]
			{
				'\n',
				LanguageManager.inst.event_text[balanceText],
				LanguageManager.inst.event_text[countryOneTexts[0]],
				LanguageManager.inst.event_text[countryOneTexts[1]],
				groupOneText,
				groupTwoText,
				LanguageManager.inst.event_text[countryZeroTexts[0]],
				LanguageManager.inst.event_text[countryZeroTexts[1]],
				LanguageManager.inst.event_text[specialText],
				LanguageManager.inst.event_text[relationsText]
			});
			// Pages 5 to 7 are built by plain concatenation onto the "" set earlier: two newlines,
			// then a title and body pair. eventResults[24] equal to 3 picks 7956 and 7957 with
			// achievement 85, and any higher value picks 7958 and 7959 with 86.
			if (a.eventResults[24] >= 3)
			{
				this.texts[5] = string.Concat(new object[]
				{
					texts[5],
					'\n',
					'\n',
					a.eventResults[24] == 3 ? LanguageManager.inst.event_text[7956] : LanguageManager.inst.event_text[7958],
					'\n',
					a.eventResults[24] == 3 ? LanguageManager.inst.event_text[7957] : LanguageManager.inst.event_text[7959]
				});
				if (a.eventResults[24] == 3)
				{
					AchManager.inst.UnlockAchievement(85);
				}
				else
				{
					AchManager.inst.UnlockAchievement(86);
				}
			}
			// Gated by eventResults[807], but the text and achievement come from
			// eventResults[808]. A value of 1 gives 7978, 7979 and achievement 87, and anything
			// else gives 7980, 7981 and 88.
			if (a.eventResults[807] >= 3)
			{
				this.texts[6] = string.Concat(new object[]
				{
					texts[6],
					'\n',
					'\n',
					a.eventResults[808] == 1 ? LanguageManager.inst.event_text[7978] : LanguageManager.inst.event_text[7980],
					'\n',
					a.eventResults[808] == 1 ? LanguageManager.inst.event_text[7979] : LanguageManager.inst.event_text[7981]
				});
				if (a.eventResults[808] == 1)
				{
					AchManager.inst.UnlockAchievement(87);
				}
				else
				{
					AchManager.inst.UnlockAchievement(88);
				}
			}
			// Gated by events_done[810]. eventResults[810] of 0 or 2 picks its own pair. Otherwise
			// somethings[42] at 2 chooses between the last two pairs.
			if (a.events_done[810])
			{
				if (a.eventResults[810] == 0)
				{
					this.texts[7] = string.Concat(new object[]
					{
						texts[7],
						'\n',
						'\n',
						LanguageManager.inst.event_text[8007],
						'\n',
						LanguageManager.inst.event_text[8008]
					});
					AchManager.inst.UnlockAchievement(91);
				}
				else if (a.eventResults[810] == 2)
				{
					this.texts[7] = string.Concat(new object[]
					{
						texts[7],
						'\n',
						'\n',
						LanguageManager.inst.event_text[8009],
						'\n',
						LanguageManager.inst.event_text[8010]
					});
					AchManager.inst.UnlockAchievement(92);
				}
				else if (a.somethings[42] == 2)
				{
					this.texts[7] = string.Concat(new object[]
					{
						texts[7],
						'\n',
						'\n',
						LanguageManager.inst.event_text[8011],
						'\n',
						LanguageManager.inst.event_text[8012]
					});
					AchManager.inst.UnlockAchievement(89);
				}
				else
				{
					this.texts[7] = string.Concat(new object[]
					{
						texts[7],
						'\n',
						'\n',
						LanguageManager.inst.event_text[8013],
						'\n',
						LanguageManager.inst.event_text[8014]
					});
					AchManager.inst.UnlockAchievement(90);
				}
			}
			// Achievement 93 needs the specific results of all three events above, plus a
			// communist player holding the presidency and minister 0.
			if (a.eventResults[24] == 3 && a.eventResults[808] == 1 && a.eventResults[810] == 0 && a.party == Party.communist && a.prez_num == (int)a.party && a.ministers[0].owner == (int)a.party)
			{
				AchManager.inst.UnlockAchievement(93);
			}
			// Counts the neighbors whose frienship flag is set.
			int friendlyNeighbors = 0;
			foreach (Neighbors neighbors in a.neighbors)
			{
				if (neighbors.frienship)
				{
					friendlyNeighbors++;
				}
			}
			// This text is appended after page 3 was formatted, so it goes in as it is and any
			// braces in it are not treated as placeholders.
			if (friendlyNeighbors >= 3)
			{
				this.texts[3] = string.Concat(new object[]
				{
					texts[3],
					'\n',
					'\n',
					LanguageManager.inst.event_text[8015],
					'\n',
					LanguageManager.inst.event_text[8016]
				});
				AchManager.inst.UnlockAchievement(95);
			}
			// Each faction's score starts from its data[4]: above 950 adds 3, above 750 adds 2,
			// above 500 adds 1, above 330 subtracts 1, above 200 subtracts 2, and anything else
			// subtracts 3. There is no zero step, so exactly 500 scores -1. Each of seven law
			// tests then adds 1. A score above 7 picks the first of three texts, above 4 the
			// second, and anything else the third. Example: data[4] = 800 with four law tests met
			// gives 6 and the middle text.
			int[] factionScores = new int[7];
			int[] factionTexts = new int[7];
			if (a.factions[0].data[4] > 950)
			{
				factionScores[0] += 3;
			}
			else if (a.factions[0].data[4] > 750)
			{
				factionScores[0] += 2;
			}
			else if (a.factions[0].data[4] > 500)
			{
				factionScores[0]++;
			}
			else if (a.factions[0].data[4] > 330)
			{
				factionScores[0]--;
			}
			else if (a.factions[0].data[4] > 200)
			{
				factionScores[0] -= 2;
			}
			else
			{
				factionScores[0] -= 3;
			}
			if (a.laws[1] <= 2)
			{
				factionScores[0]++;
			}
			if (a.laws[3] <= 1)
			{
				factionScores[0]++;
			}
			if (a.laws[5] <= 1)
			{
				factionScores[0]++;
			}
			if (a.laws[14] >= 3)
			{
				factionScores[0]++;
			}
			if (a.laws[17] >= 3)
			{
				factionScores[0]++;
			}
			if (a.laws[25] >= 3)
			{
				factionScores[0]++;
			}
			if (a.laws[32] <= 1)
			{
				factionScores[0]++;
			}
			if (factionScores[0] > 7)
			{
				factionTexts[0] = 3936;
			}
			else if (factionScores[0] > 4)
			{
				factionTexts[0] = 3937;
			}
			else
			{
				factionTexts[0] = 3938;
			}
			if (a.factions[1].data[4] > 950)
			{
				factionScores[1] += 3;
			}
			else if (a.factions[1].data[4] > 750)
			{
				factionScores[1] += 2;
			}
			else if (a.factions[1].data[4] > 500)
			{
				factionScores[1]++;
			}
			else if (a.factions[1].data[4] > 330)
			{
				factionScores[1]--;
			}
			else if (a.factions[1].data[4] > 200)
			{
				factionScores[1] -= 2;
			}
			else
			{
				factionScores[1] -= 3;
			}
			if (a.laws[2] > 2)
			{
				factionScores[1]++;
			}
			if (a.laws[6] > 2)
			{
				factionScores[1]++;
			}
			if (a.laws[5] <= 1)
			{
				factionScores[1]++;
			}
			if (a.laws[7] >= 3)
			{
				factionScores[1]++;
			}
			if (a.laws[11] >= 2)
			{
				factionScores[1]++;
			}
			if (a.laws[12] >= 2)
			{
				factionScores[1]++;
			}
			if (a.laws[24] <= 2)
			{
				factionScores[1]++;
			}
			if (factionScores[1] > 7)
			{
				factionTexts[1] = 3939;
			}
			else if (factionScores[1] > 4)
			{
				factionTexts[1] = 3940;
			}
			else
			{
				factionTexts[1] = 3941;
			}
			if (a.factions[2].data[4] > 950)
			{
				factionScores[2] += 3;
			}
			else if (a.factions[2].data[4] > 750)
			{
				factionScores[2] += 2;
			}
			else if (a.factions[2].data[4] > 500)
			{
				factionScores[2]++;
			}
			else if (a.factions[2].data[4] > 330)
			{
				factionScores[2]--;
			}
			else if (a.factions[2].data[4] > 200)
			{
				factionScores[2] -= 2;
			}
			else
			{
				factionScores[2] -= 3;
			}
			// Faction 2 replaces three of its law tests with a second tier on avgCrime, using the
			// same limits and steps. Its score therefore ranges from -6 to 10, against -3 to 10
			// for the other factions.
			if (avgCrime > 900)
			{
				factionScores[2] += 3;
			}
			else if (avgCrime > 750)
			{
				factionScores[2] += 2;
			}
			else if (avgCrime > 500)
			{
				factionScores[2]++;
			}
			else if (avgCrime > 330)
			{
				factionScores[2]--;
			}
			else if (avgCrime > 200)
			{
				factionScores[2] -= 2;
			}
			else
			{
				factionScores[2] -= 3;
			}
			if (a.laws[8] > 1)
			{
				factionScores[2]++;
			}
			if (a.laws[22] < 2)
			{
				factionScores[2]++;
			}
			if (a.laws[10] >= 2)
			{
				factionScores[2]++;
			}
			if (a.laws[9] >= 3)
			{
				factionScores[2]++;
			}
			if (factionScores[2] > 7)
			{
				factionTexts[2] = 3942;
			}
			else if (factionScores[2] > 4)
			{
				factionTexts[2] = 3943;
			}
			else
			{
				factionTexts[2] = 3944;
			}
			if (a.factions[3].data[4] > 950)
			{
				factionScores[3] += 3;
			}
			else if (a.factions[3].data[4] > 750)
			{
				factionScores[3] += 2;
			}
			else if (a.factions[3].data[4] > 500)
			{
				factionScores[3]++;
			}
			else if (a.factions[3].data[4] > 330)
			{
				factionScores[3]--;
			}
			else if (a.factions[3].data[4] > 200)
			{
				factionScores[3] -= 2;
			}
			else
			{
				factionScores[3] -= 3;
			}
			if (a.laws[10] <= 1)
			{
				factionScores[3]++;
			}
			if (a.laws[15] <= 1)
			{
				factionScores[3]++;
			}
			if (a.laws[16] >= 3)
			{
				factionScores[3]++;
			}
			if (a.laws[7] >= 3)
			{
				factionScores[3]++;
			}
			if (a.laws[23] > 2)
			{
				factionScores[3]++;
			}
			if (a.laws[0] == 1)
			{
				factionScores[3]++;
			}
			if (a.laws[4] > 2)
			{
				factionScores[3]++;
			}
			if (factionScores[3] > 7)
			{
				factionTexts[3] = 3945;
			}
			else if (factionScores[3] > 4)
			{
				factionTexts[3] = 3946;
			}
			else
			{
				factionTexts[3] = 3947;
			}
			if (a.factions[4].data[4] > 950)
			{
				factionScores[4] += 3;
			}
			else if (a.factions[4].data[4] > 750)
			{
				factionScores[4] += 2;
			}
			else if (a.factions[4].data[4] > 500)
			{
				factionScores[4]++;
			}
			else if (a.factions[4].data[4] > 330)
			{
				factionScores[4]--;
			}
			else if (a.factions[4].data[4] > 200)
			{
				factionScores[4] -= 2;
			}
			else
			{
				factionScores[4] -= 3;
			}
			if (a.laws[15] >= 3)
			{
				factionScores[4]++;
			}
			if (a.laws[16] <= 1)
			{
				factionScores[4]++;
			}
			if (a.laws[13] >= 2)
			{
				factionScores[4]++;
			}
			if (a.laws[20] >= 2)
			{
				factionScores[4]++;
			}
			if (a.laws[12] > 2)
			{
				factionScores[4]++;
			}
			if (a.laws[23] == 1)
			{
				factionScores[4]++;
			}
			if (a.laws[22] <= 2)
			{
				factionScores[4]++;
			}
			if (factionScores[4] > 7)
			{
				factionTexts[4] = 3948;
			}
			else if (factionScores[4] > 4)
			{
				factionTexts[4] = 3949;
			}
			else
			{
				factionTexts[4] = 3950;
			}
			if (a.factions[5].data[4] > 950)
			{
				factionScores[5] += 3;
			}
			else if (a.factions[5].data[4] > 750)
			{
				factionScores[5] += 2;
			}
			else if (a.factions[5].data[4] > 500)
			{
				factionScores[5]++;
			}
			else if (a.factions[5].data[4] > 330)
			{
				factionScores[5]--;
			}
			else if (a.factions[5].data[4] > 200)
			{
				factionScores[5] -= 2;
			}
			else
			{
				factionScores[5] -= 3;
			}
			if (a.laws[3] >= 2)
			{
				factionScores[5]++;
			}
			if (a.laws[4] >= 3)
			{
				factionScores[5]++;
			}
			if (a.laws[5] >= 2)
			{
				factionScores[5]++;
			}
			if (a.laws[14] <= 2)
			{
				factionScores[5]++;
			}
			if (a.laws[25] < 2)
			{
				factionScores[5]++;
			}
			if (a.laws[29] <= 2)
			{
				factionScores[5]++;
			}
			if (a.laws[32] >= 2)
			{
				factionScores[5]++;
			}
			if (factionScores[5] > 7)
			{
				factionTexts[5] = 3951;
			}
			else if (factionScores[5] > 4)
			{
				factionTexts[5] = 3952;
			}
			else
			{
				factionTexts[5] = 3953;
			}
			if (a.factions[6].data[4] > 950)
			{
				factionScores[6] += 3;
			}
			else if (a.factions[6].data[4] > 750)
			{
				factionScores[6] += 2;
			}
			else if (a.factions[6].data[4] > 500)
			{
				factionScores[6]++;
			}
			else if (a.factions[6].data[4] > 330)
			{
				factionScores[6]--;
			}
			else if (a.factions[6].data[4] > 200)
			{
				factionScores[6] -= 2;
			}
			else
			{
				factionScores[6] -= 3;
			}
			if (a.laws[17] == 0)
			{
				factionScores[6]++;
			}
			if (a.laws[12] >= 3)
			{
				factionScores[6]++;
			}
			if (a.laws[20] >= 3)
			{
				factionScores[6]++;
			}
			if (a.laws[5] >= 3)
			{
				factionScores[6]++;
			}
			if (a.laws[13] > 2)
			{
				factionScores[6]++;
			}
			if (a.laws[15] <= 1)
			{
				factionScores[6]++;
			}
			if (a.laws[31] >= 3)
			{
				factionScores[6]++;
			}
			if (factionScores[6] > 7)
			{
				factionTexts[6] = 3954;
			}
			else if (factionScores[6] > 4)
			{
				factionTexts[6] = 3955;
			}
			else
			{
				factionTexts[6] = 3956;
			}
			// Page 4 placeholders take a newline, then one text for each of the seven factions in
			// index order.
			this.texts[4] = LanguageManager.inst.event_text[3935];
			this.texts[4] = string.Format(this.texts[4], new object[]
			{
				'\n',
				LanguageManager.inst.event_text[factionTexts[0]],
				LanguageManager.inst.event_text[factionTexts[1]],
				LanguageManager.inst.event_text[factionTexts[2]],
				LanguageManager.inst.event_text[factionTexts[3]],
				LanguageManager.inst.event_text[factionTexts[4]],
				LanguageManager.inst.event_text[factionTexts[5]],
				LanguageManager.inst.event_text[factionTexts[6]]
			});
			return;
		}
	}
	/// <summary>
	/// Sets page 0 for the endings chosen when somethings[285] is 0, with one branch per value of
	/// somethings[100]. Value 1000 and the values up to 16 disable selection, take a title from a
	/// fixed id or from 3277 plus the party, and format a body with the event_text entry whose id
	/// is stored in somethings[299]. Values 17 to 30 set only a title and body from fixed ids and
	/// leave can_select untouched. A value with no branch returns with nothing set.
	/// </summary>
	private void BadOverthrow(GameState a)
	{
		// Value 1000 uses the same texts as GoodOverthrow's first case.
		if (a.somethings[100] == 1000)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1176];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1890];
			return;
		}
		if (a.somethings[100] == 2)
		{
			// Picks the first of somethings[18] to [23] that is positive, or 3635 when none is.
			// Example: [18] at 0 and [19] at 3 gives 3630.
			int num = 0;
			if (a.somethings[18] > 0)
			{
				num = 3629;
			}
			else if (a.somethings[19] > 0)
			{
				num = 3630;
			}
			else if (a.somethings[20] > 0)
			{
				num = 3631;
			}
			else if (a.somethings[21] > 0)
			{
				num = 3632;
			}
			else if (a.somethings[22] > 0)
			{
				num = 3633;
			}
			else if (a.somethings[23] > 0)
			{
				num = 3634;
			}
			else
			{
				num = 3635;
			}
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[3628];
			// The Format arguments are the somethings[299] text, a newline, the year of a.date,
			// and the text chosen above.
			this.texts[0] = string.Format(this.texts[0], new object[]
			{
				LanguageManager.inst.event_text[a.somethings[299]],
				'\n',a.date.Year, LanguageManager.inst.event_text[num]
			});
			this.titles[0] = LanguageManager.inst.event_text[3277 + (int)a.party];
			return;
		}
		if (a.somethings[100] == 3)
		{
			this.can_select = false;

			this.titles[0] = LanguageManager.inst.event_text[3277 + (int)a.party];
			// Ties between the two data[0] values go to 3639.
			if (a.countries[0].data[0] >= a.countries[1].data[0])
			{
				this.texts[0] = LanguageManager.inst.event_text[3639];
				this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]], '\n');
				return;
			}
			this.texts[0] = LanguageManager.inst.event_text[3640];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]], '\n');
			return;
		}
		else if (a.somethings[100] == 4)
		{
			AchManager.inst.UnlockAchievement(21);

			this.can_select = false;

			this.titles[0] = LanguageManager.inst.event_text[3626];
			this.texts[0] = LanguageManager.inst.event_text[3627];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]], '\n');
			return;
		}
		else if (a.somethings[100] == 5)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[3276];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[3277 + (int)a.party];
			return;
		}
		else if (a.somethings[100] == 6)
		{
			this.can_select = false;

			AchManager.inst.UnlockAchievement(25);
			this.titles[0] = LanguageManager.inst.event_text[3382];
			this.texts[0] = LanguageManager.inst.event_text[3383];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]], '\n');
			return;
		}
		else if (a.somethings[100] == 7)
		{
			this.can_select = false;

			AchManager.inst.UnlockAchievement(22);
			this.titles[0] = LanguageManager.inst.event_text[3643];
			this.texts[0] = LanguageManager.inst.event_text[3644];
			// A third argument, somethings[366], is formatted as a number.
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]], '\n', a.somethings[366]);
			return;
		}
		else if (a.somethings[100] == 8)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[3645];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]], '\n');
			this.titles[0] = LanguageManager.inst.event_text[3277 + (int)a.party];
			return;
		}
		else if (a.somethings[100] == 9)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[3646];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]], '\n');
			this.titles[0] = LanguageManager.inst.event_text[3277 + (int)a.party];
			return;
		}
		else if (a.somethings[100] == 10)
		{
			this.can_select = false;

			this.titles[0] = LanguageManager.inst.event_text[3647];
			this.texts[0] = LanguageManager.inst.event_text[3648];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]], '\n');
			return;
		}
		else if (a.somethings[100] == 11)
		{
			this.can_select = false;

			AchManager.inst.UnlockAchievement(29);
			this.titles[0] = LanguageManager.inst.event_text[3649];
			this.texts[0] = LanguageManager.inst.event_text[3650];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]], '\n');
			return;
		}
		else if (a.somethings[100] == 12)
		{
			this.can_select = false;

			AchManager.inst.UnlockAchievement(30);
			this.titles[0] = LanguageManager.inst.event_text[3651];
			this.texts[0] = LanguageManager.inst.event_text[3652];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]], '\n');
			return;
		}
		else if (a.somethings[100] == 14)
		{
			this.can_select = false;

			// When the player's party holds the presidency, the body names it through
			// somethings[299]. Otherwise the title and the name come from prez_num, as 3277 plus
			// prez_num and 3661 plus prez_num. A party index of 0 or above 3 picks body 3641, and
			// 1 to 3 picks 3642. Example: prez_num 2 belonging to another party gives title 3279,
			// body 3642 and name 3663.
			if (a.prez_num == (int)a.party)
			{
				this.titles[0] = LanguageManager.inst.event_text[3277 + (int)a.party];
				if ((int)a.party == 0 || (int)a.party > 3)
				{
					this.texts[0] = LanguageManager.inst.event_text[3641];
					this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]], '\n');
					return;
				}
				this.texts[0] = LanguageManager.inst.event_text[3642];
				this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]], '\n');
				return;
			}
			else
			{
				this.titles[0] = LanguageManager.inst.event_text[3277 + a.prez_num];
				if (a.prez_num == 0 || a.prez_num > 3)
				{
					this.texts[0] = LanguageManager.inst.event_text[3641];
					this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[3661 + a.prez_num], '\n');
					return;
				}
				this.texts[0] = LanguageManager.inst.event_text[3642];
				this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[3661 + a.prez_num], '\n');
				return;
			}
		}
		else if (a.somethings[100] == 15)
		{
			this.can_select = false;//вышел из под контроля...

			this.titles[0] = LanguageManager.inst.event_text[3277 + (int)a.party];
			this.texts[0] = LanguageManager.inst.event_text[3668];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]], '\n');
			return;
		}
		else if (a.somethings[100] == 16)
		{
			this.can_select = false;//контроль утерян

			this.titles[0] = LanguageManager.inst.event_text[3277 + (int)a.party];
			this.texts[0] = LanguageManager.inst.event_text[4717];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]], '\n');
			return;
		}
		else if (a.somethings[100] == 17)//фюрер прощается
		{
			// From here on, the bodies take only a newline as their format argument.
			this.titles[0] = LanguageManager.inst.event_text[5137];
			this.texts[0] = string.Format(LanguageManager.inst.event_text[5136], '\n');
			return;
		}
		else if (a.somethings[100] == 18)//дриты
		{
			this.titles[0] = LanguageManager.inst.event_text[5170];
			this.texts[0] = string.Format(LanguageManager.inst.event_text[5171], '\n');
			return;
		}
		else if (a.somethings[100] == 19)//дриты
		{
			this.titles[0] = LanguageManager.inst.event_text[5178];
			AchManager.inst.UnlockAchievement(71);
			this.texts[0] = string.Format(LanguageManager.inst.event_text[5179], '\n');
			return;
		}
		else if (a.somethings[100] == 20)//дриты
		{
			this.titles[0] = LanguageManager.inst.event_text[5180];
			this.texts[0] = string.Format(LanguageManager.inst.event_text[5181], '\n');
			return;
		}
		else if (a.somethings[100] == 21)//дриты
		{
			AchManager.inst.UnlockAchievement(72);
			this.titles[0] = LanguageManager.inst.event_text[5187];
			this.texts[0] = string.Format(LanguageManager.inst.event_text[5188], '\n');
			return;
		}
		else if (a.somethings[100] == 22)
		{
			this.titles[0] = LanguageManager.inst.event_text[5189];
			this.texts[0] = string.Format(LanguageManager.inst.event_text[5190], '\n');
			return;
		}
		else if (a.somethings[100] == 23)
		{
			AchManager.inst.UnlockAchievement(73);
			this.titles[0] = LanguageManager.inst.event_text[5196];
			this.texts[0] = string.Format(LanguageManager.inst.event_text[5197], '\n');
			return;
		}
		else if (a.somethings[100] == 24)
		{
			this.titles[0] = LanguageManager.inst.event_text[5198];
			this.texts[0] = string.Format(LanguageManager.inst.event_text[5199], '\n');
			return;
		}
		else if (a.somethings[100] == 25)
		{
			AchManager.inst.UnlockAchievement(74);
			this.titles[0] = LanguageManager.inst.event_text[5302];
			this.texts[0] = string.Format(LanguageManager.inst.event_text[5303], '\n');
			return;
		}
		else if (a.somethings[100] == 26)
		{
			this.titles[0] = LanguageManager.inst.event_text[5309];
			this.texts[0] = string.Format(LanguageManager.inst.event_text[5310], '\n');
			return;
		}
		else if (a.somethings[100] == 27)
		{
			AchManager.inst.UnlockAchievement(75);
			this.titles[0] = LanguageManager.inst.event_text[5371];
			this.texts[0] = string.Format(LanguageManager.inst.event_text[5372], '\n');
			return;
		}
		else if (a.somethings[100] == 28)
		{
			this.titles[0] = LanguageManager.inst.event_text[5373];
			this.texts[0] = string.Format(LanguageManager.inst.event_text[5374], '\n');//Пророк пришел, но обычным людям разницы
			return;
		}
		else if (a.somethings[100] == 29)//стабилизация
		{
			this.titles[0] = LanguageManager.inst.event_text[5975];
			this.texts[0] = string.Format(LanguageManager.inst.event_text[6044], '\n');
			return;
		}
		else if (a.somethings[100] == 30)//стабилизация
		{
			this.titles[0] = LanguageManager.inst.event_text[6045];
			this.texts[0] = string.Format(LanguageManager.inst.event_text[6046], '\n');
			return;
		}
		else
		{
			return;
		}
	}

	/// <summary>
	/// Hands the ending to LuaModManager.ModGetEndingText, which receives somethings[100], fills id
	/// arrays for mod_text, and can change can_select through the ref. When selection is on
	/// afterwards, every page, title and label comes from those ids. Otherwise only page 0 is set.
	/// </summary>
	private void OtherFastEndings(GameState a)
	{
		// Each array is sized from the class's own arrays, eight entries each, so the call can
		// supply one id per page.
		int[] titleIds = new int[this.titles.Length];
		int[] textIds = new int[this.texts.Length];
		int[] nameIds = new int[this.thenames.Length];
		// All three arrays and can_select are passed by ref, so the call can replace them. The
		// loop below indexes textIds and nameIds with titleIds' indices, so any replacement arrays
		// must be at least as long as titleIds.
		LuaModManager.ModGetEndingText(ref titleIds, ref textIds, ref nameIds, a.somethings[100], ref this.can_select);
		if (this.can_select)
		{
			for (int i = 0; i < titleIds.Length; i++)
			{
				// Each entry is formatted with a newline as its only argument.
				this.titles[i] = String.Format(LanguageManager.inst.mod_text[titleIds[i]], '\n');
				this.texts[i] = String.Format(LanguageManager.inst.mod_text[textIds[i]], '\n');

				this.thenames[i].text = String.Format(LanguageManager.inst.mod_text[nameIds[i]], '\n');
			}
			return;
		}
		// Without selection, only the first id of the title and text arrays is used, and the
		// labels keep their cleared or scene text.
		this.titles[0] = String.Format(LanguageManager.inst.mod_text[titleIds[0]], '\n');
		this.texts[0] = String.Format(LanguageManager.inst.mod_text[textIds[0]], '\n');
	}

	/// <summary>
	/// Sets page 0 for the somethings[285] == 1 ending when somethings[100] is 1. It tests
	/// somethings[18] for 1 to 9, then [19] for 1 to 9, [20] and [21] for 1 to 3, [22] for 1 to 8,
	/// [23] for 1 to 5, and [24] for 1 to 8. The first match wins, so an entry holding any other
	/// value does not stop the search. Each case disables selection and pairs a body from the run
	/// starting at 1176 with a title from the run starting at 1890. If nothing matches, both come
	/// from event_text[0].
	/// </summary>
	private void GoodOverthrow(GameState a)
	{
		if (a.somethings[18] == 1)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1176];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1890];
			return;
		}
		else if (a.somethings[18] == 2)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1177];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1891];
			return;
		}
		else if (a.somethings[18] == 3)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1178];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1892];
			return;
		}
		else if (a.somethings[18] == 4)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1179];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1893];
			return;
		}
		else if (a.somethings[18] == 5)
		{
			this.can_select = false;

			// Some cases choose between two bodies by party while keeping one title. Here,
			// conservative or liberal get 1180 and every other party gets 1181.
			if (a.party == Party.conservative || a.party == Party.liberal)
			{
				this.texts[0] = LanguageManager.inst.event_text[1180];
				this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
				this.titles[0] = LanguageManager.inst.event_text[1894];
				return;
			}
			this.texts[0] = LanguageManager.inst.event_text[1181];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1894];
			return;
		}
		else if (a.somethings[18] == 6)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1182];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1895];
			return;
		}
		else if (a.somethings[18] == 7)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1183];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1896];
			return;
		}
		else if (a.somethings[18] == 8)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1184];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1897];
			return;
		}
		else if (a.somethings[18] == 9)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1185];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1898];
			return;
		}
		else if (a.somethings[19] == 1)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1186];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1899];
			return;
		}
		else if (a.somethings[19] == 2)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1187];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1900];
			return;
		}
		else if (a.somethings[19] == 3)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1188];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1901];
			return;
		}
		else if (a.somethings[19] == 4)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1189];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1902];
			return;
		}
		else if (a.somethings[19] == 5)
		{
			this.can_select = false;

			// A party index below 3 picks the first body.
			if ((int)a.party < 3)
			{
				this.texts[0] = LanguageManager.inst.event_text[1190];
				this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
				this.titles[0] = LanguageManager.inst.event_text[1903];
				return;
			}
			this.texts[0] = LanguageManager.inst.event_text[1191];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1903];
			return;
		}
		else if (a.somethings[19] == 6)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1192];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1904];
			return;
		}
		else if (a.somethings[19] == 7)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1193];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1905];
			return;
		}
		else if (a.somethings[19] == 8)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1194];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1906];
			return;
		}
		else if (a.somethings[19] == 9)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1195];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1907];
			return;
		}
		else if (a.somethings[20] == 1)
		{
			this.can_select = false;

			if ((int)a.party < 3)
			{
				this.texts[0] = LanguageManager.inst.event_text[1196];
				this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
				this.titles[0] = LanguageManager.inst.event_text[1908];
				return;
			}
			this.texts[0] = LanguageManager.inst.event_text[1197];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1908];
			return;
		}
		else if (a.somethings[20] == 2)
		{
			this.can_select = false;

			if ((int)a.party < 3)
			{
				this.texts[0] = LanguageManager.inst.event_text[1198];
				this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
				this.titles[0] = LanguageManager.inst.event_text[1909];
				return;
			}
			this.texts[0] = LanguageManager.inst.event_text[1199];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1909];
			return;
		}
		else if (a.somethings[20] == 3)
		{
			this.can_select = false;

			if ((int)a.party < 3)
			{
				this.texts[0] = LanguageManager.inst.event_text[1200];
				this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
				this.titles[0] = LanguageManager.inst.event_text[1910];
				return;
			}
			this.texts[0] = LanguageManager.inst.event_text[1201];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1910];
			return;
		}
		else if (a.somethings[21] == 1)
		{
			this.can_select = false;

			// A party index below 4, or a nationalist with modifies[14] at 2, picks 1202.
			if ((int)a.party < 4 || (a.party == Party.nationalist && a.modifies[14] == 2))
			{
				this.texts[0] = LanguageManager.inst.event_text[1202];
				this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
				this.titles[0] = LanguageManager.inst.event_text[1911];
				return;
			}
			this.texts[0] = LanguageManager.inst.event_text[1203];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1911];
			return;
		}
		else if (a.somethings[21] == 2)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1204];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1912];
			return;
		}
		else if (a.somethings[21] == 3)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1205];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1913];
			return;
		}
		else if (a.somethings[22] == 1)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1206];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1914];
			return;
		}
		else if (a.somethings[22] == 2)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1207];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1915];
			return;
		}
		else if (a.somethings[22] == 3)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1208];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1916];
			return;
		}
		else if (a.somethings[22] == 4)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1209];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1917];
			return;
		}
		else if (a.somethings[22] == 5)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1210];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1918];
			return;
		}
		else if (a.somethings[22] == 6)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1211];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1919];
			return;
		}
		else if (a.somethings[22] == 7)
		{
			this.can_select = false;

			// This body is used without Format, so the somethings[299] text is not inserted.
			this.texts[0] = LanguageManager.inst.event_text[1212];
			this.titles[0] = LanguageManager.inst.event_text[1920];
			return;
		}
		else if (a.somethings[22] == 8)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1213];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1921];
			return;
		}
		else if (a.somethings[23] == 1)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1214];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1922];
			return;
		}
		else if (a.somethings[23] == 2)
		{
			this.can_select = false;

			if ((int)a.party < 3 || (a.party == Party.nationalist && a.modifies[14] == 2))
			{
				this.texts[0] = LanguageManager.inst.event_text[1215];
				this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
				this.titles[0] = LanguageManager.inst.event_text[1923];
				return;
			}
			this.texts[0] = LanguageManager.inst.event_text[1216];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1923];
			return;
		}
		else if (a.somethings[23] == 3)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1217];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1924];
			return;
		}
		else if (a.somethings[23] == 4)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1218];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1925];
			return;
		}
		else if (a.somethings[23] == 5)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1219];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1926];
			return;
		}
		else if (a.somethings[24] == 1)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1220];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1927];
			return;
		}
		else if (a.somethings[24] == 2)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1221];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1928];
			return;
		}
		else if (a.somethings[24] == 3)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1222];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1929];
			return;
		}
		else if (a.somethings[24] == 4)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1223];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1930];
			return;
		}
		else if (a.somethings[24] == 5)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1224];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1931];
			return;
		}
		else if (a.somethings[24] == 6)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1225];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1932];
			return;
		}
		else if (a.somethings[24] == 7)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1226];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1933];
			return;
		}
		else if (a.somethings[24] == 8)
		{
			this.can_select = false;

			this.texts[0] = LanguageManager.inst.event_text[1227];
			this.texts[0] = string.Format(this.texts[0], LanguageManager.inst.event_text[a.somethings[299]]);
			this.titles[0] = LanguageManager.inst.event_text[1934];
			return;
		}
		else
		{
			// Fallback when none of the tested entries matched.
			this.can_select = false;
			this.texts[0] = LanguageManager.inst.event_text[0];
			this.titles[0] = LanguageManager.inst.event_text[0];
			return;
		}
	}

    /// <summary>
    /// When special_save_number is anything but -1, deletes the save named "ironman-" followed by
    /// that number. For example, 3 deletes "ironman-3".
    /// </summary>
    private void HandleSaveDelete()
    {
        if (GlobalScript.inst.gameState.special_save_number != -1)
        {
            SaveLoadManager.inst.DeleteSave("ironman-" + GlobalScript.inst.gameState.special_save_number.ToString());
        }
    }

	/// <summary>
	/// Runs once when the component wakes. baseheight and max_textmesh_position_y must be set
	/// before RepaintText uses them, and GetEndingText must fill titles and texts before page 0 is
	/// shown. The save is deleted after the ending text has been built from the state and before
	/// anything is drawn.
	/// </summary>
	private void Awake()
	{
		// Example: a lineHeight of 62 with the default height_mul gives 62 * 0.1 * 1.0145161,
		// about 6.29.
		baseheight = font.lineHeight * 0.1f * height_mul;

		max_textmesh_position_y = text_max.transform.localPosition.y;

		GetEndingText(GlobalScript.inst.gameState);
		// The game is over: an ironman game's save goes with it.
		HandleSaveDelete();
		// Page 0 is shown first, matching selected's default of 0.
		this.RepaintText(this.texts[0]);//выбор
		this.title.text = this.titles[0];//выбор
		this.RepaintButtons();
	}
	
	/// <summary>
	/// Scroll callback. It keeps x and z and moves the text mesh to the y that Utils.Lerp returns
	/// for the scroll script's k_now between min_textmesh_position_y and max_textmesh_position_y.
	/// </summary>
	void IScrollReceiver.Repaint()
	{
		textMesh.transform.localPosition = new Vector3(this.textMesh.transform.localPosition.x, Utils.Lerp(min_textmesh_position_y, max_textmesh_position_y, this.scrollScript.k_now), this.textMesh.transform.localPosition.z);
	}

	/// <summary>
	/// Displays one page. It sends the clip band to the font material, then wraps the text with
	/// Perenos, which also reports the line count through a ref. It then chooses between a fixed
	/// and a scrolling layout. The text mesh is put back at max_textmesh_position_y every time, so
	/// a newly selected page starts from the same position whatever the previous page's scroll.
	/// </summary>
	private void RepaintText(string text)
	{
		// World positions are read on every call, so moving text_max or text_min in the scene
		// changes the band the next time a page is painted.
		fontMaterial.SetFloat("max_y", text_max.transform.position.y);
		fontMaterial.SetFloat("min_y", text_min.transform.position.y);
		int lineCount = 0;
		// The wrap width is max_length divided by characterSize, so a larger character size fits
		// fewer units per line.
		textMesh.text = MessageManager.Perenos(font, max_length/textMesh.characterSize, text, textMesh.fontSize, ref lineCount);
		// Pages that fit in max_lines hide the scroll system.
		if (lineCount <= max_lines)
		{
			is_scrolled = false;
			ScrollSystem.SetActive(false);
		}
		else
		{
			is_scrolled = true;
			ScrollSystem.SetActive(true);
			// The extra travel is one baseheight per line beyond max_lines, scaled by
			// characterSize. Example: 15 lines with max_lines 11, baseheight 6.29 and
			// characterSize 0.1 give 6.29 * 0.1 * 4, about 2.52 above max_textmesh_position_y.
			this.min_textmesh_position_y = max_textmesh_position_y + baseheight * textMesh.characterSize * (lineCount - max_lines);
			// Resets the scroll script to 1 for each long page.
			this.scrollScript.SetK(1f);
		}
		textMesh.transform.localPosition = new Vector3(this.textMesh.transform.localPosition.x, max_textmesh_position_y, this.textMesh.transform.localPosition.z);
	}
}
