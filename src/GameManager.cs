// The game's shared state.
public class GameManager
{
    public static GameManager Instance = new();
    public int IntroStage;
}
