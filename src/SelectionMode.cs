/// <summary>
/// Three selection choices: nothing, exactly one item, or several items.
/// </summary>
public enum SelectionMode {
	None,
	Single,
	Multiple
}
