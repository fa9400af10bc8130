/// <summary>
/// Single method, Show, which PlatformAI uses to toggle its selection projector.
/// </summary>
public interface ISelectProjector {
	void Show ();
}
