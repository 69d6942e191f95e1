/*
 * Runs one game event in a popup through three stages held in now_stage: stage 0 shows the event
 * image, its text and a random newspaper quote; stage 1 shows the answers six per page as buttons;
 * stage 2 shows the result of the chosen answer. MakeNewEvent starts an event, and ButtonDown
 * routes clicks to NextPage, BackPage, page turns or AnswerMade, each of which repaints through
 * RepaintAll. Long text goes through UpdateText, which wraps it into desc and, past max_lines,
 * enables scrolling whose position returns through the IScrollReceiver Repaint.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class EventController:MonoBehaviour,IScrollReceiver
{
	/// <summary>
	/// Called by the scroll system; copies its current factor into k and moves the text to match.
	/// </summary>
	void IScrollReceiver.Repaint()
	{
		k=scrollScript.k_now;
		UpdateTextPosition();
	}

	public SpriteRenderer spriteRenderer;
	public List<SimpleAnimatedMove> buttons_to_act=new List<SimpleAnimatedMove>();
	public GameObject buttons_system;
	int event_name;
	int event_type;
	int now_event=0;
	int now_stage=0;
	int now_page=0;
	int now_answer=-1;
	public SimpleButtonScript [] ButtonScripts=new SimpleButtonScript[6];
	public GameObject [] buttons=new GameObject [6];
	public GameObject [] changeButtons=new GameObject[2];
	public GameObject [] buttons_text=new GameObject [6];
	public TextMesh [] buttons_meshes=new TextMesh[6];
	bool from_mod=false;
	/// <summary>
	/// Answer ids for the current event, filled in NextPage when leaving stage 0; -1 hides the
	/// slot, while any other negative value shows its negated id as a plain label with no clickable
	/// button.
	/// </summary>
	int [] answers;
	void RepaintAll()
	{
		if(now_stage==0)
		{
			spriteRenderer.sprite=null;
			spriteRenderer.sprite=EventImageManager.inst.GetImage(now_event,from_mod);
			changeButtons[0].SetActive(false);
			changeButtons[1].SetActive(false);
			if(!from_mod) main.text=string.Format(LanguageManager.inst.event_text[event_name],'\n');
			else main.text=string.Format(LanguageManager.inst.mod_text[event_name],'\n');
			desc.transform.gameObject.SetActive(true);
			buttons_system.SetActive(false);
			// Random.Range with ints excludes the upper bound, so the index is 0 to 124; it is
			// only picked while quote_num is negative, so later repaints keep the same quote.
			if(quote_num<0){
				quote_num=UnityEngine.Random.Range(0,125);
			}
			additional.text=string.Format(LanguageManager.inst.GetNewsPaperQuote(quote_num),'\n');
		}
		else if(now_stage==1)
		{
			desc.transform.gameObject.SetActive(false);
			buttons_system.SetActive(true);
			// Paging setup runs only with more than five answers; otherwise the button numbers
			// stay as reset in MakeNewEvent.
			if(answers.Length>5) ChangeAnswerButtons();
			ScrollSystem.SetActive(false);
			// Slot i shows answer s=now_page*6+i; for example, with 8 answers page 1 covers s 6 to
			// 11, showing slots 0 and 1 and hiding slots 2 to 5.
			for(int s=now_page*6;s<now_page*6+6;s++)
			{
				if(s<answers.Length)
				{
					if(answers[s]<0)
					{	
						buttons[s-now_page*6].SetActive(false);
						if(answers[s]!=-1)
						{
							buttons_text[s-now_page*6].SetActive(true);
							if(!from_mod) buttons_meshes[s-now_page*6].text=string.Format(LanguageManager.inst.event_text[answers[s]*-1],'\n');
							else buttons_meshes[s-now_page*6].text=string.Format(LanguageManager.inst.mod_text[answers[s]*-1],'\n');
						}
						else buttons_text[s-now_page*6].SetActive(false);

					}
					else
					{
						buttons[s-now_page*6].SetActive(true);
						buttons_text[s-now_page*6].SetActive(true);
						if(!from_mod) buttons_meshes[s-now_page*6].text=string.Format(LanguageManager.inst.event_text[answers[s]],'\n');
						else buttons_meshes[s-now_page*6].text=string.Format(LanguageManager.inst.mod_text[answers[s]],'\n');
					}
					
				}
				else
				{
					buttons_text[s-now_page*6].SetActive(false);
					buttons[s-now_page*6].SetActive(false);
				}
			}
			RepaintButtons();
		}
		else if(now_stage==2)
		{
			changeButtons[0].SetActive(false);
			changeButtons[1].SetActive(false);
			desc.transform.gameObject.SetActive(true);
			buttons_system.SetActive(false);
		}
	}

	/// <summary>
	/// Shows the forward arrow while answers remain past this page and the back arrow after page 0,
	/// and renumbers each EventButton to its global answer index so clicks and tooltips refer to
	/// answers rather than slots.
	/// </summary>
	void ChangeAnswerButtons()
	{
		if(now_page*6+6<answers.Length) changeButtons[0].SetActive(true);
		else changeButtons[0].SetActive(false);
		if(now_page>0) changeButtons[1].SetActive(true);
		else changeButtons[1].SetActive(false);
		for(int i=0;i<buttons.Length;i++)
		{
			buttons[i].GetComponent<EventButton>().num=now_page*6+i;
		}
	}
	/// <summary>
	/// Resets slot numbers to 0 to 5 for a new event, undoing any paging numbers.
	/// </summary>
	void RestoreAnswerButtons()
	{
		for(int i=0;i<buttons.Length;i++)
		{
			buttons[i].GetComponent<EventButton>().num=i;
		}
	}
	void AnswerMade(int num)
	{
		now_answer=num;
		RepaintButtons();
	}
	/// <summary>
	/// Marks the slot holding now_answer as selected and disables it, leaving the other slots
	/// enabled; with now_answer at -1 no slot matches.
	/// </summary>
	void RepaintButtons()
	{
		for(int i=0;i<6;i++)
		{
			ButtonScripts[i].SetMode(i+now_page*6==now_answer);
			ButtonScripts[i].Active(!(i+now_page*6==now_answer));
		}
	}
	void NextPage()
	{
		// When this game-state entry holds this value, another scene is loaded before any stage
		// handling.
		if(GlobalScript.inst.gameState.somethings[286]==10){
			SceneManager.LoadScene(16);
			return;
		}
		if(now_stage==0)
		{
			// Type 0 events fetch no answers, so the window closes right after the text.
			if(event_type!=0)
			{
				now_stage=1;
				EventsScript.GetEventAnswers(GlobalScript.inst.gameState,now_event,out answers, out opis);
				nazadbutton.SetActive(true);
				RepaintAll();
			}
			else
			{
				time1.MiniRepaintWindows();
				time1.ReturnSavedSpeed();
				foreach(SimpleAnimatedMove sam in buttons_to_act) sam.key_press=true;
				gameObject.SetActive(false);
			}
		}
		else if(now_stage==1)
		{
			// Nothing happens until an answer is chosen. RepaintAll runs before UpdateText so desc
			// is visible again when the result is laid out; the answer is then stored in both
			// eventResults and the event record.
			if (now_answer!=-1)
			{
				now_stage=2;
				nazadbutton.SetActive(false);
				RepaintAll();
				UpdateText(EventsScript.GetEventResultAndProcessIt(GlobalScript.inst.gameState,now_event,now_answer));
				GlobalScript.inst.gameState.eventResults[now_event]=now_answer;
				GlobalScript.inst.gameState.events[now_event].result=now_answer;
				time1.MiniRepaintWindows();
			}

		}
		else if(now_stage==2)
		{
			// Closing releases the image held by EventImageManager.
			spriteRenderer.sprite=null;
			EventImageManager.inst.Free();
			foreach(SimpleAnimatedMove sam in buttons_to_act) sam.key_press=true;
			gameObject.SetActive(false);
		}

	}
	/// <summary>
	/// Only stage 1 can go back; the choice is cleared and the event text fetched again, which also
	/// refreshes event_name and from_mod.
	/// </summary>
	void BackPage()
	{
		if(now_stage==1)
		{
			now_stage=0;
			now_answer=-1;
			gameObject.SetActive(true);
			UpdateText(EventsScript.GetEventText(GlobalScript.inst.gameState,now_event,out event_name,out from_mod));
			Debug.Log(from_mod);
			nazadbutton.SetActive(false);
			RepaintAll();
		}
	}
	
	//do or repaint event
	public void MakeNewEvent(int num) //0 - normal event; 1 - cantBack event; 2 - interactive;
	{
		// key_press is cleared on each listed move here and set back to true when NextPage closes
		// the window.
		foreach(SimpleAnimatedMove sam in buttons_to_act) sam.key_press=false;
		event_type=EventsScript.GetEventType(num);
		// Interactive events go to DialogEventController and leave this window's state untouched.
		if(event_type==2)
		{
			DialogEventController.StartEvent(num);
			return;
		}
		now_answer=-1;
		now_stage=0;
		now_event=num;
		gameObject.SetActive(true);
		UpdateText(EventsScript.GetEventText(GlobalScript.inst.gameState,now_event,out event_name,out from_mod));
		Debug.Log(buttons[0].GetComponent<EventButton>().num);
		if(buttons[0].GetComponent<EventButton>().num!=0) RestoreAnswerButtons();
		
		now_page=0;
		RepaintAll();
	}
	

	//button events
	public void ButtonDown(int num) //-1 - next; -2 - back
	{
		// -10 and -11 are the page arrows; any other value is an answer index as numbered on the
		// EventButton.
		if(num==-1){
			PopUpWindowManager.inst.Hide();
			NextPage();
		}
		else if(num==-2){
			PopUpWindowManager.inst.Hide();
			BackPage();
		}
		else if(num==-10){
			now_page++;
			PopUpWindowManager.inst.Hide();
			RepaintAll();
		}
		else if(num==-11){
			now_page--;
			PopUpWindowManager.inst.Hide();
			RepaintAll();
		}
		else
		{
			AnswerMade(num);
		}
	}
	public void ButtonEnter(int num)
	{
		if(num==-1){
			PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[246]);
		}
		else if(num==-2){
			PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[61]);
		}
		else if(num==-10){
			PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[1695]);
		}
		else if(num==-11){
			PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[1696]);
		}
		else if (opis[num]!=null)
		{
			// Other values index opis, the per-answer tooltips fetched together with answers.
			PopUpWindowManager.inst.Show(opis[num]);
		}

	}
	public void ButtonExit(int num)
	{
		PopUpWindowManager.inst.Hide();
	}


	//scroll
	public GameObject ScrollSystem;
	public GameObject nazadbutton;
	float max_textmesh_position_y;
	float min_textmesh_position_y;
	public Transform up;
	public Transform down;
	public Material fontMaterial;
	const float max_length=5.378f;
	public TextMesh main;
	public TextMesh desc;
	public TextMesh additional;
	public Font font;
	public int max_lines=15;
	float base_height=7f;
	float k;
	bool is_scrolled;
	void Awake()
	{
		// base_height is the spacing of one text line per unit of desc.characterSize, used to size
		// the scroll range.
		base_height=font.lineHeight*0.1f;
	}
	void UpdateText(string text)
	{
		if(text==null)
			return;
		// The font material gets the world-space top and bottom of the visible area as max_y and
		// min_y.
		fontMaterial.SetFloat("max_y",up.position.y);
		fontMaterial.SetFloat("min_y",down.transform.position.y);
		// Wrap width is max_length divided by characterSize, so smaller characters fit more per
		// line.
		int lines=MessageManager.CountLines(font,max_length/desc.characterSize,text,desc.fontSize);
		max_textmesh_position_y=up.localPosition.y;
		if(lines<=max_lines)
		{
			is_scrolled=false;
			ScrollSystem.SetActive(false);
			desc.text=MessageManager.Perenos(font,max_length/desc.characterSize,text,desc.fontSize,ref lines);
			desc.transform.localPosition=new Vector3(desc.transform.localPosition.x,max_textmesh_position_y,desc.transform.localPosition.z);
		}
		else
		{
			is_scrolled=true;
			ScrollSystem.SetActive(true);
			scrollScript.SetK(1);
			desc.text=MessageManager.Perenos(font,max_length/desc.characterSize,text,desc.fontSize,ref lines);
			// The lower bound lies one line height per extra line, plus one, beyond the top; for
			// example, 20 lines with max_lines 15 give 6 line heights of travel.
			min_textmesh_position_y=max_textmesh_position_y+base_height*desc.characterSize*(lines+1-max_lines);
		}
		// k is set to 1, the value passed to scrollScript.SetK, so the text and scroll control
		// start in step.
		k=1;
		UpdateTextPosition();
	}
	void UpdateTextPosition()
	{
		desc.transform.localPosition=new Vector3(desc.transform.localPosition.x,Utils.Lerp(min_textmesh_position_y,max_textmesh_position_y,k),desc.transform.localPosition.z);
	}
	public GenericScrollScript scrollScript;
	public string[] opis;

	public int quote_num=-1;
	public TimeManager time1;

}
