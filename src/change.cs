/*
 * Switches between two views on each click by flipping active. It swaps the visibility of the last
 * entry in buttons against all the others, then shows the menu or player sprite on target.
 */
using UnityEngine;


public class change : MonoBehaviour {
	
	public UISprite target;
	public string menu;
	public string player;
	bool active = true;
	public GameObject[] buttons = new GameObject[6];
	int i;
	
	void Start () {
	}
	
	void Update () {
	}
	
	void OnClick () {
		active = !active;
		
		if (active == true)
		{
			// All but the last button become visible at depth 0, while the last is hidden at alpha
			// 0 and depth -1; the else branch reverses this.
			for (i = 0; i < (buttons.Length - 1); i++)
			{
				buttons[i].GetComponent<UIWidget>().alpha = 1;
				buttons[i].GetComponent<UIWidget>().depth = 0;
			}
			buttons[buttons.Length - 1].GetComponent<UIWidget>().alpha = 0;
			buttons[buttons.Length - 1].GetComponent<UIWidget>().depth = -1;
		}
		else
		{
			for (i = 0; i < (buttons.Length - 1); i++)
			{
				buttons[i].GetComponent<UIWidget>().alpha = 0;
				buttons[i].GetComponent<UIWidget>().depth = -1;
			}
			buttons[buttons.Length - 1].GetComponent<UIWidget>().alpha = 1;
			buttons[buttons.Length - 1].GetComponent<UIWidget>().depth = 0;
		}
		// Because active starts true, the first click hides the group and shows the player sprite.
		if (active == false)
		{
			SetSprite(player);
		}
		else
		{
			SetSprite(menu);
		}
		
	}
	
	void SetSprite(string sprite)
	{
		// Keeps the current sprite when the atlas is missing or has no sprite of that name.
		if (target.atlas == null || target.atlas.GetSprite(sprite) == null)
		return;
		target.spriteName = sprite;
	}
}
