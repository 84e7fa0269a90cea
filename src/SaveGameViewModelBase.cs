/*
 * Base view model for the saved game state. Bind creates eleven properties: Level, Lives and
 * Erasers, a DateTime LockTime, three DisabledOption flags, FinishedTutorial, two KO counters and
 * a string UserID. One Reset command is declared.
 */
using System;
using UnityEngine;
using UniExtensions;

[DiagramInfo("LogoManiaProjectRepository")]
public class SaveGameViewModelBase : ViewModel
{
    public P<int> _LevelProperty;
    /// <summary>
    /// ShopPanelView adds the like and rate heart rewards to Lives on the resolved SaveGame view
    /// model.
    /// </summary>
    public P<int> _LivesProperty;
    public P<int> _ErasersProperty;
    public P<DateTime> _LockTimeProperty;
    public P<bool> _DisabledOption1Property;
    public P<bool> _DisabledOption2Property;
    public P<bool> _DisabledOption3Property;
    public P<bool> _FinishedTutorialProperty;
    public P<int> _GameKOsProperty;
    public P<int> _Challenge01KOsProperty;
    public P<string> _UserIDProperty;
        
    protected CommandWithSender<SaveGameViewModel> _Reset;

    public SaveGameViewModelBase(SaveGameControllerBase controller, bool initialize = true) : base(controller, initialize)
    {
    }

    public SaveGameViewModelBase()
    {
    }

    public override void Bind()
    {
        base.Bind();
        // The name strings given here match the member names that other code uses on
        // SaveGameViewModel, such as Lives.
        _LevelProperty = new P<int>(this, "Level");
        _LivesProperty = new P<int>(this, "Lives");
        _ErasersProperty = new P<int>(this, "Erasers");
        _LockTimeProperty = new P<DateTime>(this, "LockTime");
        _DisabledOption1Property = new P<bool>(this, "DisabledOption1");
        _DisabledOption2Property = new P<bool>(this, "DisabledOption2");
        _DisabledOption3Property = new P<bool>(this, "DisabledOption3");
        _FinishedTutorialProperty = new P<bool>(this, "FinishedTutorial");
        _GameKOsProperty = new P<int>(this, "GameKOs");
        _Challenge01KOsProperty = new P<int>(this, "Challenge01KOs");
        _UserIDProperty = new P<string>(this, "UserID");
    }
}
