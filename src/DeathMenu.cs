/*
 * Runs the death screen. The phoenix button and its count show whether the phoenix feather can
 * still be used. Pressing the button asks for a rewarded ad, and the ad's result callback spends
 * the feather and raises a PlayerResurected event. The home and restart buttons reload saved
 * player data before they switch scenes.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class DeathMenu : MonoBehaviour
{
    public GameObject
        Home,
        Restart;

    public Button PhoenixButton;
    public Text PhoenixTextDesc;
    public Text PhoenixTextCount;

    void Start()
    {
        PhoenixButton.interactable = PhoenixFeather.ThePhoenixFeather.IsUsable();
        PhoenixTextCount.text = PhoenixFeather.ThePhoenixFeather.IsUsable() ? "1" : "0";
    }

    public void HandleAdsResult(ShowResult result)
    {
        // A skipped or failed ad leaves the feather unspent and the button enabled.
        if(result != ShowResult.Finished)
        {
            return;
        }
        Debug.Log("finished");
        PhoenixFeather.ThePhoenixFeather.Use();
        PhoenixTextCount.text = "0";
        PhoenixButton.interactable = false;
        var l_ev = new PlayerResurected();
        Events.instance.Raise(l_ev);
       
    }

    public void OnButtonPhoenixClicked()
    {
        AdsManager.RaiseRewardedAd(HandleAdsResult);
    }

    public void OnButtonMenuClicked()
    {
        MasterManager.LoadData();
        MasterManager.SwitchToMenu();
    }

    public void OnButtonRestartClicked()
    {
        MasterManager.LoadData();
        MasterManager.SwitchToLevel(MasterManager.MyGameData.CurrentLevel.Id);
    }
}
