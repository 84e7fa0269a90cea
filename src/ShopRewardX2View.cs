/*
 * Swaps the sprite on this object to the x2 roulette centre once the Rewardx2Bought value is true.
 * A false value leaves the sprite as it is.
 */
using Assets.LogoMania.Components.Scripts;
using UnityEngine;

public class ShopRewardX2View : ShopRewardX2ViewViewBase
{
    UISprite _sprite;

    public override void Awake()
    {
        base.Awake();

        _sprite = GetComponent<UISprite>();
    }

    public override void Rewardx2BoughtChanged(bool value)
    {
        base.Rewardx2BoughtChanged(value);

        if (value)
        {
            _sprite.spriteName = "bonus_roulette_centerx2";
        }
    }
}
