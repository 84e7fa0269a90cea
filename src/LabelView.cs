/*
 * Caches the UILabel on the same GameObject in Awake, for subclasses to use.
 */
using Assets.Code.ViewModel.Generated;
using UnityEngine;

public class LabelView : LabelViewViewBase
{
    protected UILabel Label;

    public override void Awake()
    {
        base.Awake();
        Label = GetComponent<UILabel>( );
    }
}
