/*
 * Places the missing-part marker over the logo from a normalized position, scaled by the size of
 * the main texture widget.
 */
using Assets.Code.ViewModel.Generated;
using UnityEngine;

public class MainGameMissingMarkerView : MainGameMissingMarkerViewViewBase
{
	public UITexture MainTexture;

	private Transform _transform;

	public override void Awake()
	{
		base.Awake();

		_transform = GetComponent<Transform>();
	}
	
	public override void MissingMarkerChanged ( Vector2 logoMarkerPos )
	{
		base.MissingMarkerChanged ( logoMarkerPos );

		// x is shifted so 0.5 is the centre, and y is flipped so 0 is the top. For example, (0, 0)
		// on a 400x300 widget gives (-200, 150), its top-left corner.
		var position = new Vector3((logoMarkerPos.x - 0.5f) * MainTexture.width, (1-logoMarkerPos.y - 0.5f) * MainTexture.height, 0f);

		_transform.localPosition = position;
	}
}
