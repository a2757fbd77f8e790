// Each stage's boss: HP and defense as set on Hard (Easy and Normal scale the defense down). Index = stage number, 0 = the tutorial.
public static class Stage_Table {
	public static int Boss_Health (int stage) { return 300 * (stage + 1); }
	public static int Boss_Defense (int stage) { return 5 * stage; }
}
