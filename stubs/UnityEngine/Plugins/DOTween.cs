// Stand-in for the DOTween plug-in (DG.Tweening): the tweens the scripts start.
namespace DG.Tweening
{
	public enum LoopType
	{
		Restart,
		Yoyo,
	}
}
