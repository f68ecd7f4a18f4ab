/*
 * Init stores the event, puts that event's sprite on the first child Image other than the button's
 * own, then hides the first Text unless the event is INSTANT or SPEEDUP, where it shows the
 * target's boost price.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ButtonInfo {

	public GameObject		button;
	public WindowEvent		btnEvent;

	public void Init( WindowEvent pEvent, EntityBase target = null ) {

		btnEvent = pEvent;

		Image btnImage = null;
		foreach ( Image img in button.GetComponentsInChildren<Image>( true ) ) {

			if ( img.gameObject != button.gameObject ) {

				img.sprite = PlayerItems.getSprite( pEvent );
				img.SetNativeSize();

				btnImage = img;
				break;
			}
		}

		if ( btnImage == null ) {
			return;
		}

		Text[] txts = button.GetComponentsInChildren<Text>( true );
		Text txtPrice = txts[0];
		txtPrice.gameObject.SetActive( false );

		switch ( btnEvent ) {
		case WindowEvent.INSTANT:
		case WindowEvent.SPEEDUP:
			txtPrice.gameObject.SetActive( true );
			// Needs a non-null target for these two events, though the parameter defaults to null.
			txtPrice.text = target.BoostPrice().ToString();
			break;
		}
	}
}
