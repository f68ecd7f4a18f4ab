/*
 * Displays an icon over a tinted background: both Init overloads set the icon, from an ItemInfo or
 * a Sprite, then tint through SetBackgroundColor, which can also retint alone later.
 */
using UnityEngine;

public class ResourceIndicator : MonoBehaviour {

	[SerializeField] private SpriteRenderer icon;
	[SerializeField] private SpriteRenderer background;

	public void Init( ItemInfo itemInfo, Color backColor ) {

		this.icon.sprite = itemInfo.sprite;

		SetBackgroundColor( backColor );
	}

	public void Init( Sprite sprite, Color backColor ) {

		this.icon.sprite = sprite;

		SetBackgroundColor( backColor );
	}

	public void SetBackgroundColor( Color color ) {

		this.background.color = color;
	}

}
