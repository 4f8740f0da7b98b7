/// <summary>
/// Empty mediator for the story start view; it adds no signal wiring.
/// </summary>
public class StoryStartMediator : BaseMediator<StoryStartView>
{
}
