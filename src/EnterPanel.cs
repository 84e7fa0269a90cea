/*
 * Lets a button enter or dismiss the PanelController panel named in the inspector. Entering logs a
 * "store_screen" analytics event when this component's GameObject is named "Shop".
 */
using Assets.LogoMania.Components.Scripts.Analytics;

using UnityEngine;

public class EnterPanel : MonoBehaviour {

    public string Name;
    [Inject]
    public IAnalytics Analytics { get; set; }
  
    public void Enter() {
        PanelController.instance.EnterPanel(Name);
        // Checks the GameObject's name, not the Name field that selects the panel.
        if (this.name == "Shop")
            Analytics.LogEvent("store_screen");
        
    }
    
    public void Dismiss() {
    	PanelController.instance.DismissPanel(Name);
    }
}
