/*
 * Slides menu panels in and out of view as the menu state changes. On Awake, each entry in Panels
 * is parked just outside the visible area on the side its PanelPosition names, and that hidden
 * spot is stored back into the panel. StatusChanged tweens the matching panel to its local origin
 * for Shop, Settings, Challenges or Challenge01, and sends every panel back to its stored spot for
 * Main. Escape returns to Main or, from Main, asks before quitting. Tween start and end raise
 * events on any PlayMakerFSM on the panel, and after bind a coroutine may show one interstitial
 * ad.
 */
using System.Collections;
using Assets.LogoMania.Components.Scripts;
using Assets.LogoMania.Components.Scripts.Ads;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class PanelChanger : PanelChangerViewBase
{
    /// <summary>
    /// Each entry supplies the object to move and the side it hides on, and receives the hidden
    /// position that CalculateInitialPositions computes.
    /// </summary>
    public Panel[] Panels;
    public GameObject ShopPanelView;
    public GameObject SettingsPanel;
    public GameObject ChallengesPanel;
    /// <summary>
    /// EnterPanel brings these four objects in; only objects also listed in Panels are sent back
    /// when the state returns to Main.
    /// </summary>
    public GameObject Challenge01Panel;

    /// <summary>
    /// Duration in seconds of every enter and exit tween.
    /// </summary>
    public float TweenTime = 0.3f;

    /// <summary>
    /// Set at the end of Awake; until then Update ignores Escape and StatusChanged moves no panels.
    /// </summary>
    private bool _initialized;

    /// <summary>
    /// Labels of the quit dialog buttons, kept so QuitApp can tell which button was pressed by
    /// comparing against the first one.
    /// </summary>
    private string[] _options;

    private IAdSystem _ads;
    public override void AfterBind()
    {
        base.AfterBind();
        StartCoroutine(WaitAndShowAnAd());
    }

    /// <summary>
    /// The ad system is resolved before the two-second wait. A no-ads purchase ends the coroutine
    /// before the first-run flag is touched, so for a buyer that flag stays set. Otherwise the
    /// flag, which defaults to 1, is cleared, and the ad is skipped only on that first run.
    /// </summary>
    IEnumerator WaitAndShowAnAd()
    {
        _ads = GameManager.Container.Resolve<IAdSystem>();
        
        var shop = GameManager.ActiveSceneManager.Container.Resolve<ShopViewModel>();
        yield return new WaitForSeconds(2);
        if (shop.NoAdsBought)
        {
            yield break;
        }

        bool firstRun = PlayerPrefs.GetInt("logomania_firstrun", 1) == 1;
        PlayerPrefs.SetInt("logomania_firstrun", 0);

        if (firstRun)
        {
            yield break;
        }

        
        // Skipped when no ad system was resolved.
        if (_ads != null)
            _ads.ShowInterstitial();
    }

    public override void Update()
    {
        base.Update();

        if (!_initialized) return;

        // From any sub-menu, Escape goes back to Main; only from Main does it offer to quit.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (MainMenu.Status == MenuState.Main)
            {
                TryToQuitGame();
            }
            else
            {
                MainMenu.Status = MenuState.Main;
            }
        }
    }

    void TryToQuitGame()
    {
        // The first label confirms and the second cancels; QuitApp quits only when the callback
        // returns the first label.
        _options = new[] { Localization.Get("shop_go"), Localization.Get("menu_resetgame_cancelbutton") };
        NativeDialogs.Instance.ShowMessageBox( Localization.Get("menu_resetgame_areyousure"), Localization.Get("menu_quit"), _options,
                                                                                     false, QuitApp);
    }

    void QuitApp(string name)
    {
        if (name == _options[0])
        {
            Application.Quit();
        }
    }

    public override void StatusChanged(MenuState state)
    {
        base.StatusChanged(state);

        if (!_initialized) return;

        // Moving from one sub-menu state to another only brings the new panel in; panels are sent
        // back only on Main, and unlisted states move nothing.
        switch (state)
        {
            case MenuState.Main:
                DismissAllPanels();
                break;
            case MenuState.Shop:
                EnterPanel(ShopPanelView);
                break;
            case MenuState.Settings:
                EnterPanel(SettingsPanel);
                break;
            case MenuState.Challenges:
                EnterPanel(ChallengesPanel);
                break;
            case MenuState.Challenge01:
                EnterPanel(Challenge01Panel);
                break;
        }
    }

    public override void Awake()
    {
        base.Awake();
        CalculateInitialPositions();
        _initialized = true;
    }

    /// <summary>
    /// Places each panel just beyond the screen edge, at half the screen plus half the panel's
    /// bounds. For example, with an active height of 720 and a panel whose y extent is 200, BOTTOM
    /// gives y = -360 - 200 = -560. A PanelPosition that matches no case leaves the panel at
    /// Vector3.zero, which is on screen. The first entry in UIRoot.list supplies the active height.
    /// </summary>
    private void CalculateInitialPositions()
    {
        foreach (var panel in Panels)
        {
            var panelGo = panel.PanelGameObject;
            UIRoot uiroot = UIRoot.list[0];

            float aspect = (float) Screen.width / (float) Screen.height;
            // Width is derived from the UIRoot's active height times the aspect ratio. For
            // example, 1280x720 at active height 720 gives 1280 units.
            Vector2 screenSize = new Vector2(uiroot.activeHeight * aspect, uiroot.activeHeight);

            Bounds panelSize = NGUIMath.CalculateRelativeWidgetBounds(panelGo.transform);
            
			DebugTools.Log(string.Format("<color=red>PanelController:</color> Position {1} Screen size: {0} Panel size: {2}",screenSize, panelGo.name, panelSize));

            Vector3 panelPosition = Vector3.zero;
            switch (panel.PanelPosition)
            {
                case PanelPositions.BOTTOM:
                    panelPosition = new Vector3(0, -screenSize.y / 2 - panelSize.extents.y, 0);
                    break;
                case PanelPositions.LEFT:
                    panelPosition = new Vector3(-screenSize.x / 2 - panelSize.extents.x, 0, 0);
                    break;
                case PanelPositions.RIGHT:
                    panelPosition = new Vector3(screenSize.x / 2 + panelSize.extents.x, 0, 0);
                    break;
                case PanelPositions.TOP:
                    panelPosition = new Vector3(0, screenSize.y / 2 + panelSize.extents.y, 0);
                    break;
                default:
                    break;
            }

            // Stored so DismissAllPanels tweens back to exactly this spot.
            panel.Position = panelPosition;
            var trans = panel.PanelGameObject.transform;
            trans.localPosition = panelPosition;
        }
    }

    /// <summary>
    /// Tweens the object's local position to zero, its on-screen spot. The BackOut easing
    /// overshoots slightly before settling, and the callbacks notify the object's FSM when the
    /// tween starts and when it finishes.
    /// </summary>
    public void EnterPanel(GameObject panelGo)
    {
        var trans = panelGo.transform;
        var tweenConfig = new GoTweenConfig()
            .localPosition(Vector3.zero)
            .setEaseType(GoEaseType.BackOut);

        tweenConfig.onComplete(CallFSMOnFinishEnterTween);
        tweenConfig.onBegin(CallFSMOnStartEnterTween);

        Go.to(trans, TweenTime, tweenConfig);
    }

    /// <summary>
    /// Casts the tween's target to a Transform, as EnterPanel always passes one; an object without
    /// an FSM is skipped.
    /// </summary>
    private static void CallFSMOnStartEnterTween(AbstractGoTween abstractGoTween)
    {
        var tween = (GoTween)abstractGoTween;
        var target = (Transform)tween.target;
        var fsm = target.gameObject.GetComponent<PlayMakerFSM>();
        if (fsm != null)
        {
            fsm.SendEvent("BeginEnterTween");
        }
    }

    private static void CallFSMOnFinishEnterTween(AbstractGoTween abstractGoTween)
    {
        var tween = (GoTween) abstractGoTween;
        var target = (Transform) tween.target;
        var fsm = target.gameObject.GetComponent<PlayMakerFSM>();
        if (fsm != null)
        {
            fsm.SendEvent("FinishedEnterTween");
        }
    }

    /// <summary>
    /// Every panel goes back, including ones that are already hidden, so each of them still raises
    /// FinishedExitTween. The BackIn easing pulls back slightly before moving away.
    /// </summary>
    private void DismissAllPanels()
    {
        foreach (var panel in Panels)
        {
            var trans = panel.PanelGameObject.transform;
            var tweenConfig = new GoTweenConfig()
                .localPosition(panel.Position)
                .setEaseType(GoEaseType.BackIn);
            
            tweenConfig.onComplete(CallFSMOnFinishExitTween);

            Go.to(trans, TweenTime, tweenConfig);
        }
    }

    private static void CallFSMOnFinishExitTween(AbstractGoTween abstractGoTween)
    {
        var tween = (GoTween)abstractGoTween;
        var target = (Transform)tween.target;
        var fsm = target.gameObject.GetComponent<PlayMakerFSM>();
        if (fsm != null)
        {
            fsm.SendEvent("FinishedExitTween");
        }
    }
}
