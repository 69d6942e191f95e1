/*
 * Shows statistics for one region, or for the whole country when region is 6, next to a
 * highlighted map. Repaint selects the region on the map and builds a text with life expectancy
 * plus per-class population, manpower and rights through localized templates, then writes it to
 * the TextMesh. In the country view it also switches on three extra panels and draws graph groups
 * for two sets of class series and for life expectancy against four fixed series. Every graph in a
 * group shares one min and max, so its curves sit on the same scale.
 */
using System;
using UnityEngine;
using System.Text;
using System.Linq;

public class StatisticsRegionController : MonoBehaviour {
    /// <summary>
    /// 6 selects the country-wide view; any other value indexes gameState.regions directly.
    /// </summary>
    public int region = -1;
    public StatisticMapController mapController;
    public TextMesh text;
    public Total2[] graphController = new Total2[6];
    /// <summary>
    /// Fixed yearly series drawn beside the game's life-expectancy curve; only the first (year −
    /// 1990) entries are used.
    /// </summary>
    public float[] insideLifeRus = new float[14];
    public float[] insideLifeUkr = new float[14];
    public float[] insideLifeBel = new float[14];
    public float[] insideLifePol = new float[14];
    /// <summary>
    /// vkl0 stays shown for a single region and is hidden in the country view, while vkl1–vkl3 work
    /// the other way round.
    /// </summary>
    public GameObject vkl0, vkl1, vkl2, vkl3;

    public void Repaint()
    {
        // vkl0 is switched on first, and only the country branch turns it off again.
        vkl0.SetActive(true);
        mapController.RegionSelect(region);
        StringBuilder full_string = new StringBuilder();
        if (region == 6)
        {
            full_string.Append(string.Format(LanguageManager.inst.gui_text[2148],'\n', GameUtils.GetAvrgLifeExpectancy(GlobalScript.inst.gameState)));
            int[] class_people = new int[3];
            float manpower_total = 0;
            for (int i = 0; i < 3; i++)
            {
                // Per-class population summed over all regions; Sum runs at once, so each pass
                // totals the class for the current i.
                class_people[i] = GlobalScript.inst.gameState.regions.Sum(a => a.class_population[i]);
            }

            
            for (int i = 0; i < 3; i++)
            {
                manpower_total = 0; 
                full_string.Append(LanguageManager.inst.gui_text[309 + i]);
                full_string.Append('\n');
                // Population-weighted average of data[1]/10 in integer math: populations 100 and
                // 300 with data[1] of 50 and 90 give (500 + 2700) / 400 = 8. A total population of
                // zero throws DivideByZeroException.
                int base_rights = GlobalScript.inst.gameState.regions.Sum(a => a.class_population.Sum() * a.data[1] / 10) / class_people.Sum();
                int all_rights = GlobalScript.inst.gameState.regions.Sum(a => a.class_population.Sum() * a.class_data[i + 6] / 10) / class_people.Sum();
               
                for (int j = 0; j < GlobalScript.inst.gameState.regions.Length; j++)
                {
                    manpower_total += GameUtils.GetManpowerInNumbers(i, j, GlobalScript.inst.gameState);
                }
                // Class 1 gets half and class 2 a third of the base value, so 8 becomes 4 and 2.
                if (i == 2)
                {
                    base_rights /= 3;
                }else if(i == 1)
                {
                    base_rights /= 2;
                }
                // Template 312 receives population, manpower, aggression, class rights, base
                // rights and the average life expectancy, in that order.
                full_string.Append(string.Format(LanguageManager.inst.gui_text[312], '\n', class_people[i], manpower_total, GlobalScript.inst.gameState.agression[i], all_rights, base_rights, GameUtils.GetAvrgLifeExpectancy(GlobalScript.inst.gameState)));
            }
            vkl0.SetActive(false);
            vkl1.SetActive(true);
            vkl2.SetActive(true);
            vkl3.SetActive(true);
            // The union of the three class series yields one min and max for all three graphs, and
            // only graphController[0] draws the axis labels.
            var temp_list = GlobalScript.inst.gameState.graph_low_cl.Union(GlobalScript.inst.gameState.graph_moddle_cl).Union(GlobalScript.inst.gameState.graph_high_cl);
            graphController[0].StartMakingMultipleGraph(GlobalScript.inst.gameState.graph_low_cl, temp_list.Min(), temp_list.Max());
            graphController[1].StartMakingMultipleGraph(GlobalScript.inst.gameState.graph_moddle_cl, temp_list.Min(), temp_list.Max());
            graphController[2].StartMakingMultipleGraph(GlobalScript.inst.gameState.graph_high_cl, temp_list.Min(), temp_list.Max());
            graphController[0].MakeShkalsByMyslef(temp_list.Min(), temp_list.Max());
            // Same shared-scale step for the second group of three series, labelled by
            // graphController[3].
            temp_list = GlobalScript.inst.gameState.graph_low_dost.Union(GlobalScript.inst.gameState.graph_moddle_dost).Union(GlobalScript.inst.gameState.graph_high_dost);
            graphController[3].StartMakingMultipleGraph(GlobalScript.inst.gameState.graph_low_dost, temp_list.Min(), temp_list.Max());
            graphController[4].StartMakingMultipleGraph(GlobalScript.inst.gameState.graph_moddle_dost, temp_list.Min(), temp_list.Max());
            graphController[5].StartMakingMultipleGraph(GlobalScript.inst.gameState.graph_high_dost, temp_list.Min(), temp_list.Max());
            graphController[3].MakeShkalsByMyslef(temp_list.Min(), temp_list.Max());
            // A copy of each array is sized to the number of years since 1990; for 1995 the length is 5.
            // Growing fills the new slots with zeros, and those zeros count in the min below.
            float[] lifeRus = insideLifeRus, lifeUkr = insideLifeUkr, lifeBel = insideLifeBel, lifePol = insideLifePol;
            Array.Resize(ref lifeRus, GlobalScript.inst.gameState.date.Year - 1990);
            Array.Resize(ref lifeUkr, GlobalScript.inst.gameState.date.Year - 1990);
            Array.Resize(ref lifeBel, GlobalScript.inst.gameState.date.Year - 1990);
            Array.Resize(ref lifePol, GlobalScript.inst.gameState.date.Year - 1990);
            temp_list = GlobalScript.inst.gameState.graphLefeExpectancy.Union(lifeRus).Union(lifeUkr);
            temp_list = temp_list.Union(lifeBel).Union(lifePol);
            // graphController[6] draws the game's curve and the value labels, while 7 to 10 draw
            // the four comparison series.
            graphController[6].StartMakingMultipleGraph(GlobalScript.inst.gameState.graphLefeExpectancy, temp_list.Min(), temp_list.Max());
            graphController[7].StartMakingMultipleGraph(lifeRus.ToList(), temp_list.Min(), temp_list.Max());
            graphController[8].StartMakingMultipleGraph(lifeUkr.ToList(), temp_list.Min(), temp_list.Max());
            graphController[9].StartMakingMultipleGraph(lifeBel.ToList(), temp_list.Min(), temp_list.Max());
            graphController[10].StartMakingMultipleGraph(lifePol.ToList(), temp_list.Min(), temp_list.Max());
            graphController[6].MakeShkalsByMyslef(temp_list.Min(), temp_list.Max());
        }
        else
        {
           
            vkl1.SetActive(false);
            vkl2.SetActive(false);
            vkl3.SetActive(false);
            // Single-region text: lifeData[0] is in tenths, so 712 shows as 71.2.
            full_string.Append(string.Format(LanguageManager.inst.gui_text[2148], '\n', GlobalScript.inst.gameState.regions[region].lifeData[0]/10f));
            for (int i = 0; i < 3; i++)
            {
                full_string.Append(LanguageManager.inst.gui_text[309 + i]);
                full_string.Append('\n');
                // Integer division: data[1] of 75 gives 7, then 3 for class 1 and 2 for class 2.
                int rights_for_calculate = GlobalScript.inst.gameState.regions[region].data[1] / 10;
                if(i == 2)
                {
                    rights_for_calculate /= 3;
                }else if (i == 1)
                {
                    rights_for_calculate /= 2;
                }
                // Here the template gets the class's own values from class_data, in tenths,
                // instead of country aggregates, and only five values follow the newline.
                full_string.Append(string.Format(LanguageManager.inst.gui_text[312], '\n', GlobalScript.inst.gameState.regions[region].class_population[i],GameUtils.GetManpowerInNumbers(i, region, GlobalScript.inst.gameState), GlobalScript.inst.gameState.regions[region].class_data[3+i] / 10f, GlobalScript.inst.gameState.regions[region].class_data[i + 6] / 10f, rights_for_calculate));
            }
            full_string.Append('\n');
            // Region 1 omits the data[8] line.
            if (region != 1)
            {
                full_string.Append(string.Format(LanguageManager.inst.gui_text[781], GlobalScript.inst.gameState.regions[region].data[8] / 10f));
                full_string.Append('\n');
            }
            // naz_men picks between gui_text[314] and [315]; only when it is true does a further
            // line show data[2] in tenths.
            full_string.Append(string.Format(LanguageManager.inst.gui_text[313], ((GlobalScript.inst.gameState.regions[region].naz_men == true) ? LanguageManager.inst.gui_text[314] : LanguageManager.inst.gui_text[315])));
            if (GlobalScript.inst.gameState.regions[region].naz_men)
            {
                full_string.Append('\n');
                full_string.Append(string.Format(LanguageManager.inst.gui_text[316], GlobalScript.inst.gameState.regions[region].data[2] / 10f));
            }
        }
        text.text = full_string.ToString();
    }


}
