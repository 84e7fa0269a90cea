/*
 * PlayMaker action that moves an NGUI panel just outside a chosen screen edge and finishes at
 * once. It uses the same screen-size and bounds math as CalculateExitPosition, but it writes the
 * result straight into the panel's localPosition and adds Offset.
 */
using UnityEngine;
using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("NGUI")]
	[Tooltip("Reposition a panel to enter")]
	public class RepositionPanel : FsmStateAction
	{
		public FsmOwnerDefault Panel;
		public PanelPositions Position;

		public FsmVector2 Offset;
		public FsmBool KeepY;
		private UnityEngine.Camera _camera;
		private float _y;

		public override void Reset()
		{
			Panel = null;
		}

		public override void OnEnter()
		{
			GameObject aGameObject = Panel.GameObject.Value;
			_camera = NGUITools.FindCameraForLayer(aGameObject.layer);

			UIRoot root = UIRoot.list[0];
			float aspect = (float)Screen.width / Screen.height;
			Vector2 screenSize = new Vector2(root.activeHeight * aspect, root.activeHeight);
			
			Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(aGameObject.transform);
			
			// KeepY only affects LEFT and RIGHT; BOTTOM and TOP use their computed y.
			if (KeepY.Value)
			{
				_y = aGameObject.transform.localPosition.y;
			}
			else
			{
				_y = 0;
			}
			
			switch (Position)
			{
				case PanelPositions.BOTTOM:
					aGameObject.transform.localPosition = new Vector3(0 + Offset.Value.x, -screenSize.y / 2 - bounds.extents.y + Offset.Value.y);
					break;
				case PanelPositions.LEFT:
					aGameObject.transform.localPosition = new Vector3(-screenSize.x / 2 - bounds.extents.x + Offset.Value.x, _y + Offset.Value.y);
					break;
				case PanelPositions.RIGHT:
					// Example: aspect 1.5 and activeHeight 640 give a width of 960, so extents.x
					// 200 and Offset (10, 0) put x at 480 + 200 + 10 = 690.
					aGameObject.transform.localPosition = new Vector3(screenSize.x / 2 + bounds.extents.x + Offset.Value.x, _y + Offset.Value.y);
					break;
				case PanelPositions.TOP:
					aGameObject.transform.localPosition = new Vector3(0 + Offset.Value.x, screenSize.y/2 + bounds.extents.y + Offset.Value.y);
					break;
			}
            Finish();
		}
	}
}
