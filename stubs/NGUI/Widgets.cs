// Stand-in for NGUI's widgets and interaction components (UIWidget, UILabel, UITexture, UISprite,
// UIButton, UIGrid, UIPopupList, UISlider, UIRoot, UIPanel, UIAtlas): plain data the host reads and drives.
using System.Collections.Generic;
using UnityEngine;

/// <summary>A rectangle of width x height centred on its transform.</summary>
public class UIWidget : MonoBehaviour
{
	public int width = 100;
	public int height = 100;
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();
	public Color disabledColor = Color.white;
	bool _isEnabled = true;

	/// <summary>A disabled button ignores clicks; its collider, if any, follows.</summary>
	public bool isEnabled
	{
		get { return _isEnabled; }
		set
		{
			_isEnabled = value;
			if (collider != null) collider.enabled = value;
		}
	}

	public void OnClick()
	{
		if (isEnabled && enabled) EventDelegate.Execute(onClick);
	}
}

/// <summary>Lays its active children out in a column, cellHeight apart, when repositionNow is set.</summary>
public class UIGrid : MonoBehaviour
{
	public float cellHeight = 200;
	public bool repositionNow;

	void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	public void Reposition()
	{
		int i = 0;
		foreach (Transform child in transform)
		{
			if (!child.gameObject.activeSelf) continue;
			child.localPosition = new Vector3(0, -cellHeight * i++, child.localPosition.z);
		}
	}
}

public class UIPopupList : MonoBehaviour
{
	/// <summary>The list whose onChange is running.</summary>
	public static UIPopupList current;

	public List<string> items = new List<string>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	string _value;

	/// <summary>The selection; a new value runs onChange.</summary>
	public string value
	{
		get { return _value; }
		set
		{
			if (_value == value) return;
			_value = value;
			var previous = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = previous;
		}
	}
}

public class UISlider : MonoBehaviour
{
	public float value;
}

public class UIRoot : MonoBehaviour
{
	/// <summary>Every enabled root.</summary>
	public static List<UIRoot> list = new List<UIRoot>();

	public int manualHeight = 720;

	public int activeHeight
	{
		get { return manualHeight; }
	}

	void OnEnable()
	{
		if (!list.Contains(this)) list.Add(this);
	}

	void OnDisable()
	{
		list.Remove(this);
	}
}

public class UIPanel : MonoBehaviour
{
	public float width;
	public float height;
}

public class UIAtlas : MonoBehaviour
{
	public UIAtlas replacement;
}
