/// <summary>
/// The running score, kept between scenes.
/// </summary>
public class scoreSaved {

	public static int score;
}
