/// <summary>
/// File name, artist and title, which TrackEntry extends with remix and score fields.
/// </summary>
public class TrackBase {
	public string FileName;
	public string Artist;
	public string Title;
}
