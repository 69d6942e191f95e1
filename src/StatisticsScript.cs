/*
 * Statistics panel: a column of expandable sections, where selecting one animates it open and the
 * previous one closed, plus item buttons that route to the region, party, economy, family or
 * modifiers sub-controllers. Button codes below 10 pick a section; larger codes pack section and
 * item as section * 10 + item. Update advances the shared anim_progress, and Repaint uses it to
 * restack buttons, slide back panels and set clip heights. A separate map controller tints region
 * sprites to show a selection.
 */
using UnityEngine;

public class StatisticControlller: MonoBehaviour, IButtonPressReceiver
{
    public float animation_speed = 0.5f;

    public GameObject[] statistic_back = new GameObject[3];
    public Transform[] statistic_buttons = new Transform[3];
    public Material[] clip_materials;
    public SimpleButtonScript[] simpleButtonScripts = new SimpleButtonScript[3];
    public GameObject[] statistic_elements = new GameObject[3];

    public StatisticsEconomyController statisticsEconomyController;
    public StatisticsPartyController statisticsPartyController;
    public StatisticsRegionController statisticsRegionController;
    public StatisticModificatorsController statisticModificatorsController;
    public StatisticsFamilyController statisticFamilyController;

    public int selected_statistic;

    float anim_progress = 1;
    int selected_statistic_old = -1;

    const float base_height = 1.7f;
    const float extended_height = 8.7f;
    bool is_animating = false;

    void IButtonPressReceiver.OnButtonDown(int num)
    {
        // Input is ignored until the current open/close animation ends.
        if (is_animating)
        {
            return;
        }
        if (num < 10)
        {
            if (selected_statistic != num)
            {
                selected_statistic_old = selected_statistic;
                selected_statistic = num;
                AnimationStart();
            }
        } else
        {
            // For example, 23 gives section 2 and item 3: element 1 is shown and the party
            // controller is repainted for party 3.
            int statistic_num = num / 10;
            num = num % 10;
            for (int i = 0; i < statistic_elements.Length; i++)
            {
                statistic_elements[i].SetActive(i == statistic_num - 1);
            }                
            if (statistic_num == 1)
            {
                statisticsRegionController.region = num;
                statisticsRegionController.Repaint();
            } else if (statistic_num == 2)
            {
                statisticsPartyController.party = num;
                statisticsPartyController.Repaint();
            } else if (statistic_num == 3)
            {
                statisticsEconomyController.region = num;
                statisticsEconomyController.Repaint();
            } else if (statistic_num == 5)
            {
                statisticModificatorsController.Repaint(num);
            } else if (statistic_num == 4)
            {
                statisticFamilyController.Repaint(num);
            }
        }
    }

    void IButtonPressReceiver.OnButtonEnter(int num)
    {
        
    }

    void IButtonPressReceiver.OnButtonExit(int num)
    {
        
    }

    void IButtonPressReceiver.OnButtonStay(int num)
    {
        
    }

    void Update()
    {
        if (is_animating)
        {            
            // With animation_speed 0.5 the animation lasts two seconds of game time.
            anim_progress += Time.deltaTime * animation_speed;
        }
        
        // The final Repaint runs with anim_progress set to exactly 1, so the layout ends at full
        // height.
        if (anim_progress >= 1 && is_animating)
        {
            AnimationEnd();
            Repaint();
        } else if (is_animating)
        {
            Repaint();
        }
    }

    void AnimationStart()
    {
        anim_progress = 0;
        is_animating = true;
    }

    void AnimationEnd()
    {
        anim_progress = 1;
        is_animating = false;
    }

    void Repaint()
    {
        // Running y for the next button; each button sits at j and pushes later ones down by its
        // section's height.
        float j = 0;
        for (int i = 0; i < 5; i++)
        {
            statistic_buttons[i].localPosition = new Vector3(0, j);                       
            if (selected_statistic == i)
            {
                simpleButtonScripts[i].SetMode(true);
                simpleButtonScripts[i].Active(false);
                statistic_back[i].SetActive(true);
                if (i != 3)
                {
                    // The opening section grows from base_height to extended_height as
                    // anim_progress goes from 0 to 1. Index 3 is placed but never pushes later
                    // buttons down.
                    j = j - Mathf.Lerp(base_height, extended_height, anim_progress);
                }
                // The back panel slides from 3.77 (4.1 for index 3) down to -3.77 as its section
                // opens.
                statistic_back[i].transform.localPosition = new Vector3(statistic_back[i].transform.localPosition.x, 
                    Mathf.Lerp(-3.77f, i == 3 ? 4.1f : 3.77f, 1 - anim_progress), statistic_back[i].transform.localPosition.z);
                // Each section has two clip materials, and both get the button's world y as max_y.
                clip_materials[i * 2].SetFloat("max_y", statistic_buttons[i].position.y);
                clip_materials[i * 2 + 1].SetFloat("max_y", statistic_buttons[i].position.y);
            } else if (selected_statistic_old == i && anim_progress < 1)
            {
                simpleButtonScripts[i].SetMode(true);
                simpleButtonScripts[i].Active(false);
                statistic_back[i].SetActive(true);
                if (i != 3)
                {
                    // The closing section mirrors the opening one, shrinking as anim_progress
                    // rises.
                    j = j - Mathf.Lerp(base_height, extended_height, 1 - anim_progress);
                }
                statistic_back[i].transform.localPosition = new Vector3(statistic_back[i].transform.localPosition.x,
                    Mathf.Lerp(-3.77f, i == 3 ? 4.1f : 3.77f, anim_progress), statistic_back[i].transform.localPosition.z);
                clip_materials[i * 2].SetFloat("max_y", statistic_buttons[i].position.y);
                clip_materials[i * 2 + 1].SetFloat("max_y", statistic_buttons[i].position.y);
            }
            else
            {
                simpleButtonScripts[i].Active(true);
                statistic_back[i].SetActive(false);
                if (i != 3)
                {
                    j = j - base_height;
                }                
            }
        }        
    }

    void Awake()
    {
        // Lays out the column with anim_progress at 1, so the selected section starts fully open.
        Repaint();
    }
}

public class StatisticMapController: MonoBehaviour
{
    public Material map_material;
    public SpriteRenderer[] regions = new SpriteRenderer[5];

    /// <summary>
    /// Resets every region sprite to (1, 0.5, 0) and the material color to blue, then highlights
    /// one region with (0, 0.5, 1). Passing 6 leaves none highlighted.
    /// </summary>
    public void RegionSelect(int region)
    {
        foreach (SpriteRenderer region_sr in regions)
        {
            region_sr.color = new Color(1, 0.5f, 0);
        }
        map_material.SetColor("color1", Color.blue);
        if (region == 6)
        {
            return;
        }
        regions[region].color = new Color(0, 0.5f, 1);
    }
}
