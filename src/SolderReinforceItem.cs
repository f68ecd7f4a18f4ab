/*
 * Fills one reinforcement row's face image, count text and time text from the values passed to
 * Init.
 */
using UnityEngine;
using UnityEngine.UI;

public class SolderReinforceItem : MonoBehaviour
{
	[SerializeField]
	private Text timeLabel;

	[SerializeField]
	private Text count;

	[SerializeField]
	private Image faceSprite;

	public void Init(Sprite face, string countText, string timeText)
	{
		faceSprite.sprite = face;
		count.text = countText;
		timeLabel.text = timeText;
	}
}
