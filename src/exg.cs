
/// <summary>
/// Indices shared by every script: each deck's track, the effect, the skin and the loop set.
/// </summary>
public static class exg {
	public static int cur_left, cur_right, cur_fx, cur_skin, cur_loop;
}
