using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The menu: Reset shows the player's souls and makes each level's button interactable when that
/// level is Available.
/// </summary>
public class NewMenu : MonoBehaviour
{
    public Text SoulsText;

    public List<Button> LevelButtons;

    public void Reset()
    {
        SoulsText.text = MasterManager.MyPlayerData.Souls.ToString();
        for (int i = 0; i < LevelButtons.Count; i++)
        {
            LevelButtons[i].interactable = MasterManager.MyPlayerData.Levels[i].Available;
        }
    }
}
