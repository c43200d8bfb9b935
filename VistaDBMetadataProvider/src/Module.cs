/// <summary>
/// Returns its argument unchanged and holds no state.
/// </summary>
internal class Module {
	public static int Identity(int i) {
		return i;
	}
}
