/*
 * Slides named UI panels in and out. On enable, each panel is parked just beyond the screen edge
 * given by its PanelPosition, and that spot is remembered. EnterPanel tweens a panel to local zero
 * and DismissPanel tweens it back to the spot, both over 0.3 seconds. Each tween notifies any
 * PlayMaker FSM on the panel through events. InView guards against entering or dismissing the same
 * panel twice.
 */
using UnityEngine;
using UniExtensions.Models;
using System;

[Serializable]
public class Panel
{
  public string Name;
  public GameObject PanelGameObject;
  public PanelPositions PanelPosition;
  public Vector3 Position;
  /// <summary>
  /// Reset on enable, and set as soon as a tween starts rather than when it ends.
  /// </summary>
  public bool InView;
}

public class PanelController : MonoSingleton<PanelController>
{
  public Panel[] Panels;
  
  public GameObject MainPanel;

  void OnEnable()
  {
      CalculateInitialPositions();
  }

  void CalculateInitialPositions()
  {
      foreach (var panel in Panels)
      {
          panel.InView = false;
          var go = panel.PanelGameObject;

          // Needs at least one UIRoot in the scene.
          var uiRoot = UIRoot.list[0];

          var aspect = (float) Screen.width/(float) Screen.height;
          // The width is derived from the root's active height times the aspect ratio, so the
          // offsets are in UI units, not pixels.
          var screenSize = new Vector2(uiRoot.activeHeight*aspect, uiRoot.activeHeight);

          var bounds = NGUIMath.CalculateRelativeWidgetBounds(go.transform);
          var newPosition = Vector3.zero;

          switch (panel.PanelPosition)
          {
              case PanelPositions.BOTTOM:
                  // With activeHeight 720 and bounds extents.y 200, y = -360 - 200 = -560; for
                  // bounds centred on the panel's pivot, this puts its top edge exactly at the
                  // screen's bottom edge.
                  newPosition = new Vector3(0, -screenSize.y / 2 - bounds.extents.y, 0);
                  break;
              case PanelPositions.LEFT:
                  newPosition = new Vector3(-screenSize.x / 2 - bounds.extents.x, 0, 0);
                  break;
              case PanelPositions.RIGHT:
                  newPosition = new Vector3(screenSize.x / 2 + bounds.extents.x, 0, 0);
                  break;
              case PanelPositions.TOP:
                  newPosition = new Vector3(0, screenSize.y / 2 + bounds.extents.y, 0);
                  break;
          }

          // The remembered spot is where DismissPanel returns the panel. A PanelPosition outside
          // the four cases keeps Vector3.zero, the same spot EnterPanel moves to.
          panel.Position = newPosition;
          panel.PanelGameObject.transform.localPosition = newPosition;
      }

  }
  
  public void EnterPanel(string name)
  {
    foreach(var p in Panels) {
			if( p.Name == name )
			{
				// Entering a panel already in view is a no-op, so repeated calls do not restart
				// its tween.
				if( p.InView )
					return;

                // The begin callback fires "BeginEnterTween" and the completion callback fires
                // "FinishedEnterTween" on the panel's FSM.
                Go.to(p.PanelGameObject.transform, 0.3f, new GoTweenConfig().localPosition(Vector3.zero).setEaseType(GoEaseType.BackOut).onComplete(CallFSMOnFinishEnterTween).onBegin(CallFSMOnBeginEnterTween));
				p.InView = true;
				return;
			}
		}
		// An unknown name is only logged; no panel moves.
		DebugTools.LogError("PanelController EnterPanel: Panel {0} not found", name);
		return;
  }

    void CallFSMOnBeginEnterTween(AbstractGoTween abstractGoTween) {
        // The casts rely on the tween targeting a Transform, which is what both EnterPanel and
        // DismissPanel pass.
        var goTween = (GoTween) abstractGoTween;
        Transform panelTransform = (Transform) goTween.target;
        PlayMakerFSM playMaker = panelTransform.gameObject.GetComponent<PlayMakerFSM>();
        if(playMaker != null) {
            playMaker.SendEvent("BeginEnterTween");
        }
    }

    void CallFSMOnFinishEnterTween(AbstractGoTween abstractGoTween)
    {
        var goTween = (GoTween)abstractGoTween;
        Transform panelTransform = (Transform)goTween.target;
        PlayMakerFSM playMaker = panelTransform.gameObject.GetComponent<PlayMakerFSM>();
        if(playMaker != null) {
            playMaker.SendEvent("FinishedEnterTween");
        }
    }

  public void DismissPanel(string name)
  {
    foreach(var p in Panels) {
			if( p.Name == name )
			{
				// Dismissing a panel that is not in view is a no-op.
				if( !p.InView )
					return;

                // Exit tweens send no begin event, only "FinishedExitTween" at the end.
                Go.to(p.PanelGameObject.transform, 0.3f, new GoTweenConfig().localPosition(p.Position).setEaseType(GoEaseType.BackIn).onComplete(CallFSMOnFinishExitTween));
				p.InView = false;
				return;
			}
		}
		DebugTools.LogError("PanelController DismissPanel: Panel {0} not found", name);
		return;
  }

    void CallFSMOnFinishExitTween(AbstractGoTween abstractGoTween) {
        var goTween = (GoTween) abstractGoTween;
        Transform panelTransform = (Transform) goTween.target;
        PlayMakerFSM playMaker = panelTransform.gameObject.GetComponent<PlayMakerFSM>();
        if(playMaker != null) {
            playMaker.SendEvent("FinishedExitTween");
        }
    }
}
