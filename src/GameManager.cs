/// <summary>
/// One instance for the whole run. Decoration stores the four picks here as tk2d sprite names, and
/// the eat scenes read them back after the scene load.
/// </summary>
public class GameManager {

	public static readonly GameManager Instance = new GameManager ();

	public string eye;
	public string sauce;
	public string sprinkl;
	public string lolipop;
}
