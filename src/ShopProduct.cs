using System;

/// <summary>
/// The reward labels of one shop pack.
/// </summary>
[Serializable]
public class ShopProduct
{
	public UILabel HeartNumber;
	public UILabel BombNumber;
}
