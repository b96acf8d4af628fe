/*
 * Scales the sprite once at start so it exactly covers the main orthographic camera's view,
 * stretching width and height independently.
 */
using UnityEngine;

public class localscale : MonoBehaviour {
	public SpriteRenderer spriteRenderer;

	// Use this for initialization
	void Start () {

		float worldScreenHeight = Camera.main.orthographicSize * 2f;
		// orthographicSize is half the view height, so size 5 on a 1920 by 1080 screen gives a
		// view about 10 by 17.78 units.
		float worldScreenWidth = worldScreenHeight *  Screen.width / Screen.height;
		
		Sprite sprite = spriteRenderer.sprite;
		float desiredSpriteWidth = sprite.textureRect.width / sprite.pixelsPerUnit;
		float desiredSpriteheight = sprite.textureRect.height / sprite.pixelsPerUnit;
		spriteRenderer.transform.localScale =  new Vector3 (worldScreenWidth / desiredSpriteWidth, worldScreenHeight / desiredSpriteheight);

	}
}
