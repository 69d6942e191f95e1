/*
 * Fills a party statistics panel with a party logo, an election-history graph and a wrapped text
 * block. Repaint expects party to be set to an index 0–6 and picks the matching sprite and history
 * list, passing the list to a Total2 graph. It then gathers the ministries, regions and coalition
 * partner tied to that party into strings. All values go as positional arguments into the
 * localized template gui_text[305], and MessageManager.Perenos wraps the result before it reaches
 * the TextMesh. Average support figures are computed into a cached array on the first repaint and
 * reused afterwards.
 */
using UnityEngine;
using System.Text;
using System.Linq;

public class StatisticsPartyController : MonoBehaviour
{
    /// <summary>
    /// Three Support records filled by GameUtils.CalcuclateAvgSupportForAllParties the first time
    /// supports[0] is null; later repaints read them without recomputing.
    /// </summary>
    private Support[] supports = new Support[3];
    /// <summary>
    /// Must be set to 0–6 before Repaint; with the default -1, parties[party] throws
    /// IndexOutOfRangeException.
    /// </summary>
    public int party = -1;
    /// <summary>
    /// Logos indexed by party number.
    /// </summary>
    public Sprite[] parties = new Sprite[7];

    public Font font;
    public TextMesh text;
    public SpriteRenderer spriteRenderer;

    public Total2 graphController;




    public void Repaint()
    {
        spriteRenderer.sprite = parties[party];
        // Each party number 0–6 selects its own election-history list from the game state.
        if(party == 0)
        {
            graphController.StartMakingGraph(GlobalScript.inst.gameState.graph_party0_elections);
        }
        else if (party == 1)
        {
            graphController.StartMakingGraph(GlobalScript.inst.gameState.graph_party1_elections);
        }
        else if (party == 2)
        {
            graphController.StartMakingGraph(GlobalScript.inst.gameState.graph_party2_elections);
        }
        else if (party == 3)
        {
            graphController.StartMakingGraph(GlobalScript.inst.gameState.graph_party3_elections);
        }
        else if (party == 4)
        {
            graphController.StartMakingGraph(GlobalScript.inst.gameState.graph_party4_elections);
        }
        else if (party == 5)
        {
            graphController.StartMakingGraph(GlobalScript.inst.gameState.graph_party5_elections);
        }
        else if (party == 6)
        {
            graphController.StartMakingGraph(GlobalScript.inst.gameState.graph_party6_elections);
        }

        // The array itself is passed so the call can fill its slots; this runs only while the
        // first slot is still empty.
        if(supports[0] == null)
        {
            GameUtils.CalcuclateAvgSupportForAllParties(GlobalScript.inst.gameState, supports);
        }

        StringBuilder ministries_string = new StringBuilder();
        StringBuilder regions_string = new StringBuilder();
        StringBuilder coalitions_string = new StringBuilder();
        StringBuilder ministries_filled_string = new StringBuilder();
        StringBuilder ministries_filled_sostav_string = new StringBuilder();
        StringBuilder region_current;
        int ministries_num = 0;
        int ministries_sostav_num = 0;
        // Ministers with index below 10 form the first group and the rest the second; each post
        // the party owns adds its name followed by "; ".
        for(int i = 0; i < GlobalScript.inst.gameState.ministers.Length; i++)
        {
            if (GlobalScript.inst.gameState.ministers[i].owner == party)
            {
                if (i < 10)
                {
                    ministries_num++;
                    ministries_filled_string.Append(string.Format("{0}; ", LanguageManager.inst.GetMinistryName(i)));
                }
                else
                {
                    ministries_sostav_num++;
                    ministries_filled_sostav_string.Append(string.Format("{0}; ",LanguageManager.inst.GetMinistryName(i)));
                }
            }
        }
        // Holding ten or more posts of the first group replaces the name list with the single
        // label gui_text[1498], so owning all posts 0–9 shows one label instead of ten names.
        if (ministries_num >= 10)
        {
            ministries_string.Append(string.Format("{0}; ",LanguageManager.inst.gui_text[1498]));
        }
        else
        {
            ministries_string.Append(string.Format("{0}", ministries_filled_string)); 
        }

        // Likewise, four or more posts from index 10 upward collapse to gui_text[1499].
        if(ministries_sostav_num >= 4)
        {
            ministries_string.Append(string.Format("{0}; ", LanguageManager.inst.gui_text[1499]));
        }
        else
        {
            ministries_string.Append(string.Format("{0}", ministries_filled_sostav_string));
        }
       

        // A region counts for the party when its data[0] equals the party index; region_current is
        // the same builder, so the names accumulate in regions_string.
        for (int i = 0; i < GlobalScript.inst.gameState.regions.Length; i++)
        {
            if (GlobalScript.inst.gameState.regions[i].data[0] == party)
            {
                region_current = regions_string;
                region_current.Append(string.Format("{0}; ", LanguageManager.inst.GetRegionName(i)));
                
            }
        }

        // Only the first active coalition of the three is read. If party is member1 the partner
        // shown is member2, otherwise member1, named by gui_text[2005 + member]. With none active
        // the text is gui_text[2012].
        if (GlobalScript.inst.gameState.coalitions[0].active == true)
        {
            if (GlobalScript.inst.gameState.coalitions[0].member1 == party)
            {
                coalitions_string.Append(string.Format("{0}; ", LanguageManager.inst.gui_text[2005 + GlobalScript.inst.gameState.coalitions[0].member2]));
            }
            else
            {
                coalitions_string.Append(string.Format("{0}; ", LanguageManager.inst.gui_text[2005 + GlobalScript.inst.gameState.coalitions[0].member1]));
            }
        }
        else if (GlobalScript.inst.gameState.coalitions[1].active == true)
        {
            if (GlobalScript.inst.gameState.coalitions[1].member1 == party)
            {
                coalitions_string.Append(string.Format("{0}; ", LanguageManager.inst.gui_text[2005 + GlobalScript.inst.gameState.coalitions[1].member2]));
            }
            else
            {
                coalitions_string.Append(string.Format("{0}; ", LanguageManager.inst.gui_text[2005 + GlobalScript.inst.gameState.coalitions[1].member1]));
            }
        }
        else if (GlobalScript.inst.gameState.coalitions[2].active == true)
        {
            if (GlobalScript.inst.gameState.coalitions[2].member1 == party)
            {
                coalitions_string.Append(string.Format("{0}; ", LanguageManager.inst.gui_text[2005 + GlobalScript.inst.gameState.coalitions[2].member2]));
            }
            else
            {
                coalitions_string.Append(string.Format("{0}; ", LanguageManager.inst.gui_text[2005 + GlobalScript.inst.gameState.coalitions[2].member1]));
            }
        }
        else
        {
            coalitions_string.Append(string.Format("{0}; ", LanguageManager.inst.gui_text[2012]));
        }
        
        
       
        // Starts at zero and is passed by reference to Perenos at the end.
        int count = 0;
        // gui_text[305] is a format template that takes these arguments by position, so reordering
        // them needs a matching template change; the coalition partner comes last, as {17}.
        // Support, data[0] and money are in tenths (/10);
        // data[1] and data[2] are divided by 25. In the last value, with a = n0/4 + n1/2 + n2*2,
        // the result is (a/2 + a/4)*2*10/100 = 0.15a. For example, n0=40, n1=20, n2=5 gives a=30
        // and a result of 4.5.
        string total_string = string.Format(LanguageManager.inst.gui_text[305], '\n', GameUtils.GetPartyNumbers(party, GlobalScript.inst.gameState), supports[0].support_read[party] / 10f, supports[1].support_read[party] / 10f, supports[2].support_read[party] / 10f, GlobalScript.inst.gameState.parties[party].data[0] / 10f, GlobalScript.inst.gameState.parties[party].old_elections, GlobalScript.inst.gameState.parties[party].old_elections_d, GlobalScript.inst.gameState.parties[party].money / 10f, GlobalScript.inst.gameState.parties[party].data[1] / 25f, GlobalScript.inst.gameState.parties[party].data[2] / 25f, GlobalScript.inst.gameState.parties[party].anti_actions, ((GlobalScript.inst.gameState.parties[party].smi_popularity == true) ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[306]), ministries_string.ToString(), regions_string.ToString(), ((GlobalScript.inst.gameState.prez_num == party) ? " <color=green>☑</color>" : " <color=red>☐</color>"), ((((GameUtils.GetPartyNumbers(party, 0, GlobalScript.inst.gameState) / 4f) + (GameUtils.GetPartyNumbers(party, 1, GlobalScript.inst.gameState) / 2f) + GameUtils.GetPartyNumbers(party, 2, GlobalScript.inst.gameState) * 2f) / 2f + ((GameUtils.GetPartyNumbers(party, 0, GlobalScript.inst.gameState) / 4f) + (GameUtils.GetPartyNumbers(party, 1, GlobalScript.inst.gameState) / 2f) + GameUtils.GetPartyNumbers(party, 2, GlobalScript.inst.gameState) * 2f) / 4f) * 2f) * 10f / 100f, coalitions_string.ToString());



        // Wraps with a width argument of 15 divided by characterSize, so a character size of 0.5
        // passes 30; the wrapped string replaces the previous text.
        text.text = MessageManager.Perenos(font, 15f / text.characterSize, total_string, text.fontSize, ref count);
            
    }



}
