/*
 * Runs a one-off law vote simulation on Start and prints it to two text meshes. Every party's
 * admin is set to 1000, elections are run, and GameUtils.HeuristicAlgo builds proposed law values
 * for player 0. Each law whose proposed value differs from the current one is listed in text.
 * Every other party's vote is then computed and weighted by its deputies, the player always votes
 * for, and text2 shows the tally and whether the law passes.
 */
using UnityEngine;

public class LawsVotingTest : MonoBehaviour
{
    public TextMesh text, text2;

    // Start is called before the first frame update
    void Start()
    {
        // Loops over deputies.Length but writes parties, so parties needs at least that many
        // entries.
        for(int i = 0; i < GlobalScript.inst.gameState.deputies.Length; i++)
        {
            GlobalScript.inst.gameState.parties[i].admin = 1000;
        }

        GameUtils.Elections(GlobalScript.inst.gameState, 1f, false, false);

        // Both arrays go to HeuristicAlgo and are read afterwards as the proposed law values and
        // the per-party value passed to CalculateVote.
        int[] values = new int[GlobalScript.inst.gameState.laws.Length];
        int[] std_cores = new int[7];

        float[] agressions = new float[3];

        int player = 0;

        agressions[0] = GlobalScript.inst.gameState.agression[0];
        agressions[1] = GlobalScript.inst.gameState.agression[1];
        agressions[2] = GlobalScript.inst.gameState.agression[2];

        Debug.Log(GameUtils.HeuristicAlgo(player, GlobalScript.inst.gameState.laws, values, GlobalScript.inst.gameState, GlobalScript.inst.gameRules, std_cores));

        for (int i = 0; i < values.Length; i++)
        {
            if(GlobalScript.inst.gameState.laws[i] != values[i])
            {
                text.text += "Закон: " + LanguageManager.inst.GetLawName(i) + "\nбыл: " + LanguageManager.inst.GetLawValueName(i, GlobalScript.inst.gameState.laws[i]) + "\nстал: " + LanguageManager.inst.GetLawValueName(i, values[i]) + "\n\n";
            }
        }

        // Sized for seven parties, so deputies.Length must not exceed 7.
        bool[] votes = new bool[7];
        int v_for = 0, v_agn = 0;

        for(int i = 0; i < GlobalScript.inst.gameState.deputies.Length; i++)
        {
            if (i != player)
            {
                votes[i] = GameUtils.CalculateVote(GlobalScript.inst.gameState.laws, values, (Party)i, std_cores[i], agressions, GlobalScript.inst.gameState.parties[i].data[0], GlobalScript.inst.gameRules);
                text2.text += "\n" + LanguageManager.inst.GetPartyName(i) + ": " + votes[i];
                if (votes[i])
                {
                    v_for += GlobalScript.inst.gameState.deputies[i];
                }
                else
                {
                    v_agn += GlobalScript.inst.gameState.deputies[i];
                }
            }
            else
            {
                // The proposing player is always counted in favour with all its deputies.
                votes[i] = true;
                v_for += GlobalScript.inst.gameState.deputies[i];
            }
        }

        // Passes only on a strict majority; a tie such as 50 for and 50 against shows НЕТ.
        text2.text += "\n\nЗА: " + v_for + " ПРОТИВ: " + v_agn + "\nПРИНЯТ: " + (v_for > v_agn? "ДА" : "НЕТ");
    }
}
