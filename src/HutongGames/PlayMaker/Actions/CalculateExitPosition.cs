/*
 * PlayMaker action that computes where an NGUI panel must sit to be just off-screen on a chosen
 * side, and stores that point in PositionVariable without moving the panel. Screen size is derived
 * in UIRoot units from the active height and the screen aspect, and the panel's widget bounds push
 * it one half-extent past the edge.
 */
using UnityEngine;
using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("NGUI")]
	[Tooltip("Calculate a panel exit position")]
	public class CalculateExitPosition : FsmStateAction
	{
		public FsmOwnerDefault Panel;
		public PanelPositions Position;
		public FsmVector3 PositionVariable;
		
		private UnityEngine.Camera _camera;

		public override void Reset()
		{
			Panel = null;
		}

		public override void OnEnter()
		{
			GameObject aGameObject = Panel.GameObject.Value;
			UIPanel myPanel = aGameObject.GetComponent<UIPanel>();
			_camera = NGUITools.FindCameraForLayer(aGameObject.layer);
			
			UIRoot root = UIRoot.list[0];
			float aspect = (float)Screen.width / Screen.height;
			Vector2 screenSize = new Vector2(root.activeHeight * aspect, root.activeHeight);
			Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(aGameObject.transform);
			// Empty widget bounds fall back to the panel's own width and height, centred on the
			// origin.
			if (bounds.extents.x == 0 && bounds.extents.y == 0)
			{
				bounds = new Bounds(Vector3.zero, new Vector3(myPanel.width, myPanel.height));
			}
			
			switch (Position)
			{
				case PanelPositions.BOTTOM:
					// Example: activeHeight 640 and extents.y 100 give y = -320 - 100 = -420, so
					// the panel's top edge meets the screen's bottom edge.
					PositionVariable.Value = new Vector3(0, -screenSize.y / 2 - bounds.extents.y, 0);
					break;
				case PanelPositions.LEFT:
					PositionVariable.Value = new Vector3(-screenSize.x / 2 - bounds.extents.x, 0, 0);
					break;
				case PanelPositions.RIGHT:
					PositionVariable.Value = new Vector3(screenSize.x / 2 + bounds.extents.x, 0, 0);
					break;
				case PanelPositions.TOP:
					PositionVariable.Value = new Vector3(0, screenSize.y/2 + bounds.extents.y, 0);
					break;
			}
            Finish();
		}
	}
}
