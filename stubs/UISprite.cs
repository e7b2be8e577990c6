// Stand-in for NGUI's UISprite: NGUI is not on this machine and no registry serves it.
public class UISprite : UIWidget {
	public UIAtlas atlas;
	public string spriteName;
}
