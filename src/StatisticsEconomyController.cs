/*
 * Drives an economy statistics panel: two pie diagrams drawn by shader angles on materials, hover
 * popups over them, a set of line graphs and a formatted text block, all chosen by the region
 * field. Repaint is the entry point; outside region 7 it rebuilds cumulative angle arrays from
 * GameUtils percentages and pushes them into the materials. OnButtonStay later reads those arrays
 * to map the pointer angle to a slice. Regions 6 and 7 use whole-country percentages instead of
 * one region, and region 7 swaps the visible panels for comparison graphs whose text figures come
 * from Figures. Repaint must run before hovering, since the angle arrays start zeroed and the
 * lookup has nothing to match until then.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class StatisticsEconomyController : MonoBehaviour, IButtonPressReceiver
{
    /// <summary>
    /// Receives the formatted statistics text; which template fills it depends on region.
    /// </summary>
    public TextMesh text;
    /// <summary>
    /// Material of the income pie, fed by RepaintIncomeDiagram through its _DegColor and _DegBorder
    /// floats.
    /// </summary>
    public Material diagram1;
    /// <summary>
    /// Material of the business-type pie, fed by RepaintBisDiagram the same way.
    /// </summary>
    public Material diagram2;

    /// <summary>
    /// Centre of the income pie; the hover angle for button 3 is measured from this position.
    /// </summary>
    public Transform diagram1_t;
    public Transform diagram2_t;
    
    /// <summary>
    /// Slice index of the open income popup, or -1 when none is shown; the popup text is rebuilt
    /// only when the hovered slice differs from it.
    /// </summary>
    private int last_income = -1;
    private int last_type = -1;

    /// <summary>
    /// Selects what is shown: 7 is the comparison view, 6 a country-wide view, and any other value
    /// is used directly as an index into gamestate.regions, so it must be a valid index before
    /// Repaint or a hover runs.
    /// </summary>
    public int region = -1;

    /// <summary>
    /// Cumulative end angles in degrees, clockwise from up; only indices 0 to 4 are written by the
    /// repaint methods.
    /// </summary>
    private float[] bis_diagram = new float[7];
    private float[] income_diagram = new float[7];

    void IButtonPressReceiver.OnButtonDown(int num)
    {

    }

    void IButtonPressReceiver.OnButtonEnter(int num)
    {

    }

    /// <summary>
    /// Leaving a diagram hides the popup and clears its cached slice, so the next hover shows the
    /// popup again even on the same slice.
    /// </summary>
    void IButtonPressReceiver.OnButtonExit(int num)
    {
        if (num == 3)
        {
            PopUpWindowManager.inst.Hide();
            last_income = -1;
        }
        else if (num == 4)
        {
            PopUpWindowManager.inst.Hide();
            last_type = -1;
        }
    }

    void IButtonPressReceiver.OnButtonStay(int num)
    {
        // Button 3 is the income pie and button 4 the business-type pie; the two branches differ
        // only in arrays, slice count and fallback index.
        if (num == 3)
        {
            int q = 6;
            // The pointer is converted to world space so the offset is in the same units as the
            // diagram's transform.
            Vector2 offset = Camera.main.ScreenToWorldPoint(Input.mousePosition) - diagram1_t.position;

            // Atan2 with x and y swapped gives the angle clockwise from straight up; adding 360
            // before the modulo folds negatives into 0 to 360. For example, an offset of (-1, 0)
            // gives -90, then 270.
            float a = (Mathf.Atan2(offset.x, offset.y) * Mathf.Rad2Deg + 360) % 360;

            // The slice is the first whose cumulative end angle is not below the pointer angle.
            // With shares of 25, 50 and 25 percent the ends are 90, 270 and 360, so an angle of
            // 100 picks slice 1. If no end is reached, q keeps its fallback of 6.
            for (int i = 0; i < 7; i++)
            {
                if (a <= income_diagram[i])
                {
                    q = i;
                    break;
                }
            }

            if (q != last_income)
            {
                last_income = q;
                float percent = GetPercentOfRegionIncome(last_income);
                // Label is gui_text[157 + q]; the share is shown as "<1" when above 0 but under 1,
                // "0" when zero, and otherwise rounded, so 12.6 becomes 13.
                PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[157 + q] + ":\n" + (percent < 1 ? (percent > 0 ? "<1" : "0") : Mathf.RoundToInt(percent).ToString()) + "%");
            }
        }
        else if (num == 4)
        {
            int q = 4;
            Vector2 offset = Camera.main.ScreenToWorldPoint(Input.mousePosition) - diagram2_t.position;

            float a = (Mathf.Atan2(offset.x, offset.y) * Mathf.Rad2Deg + 360) % 360;

            for (int i = 0; i < 5; i++)
            {
                if (a <= bis_diagram[i])
                {
                    q = i;
                    break;
                }
            }

            if (q != last_type)
            {
                last_type = q;
                float percent = GetPercentOfRegionBusiness(last_type);
                // Uses the same gui_text[157 + q] label range as the income popup.
                PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[157 + q] + ":\n" + (percent < 1 ? (percent > 0 ? "<1" : "0") : Mathf.RoundToInt(percent).ToString()) + "%");
            }
        }
    }

    /// <summary>
    /// Возвращает процент бизнеса выбранного типа, от всего в регионе (или от общей суммы во всей стране в случае с ВВП или МВФ)
    /// </summary>
    private float GetPercentOfRegionBusiness(int business_type)
    {
        // Regions 6 and 7 are not entries in gamestate.regions, so they use the share across all
        // business in the country.
        if (region != 6 && region != 7)
        {
            return GameUtils.GetPercentOfRegionBusiness(GlobalScript.inst.gameState.regions[region], business_type);
        }
        else return GameUtils.GetPercentOfAllBusiness(GlobalScript.inst.gameState, business_type);
        
    }

    /// <summary>
    /// Возвращает процент от всего дохода в регионе или во всей стране (для ВВП или МВФ)
    /// </summary>
    private float GetPercentOfRegionIncome(int business_type)
    {
        // Same split as GetPercentOfRegionBusiness, but over income instead of business counts.
        if (region != 6 && region != 7)
        {
            return GameUtils.GetPercentOfRegionIncome(GlobalScript.inst.gameState.regions[region], business_type, GlobalScript.inst.gameState);
        }
        else return GameUtils.GetPercentOfAllIncome(business_type, GlobalScript.inst.gameState);
    }

    /// <summary>
    /// Slots 0 to 4 are the business-type graphs, 5 is the budget, and 6 to 9 are the comparison
    /// graphs of region 7.
    /// </summary>
    public Total2[] graphController = new Total2[10];
    /// <summary>
    /// Four comparison lines per measure, in blocks of four: indices 0 to 3 for GDP, 4 to 7 per
    /// person, 8 to 11 for industry and 12 to 15 for the index; within each block the order matches
    /// the rus, ukr, bel, pol arrays.
    /// </summary>
    public Total2[] inside_graphController = new Total2[16];

    // начиная с 1991 года

    public float[] inside_vvp_rus = new float[14];
    public float[] inside_vvp_ukr = new float[14];
    public float[] inside_vvp_bel = new float[14];
    public float[] inside_vvp_pol = new float[14];

    public float[] inside_people_rus = new float[14];
    public float[] inside_people_ukr = new float[14];
    public float[] inside_people_bel = new float[14];
    public float[] inside_people_pol = new float[14];

    public float[] inside_promka_rus = new float[14];
    public float[] inside_promka_ukr = new float[14];
    public float[] inside_promka_bel = new float[14];
    public float[] inside_promka_pol = new float[14];

    public float[] inside_ichr_rus = new float[14];
    public float[] inside_ichr_ukr = new float[14];
    public float[] inside_ichr_bel = new float[14];
    public float[] inside_ichr_pol = new float[14];

    /// <summary>
    /// Panel objects toggled by Repaint: 0, 1, 4 and 5 are shown only in region 7, and 2, 3, 6 and
    /// 7 only outside it.
    /// </summary>
    public GameObject[] vkl = new GameObject[8];

    /// <summary>
    /// The figures that the comparison view (region 7) shows beside its graphs: industry, GDP, GDP
    /// per person and the development index. The new year's points on those graphs are these.
    /// </summary>
    public static (double, double, double, double) Figures(GameState gamestate)
    {
        // All sums run over every region, weighting per-class values by the class population;
        // indicator3 holds the three class totals used as the divisor below.
        double indicator1 = 0;
        double[] indicator2 = new double[8];
        double[] indicator3 = new double[3];
        double indicator4 = 0;
        double indicator5 = 0;
        double indicator6 = 0;
        foreach (Region x in gamestate.regions)
        {
            // Slots 0 to 2 accumulate economy_data[k] times economy_data[k + 5] for each of the
            // first three income types.
            indicator2[0] += ((x.economy_data[0] * x.economy_data[5]));
            indicator2[1] += ((x.economy_data[1] * x.economy_data[6]));
            indicator2[2] += ((x.economy_data[2] * x.economy_data[7]));
            indicator3[0] += x.class_population[0];
            indicator3[1] += x.class_population[1];
            indicator3[2] += x.class_population[2];
            indicator4 += x.class_data[0] / 1000F * x.class_population[0] + x.class_data[1] / 1000F * x.class_population[1] + x.class_data[2] / 1000F * x.class_population[2];
            // A blend of data[1] and data[6] per class, where data[1] weighs 1/2, 1/3 and 1/4 of
            // the total for the three classes, scaled per thousand and weighted by class
            // population.
            indicator5 += (((x.data[1] + x.data[6]) / 2) / 1000F * x.class_population[0])
                + ((x.data[1] / 2 + x.data[6]) / 1.5F / 1000F * x.class_population[1])
                + ((x.data[1] / 3 + x.data[6]) / 1.33F / 1000F * x.class_population[2]);
            indicator6 += x.data[6] / 1000F * x.class_population[0] + x.data[6] / 1000F * x.class_population[1] + x.data[6] / 1000F * x.class_population[2];
        }
        // Each income type's accumulated product is divided by that type's country-wide income
        // share, and the sum is divided by 10.
        indicator1 = (indicator2[0] / GameUtils.GetPercentOfAllIncome(0, gamestate) + indicator2[1] / GameUtils.GetPercentOfAllIncome(1, gamestate) + indicator2[2] / GameUtils.GetPercentOfAllIncome(2, gamestate)) / 10;
        if (gamestate.modifies[97] > 0)
            indicator1 *= 0.75f;
        // Modifiers 128 and 129 each cut the figure by twice their value in percent and 130 raises
        // it the same way; a modifier of 10 multiplies by 0.8.
        if (gamestate.modifies[128] > 0)
            indicator1 *= 1 - gamestate.modifies[128] / 100f * 2f;
        if (gamestate.modifies[129] > 0)
            indicator1 *= 1 - gamestate.modifies[129] / 100f * 2f;
        if (gamestate.modifies[130] > 0)
            indicator1 *= 1 + gamestate.modifies[130] / 100f * 2f;
        double mmm;
        // The multiply by 100 and the later divide by 100 cancel, so this scales indicator1 by one
        // minus the population-weighted average of data[6] per thousand; an average of 0.05 gives
        // 0.95.
        mmm = indicator6 / indicator3.Sum();
        mmm *= 100;
        if (mmm > 0)
            indicator1 *= 1 - mmm / 100;
        (double, double) tup = GameUtils.GetVVP(gamestate);
        double indicator1Other = tup.Item1;
        double indicator2Other = tup.Item2;
        // Slot 7 is reused as a separate accumulator of class_data[6] to class_data[8] weighted by
        // class population; slots 3 to 6 are never written.
        indicator2[7] += gamestate.regions.Sum(b => b.class_population[0] * b.class_data[6] / 10);
        indicator2[7] += gamestate.regions.Sum(b => b.class_population[1] * b.class_data[7] / 10);
        indicator2[7] += gamestate.regions.Sum(b => b.class_population[2] * b.class_data[8] / 10);
        // Cube root of three per-person terms, divided by 8; a sum of 512 gives 8, so indicator8
        // is 1. The value passes through float because Mathf.Pow takes floats.
        double indicator8 = Mathf.Pow((float)((indicator4 / indicator3.Sum() * 100 + indicator2[7] / indicator3.Sum() + (1 - indicator5 / indicator3.Sum()) * 100)), 1f/3) / 8;
        // Early years lower the index: 0.036 in 1992, 0.026 in 1993, 0.016 in 1994, and nothing
        // before 1992.
        if (gamestate.date.Year < 1995)
            indicator8 -= gamestate.date.Year == 1992 ? 0.036f : gamestate.date.Year == 1993 ? 0.026f : gamestate.date.Year == 1994 ? 0.016f : gamestate.date.Year == 1994 ? 0.006f : 0;
        // The second and third items come straight from GameUtils.GetVVP, unchanged.
        return (indicator1, indicator1Other, indicator2Other, indicator8);
    }

    public void Repaint() // Перерисовывает все диаграммы и текст статистики
    {
        GameState gamestate = GlobalScript.inst.gameState;
        // Both pies are repainted for every region except 7, including the country-wide region 6.
        if (region != 7)
        {
            RepaintBisDiagram();
        }
        if (region != 7)
        {
            RepaintIncomeDiagram();

            vkl[0].SetActive(false);
            vkl[1].SetActive(false);
            vkl[2].SetActive(true);
            vkl[3].SetActive(true);
            vkl[4].SetActive(false);
            vkl[5].SetActive(false);
            vkl[6].SetActive(true);
            vkl[7].SetActive(true);

            graphController[5].StartMakingGraph(gamestate.graph_budget);
            // The five business-type series are merged only to find one shared minimum and
            // maximum, so all five lines use the same vertical scale. The union is lazy and is
            // walked again by each Min and Max call, and at least one series must hold a point or
            // Min throws.
            IEnumerable<float> arr = gamestate.graph_type_small.Union(gamestate.graph_type_ko).Union(gamestate.graph_type_kr).Union(gamestate.graph_type_smesh).Union(gamestate.graph_type_gos);
            graphController[0].StartMakingMultipleGraph(gamestate.graph_type_small, arr.Min(), arr.Max());
            graphController[1].StartMakingMultipleGraph(gamestate.graph_type_ko, arr.Min(), arr.Max());
            graphController[2].StartMakingMultipleGraph(gamestate.graph_type_kr, arr.Min(), arr.Max());
            graphController[3].StartMakingMultipleGraph(gamestate.graph_type_smesh, arr.Min(), arr.Max());
            graphController[4].StartMakingMultipleGraph(gamestate.graph_type_gos, arr.Min(), arr.Max());
            // The axis is drawn once, on the first graph, since all five share its range.
            graphController[0].MakeShkalsByMyslef(arr.Min(), arr.Max());
        }
        

        if (region == 6)
        {
            // Combined country-wide share of business types 0 and 1, shown later with the same
            // "<1" and "0" rules as the popups.
            float f = GameUtils.GetPercentOfAllBusiness(gamestate, 0) + GameUtils.GetPercentOfAllBusiness(gamestate, 1);
            string rating = "-";
            // The rating works on 1000 minus mvf, checked against rising limits; mvf of 950 gives
            // 50, which is above 43 but within 73, so the text is "AA (50)".
            if ((1000 - gamestate.mvf) <= 43)
            {
                rating = "AAA (" + (1000 - gamestate.mvf) + ")";
            }
            else if ((1000 - gamestate.mvf) <= 73)
            {
                rating = "AA (" + (1000 - gamestate.mvf) + ")";
            }
            else if ((1000 - gamestate.mvf) <= 99)
            {
                rating = "A (" + (1000 - gamestate.mvf) + ")";
            }
            else if ((1000 - gamestate.mvf) <= 166)
            {
                rating = "BBB (" + (1000 - gamestate.mvf) + ")";
            }
            else if ((1000 - gamestate.mvf) <= 299)
            {
                rating = "BB (" + (1000 - gamestate.mvf) + ")";
            }
            else if ((1000 - gamestate.mvf) <= 404)
            {
                rating = "B (" + (1000 - gamestate.mvf) + ")";
            }
            else if ((1000 - gamestate.mvf) <= 556)
            {
                rating = "B- (" + (1000 - gamestate.mvf) + ")";
            }
            else if ((1000 - gamestate.mvf) <= 724)
            {
                rating = "CCC (" + (1000 - gamestate.mvf) + ")";
            }
            else if ((1000 - gamestate.mvf) <= 900)
            {
                rating = "CC (" + (1000 - gamestate.mvf) + ")";
            }
            else
            {
                rating = "C/D (" + (1000 - gamestate.mvf) + ")";
            }

            // Clamps the stored monopoly value to 0 to 1000 in the game state itself, so the
            // displayed value divided by 10 stays between 0 and 100.
            if (gamestate.monopoly > 1000)
            {
                gamestate.monopoly = 1000;
            }
            else if (gamestate.monopoly < 0)
            {
                gamestate.monopoly = 0;
            }

            // The '\n' is passed as argument 0, so the localized template inserts line breaks
            // through {0}.
            text.text = string.Format(LanguageManager.inst.gui_text[308], '\n', gamestate.vvp, rating, gamestate.monopoly / 10.0f, GameUtils.GetDeltaForeignCapital(gamestate), f < 1 ? (f > 0 ? "<1" : "0") : Mathf.RoundToInt(f).ToString(), gamestate.somethings[195] / 100.0f);
        }
        else if (region == 7)
        {
            vkl[0].SetActive(true);
            vkl[1].SetActive(true);
            vkl[2].SetActive(false);
            vkl[3].SetActive(false);
            vkl[4].SetActive(true);
            vkl[5].SetActive(true);
            vkl[6].SetActive(false);
            vkl[7].SetActive(false);

            // Keeps one entry per year since 1991, so 1995 leaves 5 values. Array.Resize keeps the
            // leading values and pads with zeros when growing; the year must be at least 1990,
            // because a negative size throws.
            System.Array.Resize(ref inside_vvp_rus, gamestate.date.Year - 1990);
            System.Array.Resize(ref inside_vvp_ukr, gamestate.date.Year - 1990);
            System.Array.Resize(ref inside_vvp_bel, gamestate.date.Year - 1990);
            System.Array.Resize(ref inside_vvp_pol, gamestate.date.Year - 1990);

            // The game's own series and the four country series are merged so all five lines share
            // one vertical range.
            IEnumerable<float> arr1 = gamestate.graph_vvp.Union(inside_vvp_rus).Union(inside_vvp_ukr).Union(inside_vvp_bel).Union(inside_vvp_pol);
            graphController[6].StartMakingMultipleGraph(gamestate.graph_vvp, arr1.Min(), arr1.Max());

            // The country series are passed as new lists built from the resized arrays.
            inside_graphController[0].StartMakingMultipleGraph(inside_vvp_rus.ToList(), arr1.Min(), arr1.Max());
            inside_graphController[1].StartMakingMultipleGraph(inside_vvp_ukr.ToList(), arr1.Min(), arr1.Max());
            inside_graphController[2].StartMakingMultipleGraph(inside_vvp_bel.ToList(), arr1.Min(), arr1.Max());
            inside_graphController[3].StartMakingMultipleGraph(inside_vvp_pol.ToList(), arr1.Min(), arr1.Max());
            // The axis is drawn on the game's own graph only; the four overlaid lines use the same
            // range.
            graphController[6].MakeShkalsByMyslef(arr1.Min(), arr1.Max());

            //----------
            System.Array.Resize(ref inside_people_rus, gamestate.date.Year - 1990);
            System.Array.Resize(ref inside_people_ukr, gamestate.date.Year - 1990);
            System.Array.Resize(ref inside_people_bel, gamestate.date.Year - 1990);
            System.Array.Resize(ref inside_people_pol, gamestate.date.Year - 1990);

            arr1 = gamestate.graph_vvp_people.Union(inside_people_rus).Union(inside_people_ukr).Union(inside_people_bel).Union(inside_people_pol);
            graphController[7].StartMakingMultipleGraph(gamestate.graph_vvp_people, arr1.Min(), arr1.Max());

            inside_graphController[4].StartMakingMultipleGraph(inside_people_rus.ToList(), arr1.Min(), arr1.Max());
            inside_graphController[5].StartMakingMultipleGraph(inside_people_ukr.ToList(), arr1.Min(), arr1.Max());
            inside_graphController[6].StartMakingMultipleGraph(inside_people_bel.ToList(), arr1.Min(), arr1.Max());
            inside_graphController[7].StartMakingMultipleGraph(inside_people_pol.ToList(), arr1.Min(), arr1.Max());
            graphController[7].MakeShkalsByMyslef(arr1.Min(), arr1.Max());

            //----------
            System.Array.Resize(ref inside_promka_rus, gamestate.date.Year - 1990);
            System.Array.Resize(ref inside_promka_ukr, gamestate.date.Year - 1990);
            System.Array.Resize(ref inside_promka_bel, gamestate.date.Year - 1990);
            System.Array.Resize(ref inside_promka_pol, gamestate.date.Year - 1990);

            arr1 = gamestate.graph_promka.Union(inside_promka_rus).Union(inside_promka_ukr).Union(inside_promka_bel).Union(inside_promka_pol);
            graphController[8].StartMakingMultipleGraph(gamestate.graph_promka, arr1.Min(), arr1.Max());

            inside_graphController[8].StartMakingMultipleGraph(inside_promka_rus.ToList(), arr1.Min(), arr1.Max());
            inside_graphController[9].StartMakingMultipleGraph(inside_promka_ukr.ToList(), arr1.Min(), arr1.Max());
            inside_graphController[10].StartMakingMultipleGraph(inside_promka_bel.ToList(), arr1.Min(), arr1.Max());
            inside_graphController[11].StartMakingMultipleGraph(inside_promka_pol.ToList(), arr1.Min(), arr1.Max());
            graphController[8].MakeShkalsByMyslef(arr1.Min(), arr1.Max());

            //----------
            System.Array.Resize(ref inside_ichr_rus, gamestate.date.Year - 1990);
            System.Array.Resize(ref inside_ichr_ukr, gamestate.date.Year - 1990);
            System.Array.Resize(ref inside_ichr_bel, gamestate.date.Year - 1990);
            System.Array.Resize(ref inside_ichr_pol, gamestate.date.Year - 1990);

            arr1 = gamestate.graph_ichr.Union(inside_ichr_rus).Union(inside_ichr_ukr).Union(inside_ichr_bel).Union(inside_ichr_pol);
            graphController[9].StartMakingMultipleGraph(gamestate.graph_ichr, arr1.Min(), arr1.Max());

            inside_graphController[12].StartMakingMultipleGraph(inside_ichr_rus.ToList(), arr1.Min(), arr1.Max());
            inside_graphController[13].StartMakingMultipleGraph(inside_ichr_ukr.ToList(), arr1.Min(), arr1.Max());
            inside_graphController[14].StartMakingMultipleGraph(inside_ichr_bel.ToList(), arr1.Min(), arr1.Max());
            inside_graphController[15].StartMakingMultipleGraph(inside_ichr_pol.ToList(), arr1.Min(), arr1.Max());
            graphController[9].MakeShkalsByMyslef(arr1.Min(), arr1.Max());

            // Unpacks the four figures in the order Figures returns them.
            var (indicator1, indicator1Other, indicator2Other, indicator8) = Figures(gamestate);
            // Fills template slots 1 to 8 with the four figures and with scaled copies of three of
            // them; slot 8 is another localized string.
            text.text = string.Format(LanguageManager.inst.gui_text[1610], '\n', indicator1, indicator1Other / 1000000000, indicator2Other, indicator8, indicator1Other / 160000000, indicator2Other / 16.0, indicator8 / 0.7 * 100.0, LanguageManager.inst.gui_text[1616]);
        }
        else
        {
            
            // Any other region shows data[3] to data[6] of that region, each divided by 10.
            text.text = string.Format(LanguageManager.inst.gui_text[307],
                '\n', gamestate.regions[region].data[3] / 10.0f, gamestate.regions[region].data[4] / 10.0f, gamestate.regions[region].data[5] / 10.0f, gamestate.regions[region].data[6] / 10.0f);
        }
    }

    /// <summary>
    /// Turns each type's share into degrees, 25 percent giving 90, and stores running sums; for
    /// example shares of 30, 20 and 50 percent give ends of 108, 180 and 360, and the remaining
    /// types stay at 360.
    /// </summary>
    private void RepaintBisDiagram() // Перекрашивает диаграмму бизнеса и проводит разделяющие линии. Также запоминает углы в массиве bis_diagram
    {
        float last = 0;
        bool b3 = false;

        for (int i = 0; i < 5; i++)
        {
            bis_diagram[i] = 360 * GetPercentOfRegionBusiness(i) / 100.0f;

            // The check runs before the running sum is added, so it is true only when a single
            // type holds exactly 100 percent.
            if (bis_diagram[i] == 360)
                b3 = true;

            bis_diagram[i] += last;
            last = bis_diagram[i];
        }

        diagram2.SetFloat("_DegColor0", bis_diagram[0]);
        diagram2.SetFloat("_DegColor1", bis_diagram[1]);
        diagram2.SetFloat("_DegColor2", bis_diagram[2]);
        diagram2.SetFloat("_DegColor3", bis_diagram[3]);
        // The last colour boundary is fixed at 360 so the final slice always closes the circle
        // even if the shares do not sum to exactly 100.
        diagram2.SetFloat("_DegColor4", 360);

        // With one type filling the whole pie, every border is set to -1 instead of an angle;
        // otherwise borders sit at each cumulative end, plus 360 and 0.
        if (b3)
        {
            for (int i = 0; i < 7; i++)
            {
                diagram2.SetFloat(string.Format("_DegBorder{0}", i), -1);
            }
        }
        else
        {
            diagram2.SetFloat("_DegBorder0", bis_diagram[0]);
            diagram2.SetFloat("_DegBorder1", bis_diagram[1]);
            diagram2.SetFloat("_DegBorder2", bis_diagram[2]);
            diagram2.SetFloat("_DegBorder3", bis_diagram[3]);
            diagram2.SetFloat("_DegBorder4", bis_diagram[4]);
            diagram2.SetFloat("_DegBorder5", 360);
            diagram2.SetFloat("_DegBorder6", 0);
        }
    }

    /// <summary>
    /// Mirrors RepaintBisDiagram for income shares, writing income_diagram and diagram1, which
    /// OnButtonStay reads for button 3.
    /// </summary>
    private void RepaintIncomeDiagram() // Перекрашивает диаграмму доходов и проводит разделяющие линии. Также запоминает углы в массиве income_diagram
    {
        float last2 = 0;
        bool b2 = false;

        for (int i = 0; i < 5; i++)
        {
            income_diagram[i] = 360 * GetPercentOfRegionIncome(i) / 100.0f;

            if (income_diagram[i] == 360)
                b2 = true;

            income_diagram[i] += last2;
            last2 = income_diagram[i];
        }

        diagram1.SetFloat("_DegColor0", income_diagram[0]);
        diagram1.SetFloat("_DegColor1", income_diagram[1]);
        diagram1.SetFloat("_DegColor2", income_diagram[2]);
        diagram1.SetFloat("_DegColor3", income_diagram[3]);
        diagram1.SetFloat("_DegColor4", 360);

        if (b2)
        {
            for (int i = 0; i < 7; i++)
            {
                diagram1.SetFloat(string.Format("_DegBorder{0}", i), -1);
            }
        }
        else
        {
            diagram1.SetFloat("_DegBorder0", income_diagram[0]);
            diagram1.SetFloat("_DegBorder1", income_diagram[1]);
            diagram1.SetFloat("_DegBorder2", income_diagram[2]);
            diagram1.SetFloat("_DegBorder3", income_diagram[3]);
            diagram1.SetFloat("_DegBorder4", income_diagram[4]);
            diagram1.SetFloat("_DegBorder5", 360);
            diagram1.SetFloat("_DegBorder6", 0);
        }
    }
}
