/*
 * Draws a line graph through a shader: points are normalized to 0–1 on both axes and handed to the
 * renderer's material together with their count. Four left labels show values from min to max, and
 * four bottom labels show dates, either calendar half-years or the dates of held elections
 * depending on is_for_elections. StartMakingGraph scales to its own data and labels the axes at
 * once. StartMakingMultipleGraph takes an outside range and leaves labelling to a later
 * MakeShkalsByMyslef call, so several graphs can share one scale.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class Total2 : MonoBehaviour {
    /// <summary>
    /// Value labels from bottom to top: min, one third up, two thirds up, max.
    /// </summary>
    public TextMesh[] left = new TextMesh[4];
    public TextMesh[] down = new TextMesh[4];
    public bool is_for_elections;

    /// <summary>
    /// The list must be non-empty, because Max and Min throw on an empty list; x spreads the points
    /// evenly, so four points get 0, 1/3, 2/3 and 1.
    /// </summary>
    public void StartMakingGraph(List<float> get_points)
    {
        Vector4[] points_here = new Vector4[get_points.Count];
        float x = 1f / (get_points.Count-1);
        float max_point = get_points.Max();
        float min_point = get_points.Min();
        float y = 0f;
        // y is normalized to the list's own range. For the points 100..11000, the value 5000 maps
        // to 4900/10900 ≈ 0.45. A list that keeps one value has no range and lies at the bottom.
        float diapazon = max_point - min_point;
        for (int i = 0; i < get_points.Count; i++)
        {
            y = get_points[i] - min_point;
            points_here[i] = new Vector4(x * i , diapazon > 0 ? y / diapazon : 0, 0, 0);
        }
        MakeGraph(get_points.Count, points_here);
        if (is_for_elections == false)
        {
            MakeShkals(min_point, max_point, GlobalScript.inst.gameState);
        }
        else
        {
            MakeShkalsElect(min_point, max_point, GlobalScript.inst.gameState);
        }
    }

    /// <summary>
    /// Same mapping with a caller-supplied range, so equal values land at equal heights across
    /// graphs; no labels are drawn here.
    /// </summary>
    public void StartMakingMultipleGraph(List<float> get_points, float min,float max)
    {
        Vector4[] points_here = new Vector4[get_points.Count];
        float x = 1f / (get_points.Count - 1);
        float y = 0f;
        float diapazon = max - min;
        for (int i = 0; i < get_points.Count; i++)
        {
            y = get_points[i] - min;
            points_here[i] = new Vector4(x * i, y / diapazon, 0, 0);
        }
        MakeGraph(get_points.Count, points_here);
        
    }

    public void MakeShkalsByMyslef(float min, float max)
    {
        if (is_for_elections == false)
        {
            MakeShkals(min, max, GlobalScript.inst.gameState);
        }
        else
        {
            MakeShkalsElect(min, max, GlobalScript.inst.gameState);
        }
    }

    void MakeGraph(int estLength,Vector4[] points_here)
    {
        // sharedMaterial is the material asset itself, so every renderer using it sees the same
        // count and points.
        GetComponent<MeshRenderer>().sharedMaterial.SetInt("count", estLength);
        GetComponent<MeshRenderer>().sharedMaterial.SetVectorArray("points", points_here);
    }

    void MakeShkals(float min, float max, GameState a)
    {
        // The range is split in thirds, so 0 to 90 gives labels 0, 30, 60 and 90.
        float diaposone_three = (max - min) / 3;
        left[0].text = min.ToString();
        left[1].text = (min + diaposone_three).ToString();
        left[2].text = (max - diaposone_three).ToString();
        left[3].text = (max).ToString();


        down[0].text = "XII.91";
        // Middle labels are derived from the year. For 1998, (1998 − 1992) * 2 / 3 = 4, so the
        // first label is 92 + 4 / 2 = 94, shown as VI.94, and the second is 92 + 8 / 2 = 96, shown
        // as VI.96. 1993 uses fixed labels, and earlier years leave them blank.
        if (a.date.Year > 1993)
        {
            int year_today = (a.date.Year - 1992) * 2 / 3;
            year_today = 92 + year_today / 2;
            if (year_today > 99)
            {
                year_today -= 100;
            }
            down[1].text = ((year_today % 2 == 0) ? "VI." : "I.") + year_today.ToString();
            year_today = ((a.date.Year - 1992) * 2 / 3);
            year_today = 92 + ((year_today + year_today) / 2);
            if (year_today > 99)
            {
                year_today -= 100;
            }
            down[2].text = (((year_today + year_today) % 2 == 0) ? "VI." : "I.") + year_today.ToString();
        }
        else
        {
            if (a.date.Year == 1993)
            {
                down[1].text = "I.92";
                down[2].text = "VI.92";
            }
            else
            {
                down[1].text = "";
                down[2].text = "";
            }
        }
        // The last label is the current half-year with a year below 100: March 1997 gives I.97 and
        // July 2001 gives VI.1.
        down[3].text = ((a.date.Month >= 6) ? "VI." : "I.") + ((a.date.Year < 2000) ? (a.date.Year - 1900).ToString() : (a.date.Year - 2000).ToString());
    }

    void MakeShkalsElect(float min, float max, GameState a)
    {
        float diaposone_three = (max - min) / 3;
        left[0].text = min.ToString();
        left[1].text = (min + diaposone_three).ToString();
        left[2].text = (max - diaposone_three).ToString();
        left[3].text = (max).ToString();
        // Election labels use a Roman month and the year minus 1900; on the last and middle
        // labels, years from 2000 get a leading 0, so 2003 shows as 03.
        down[0].text = GameUtils.ToRoman(a.elections[0].date.Month) + "." + (a.elections[0].date.Year - 1900).ToString();
        down[3].text = GameUtils.ToRoman(a.elections[a.elections.Count - 1].date.Month) + "." + ((a.elections[a.elections.Count - 1].date.Year < 2000) ? (a.elections[a.elections.Count - 1].date.Year - 1900).ToString() : "0" + (a.elections[a.elections.Count - 1].date.Year - 2000).ToString());

        // With more than three elections the middle labels come from index Count/3 and twice that,
        // so seven elections use entries 2 and 4.
        if (a.elections.Count > 3)
        {
            int i = a.elections.Count / 3;
            down[1].text = GameUtils.ToRoman(a.elections[i].date.Month) + "." + ((a.elections[i].date.Year < 2000) ? (a.elections[i].date.Year - 1900).ToString() : "0" + (a.elections[i].date.Year - 2000).ToString());
            down[2].text = GameUtils.ToRoman(a.elections[i * 2].date.Month) + "." + ((a.elections[i * 2].date.Year < 2000) ? (a.elections[i * 2].date.Year - 1900).ToString() : "0" + (a.elections[i * 2].date.Year - 2000).ToString());
        }
        else
        {
            down[1].text = "";
            down[2].text = "";
        }
    }

    void test_here()
    {
        List<float> test_points = new List<float>();
        test_points.Add(100);
        test_points.Add(1000);
        test_points.Add(5000);
        test_points.Add(11000);
        StartMakingGraph(test_points);
    }
}
