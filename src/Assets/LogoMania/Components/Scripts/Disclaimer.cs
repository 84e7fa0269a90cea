/*
 * Logs the disclaimer text, records a TestFlight checkpoint and shows the text in a native message
 * box with one Ok button, whose callback does nothing.
 */
using UnityEngine;

namespace Assets.LogoMania.Components.Scripts
{
	public class Disclaimer : MonoBehaviour {
		
		public TextAsset DisclaimerText;
	
		public void ShowDisclaimer() {
			DebugTools.Log("Disclaimer: {0}", DisclaimerText.text);
			TestFlightPlugin.PassCheckpoint ("Menu: Showing disclaimer");
			
			NativeDialogs.Instance.ShowMessageBox("Disclaimer", 
			                                      DisclaimerText.text,
			                                      new[]{"Ok"}, true,  selectedButton => { });
		}
	}
}
