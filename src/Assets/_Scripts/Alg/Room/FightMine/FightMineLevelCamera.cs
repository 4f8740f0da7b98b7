/*
 * Moves an orthographic camera so that a target point stays inside a dead zone, clamped to a
 * padded copy of the map bounds. Init sizes the camera from a width and the customScreenSize
 * aspect, pads the bounds, builds the dead zone through SetMode and snaps to the start position.
 * After that, SetCameraTargetPosition only records a target, and each Update smooth-damps toward
 * it and dispatches CameraPositionUpdateSignal. Each axis moves only in directions whose allow
 * flag is set, and only after the target leaves the dead zone.
 */
using UnityEngine;

public class FightMineLevelCamera : FightRoleDeadCamera
{
	// 全区域的中心点在镜头的位置mcs / 镜头宽高
	public Vector2 inBoundsCenterOffsetScale = new Vector2(0f, 0.1f);

	// 镜头可移动检测区域 镜头宽高
	public Vector2 inBoundsSizeScale = new Vector2(0f, 0f);

	// 相机移动时间
	public float smoothTime = 0.2f;
	
	// 允许各方向移动的设置
	public bool allowMoveUp;
	/// <summary>
	/// With these defaults only downward scrolling is enabled.
	/// </summary>
	public bool allowMoveDown = true;
	public bool allowMoveLeft;
	public bool allowMoveRight;

	// move area
	private Bounds moveAreaBounds;

	// move detect
	private Vector2 inBoundsHalfSize;
	private Vector2 inBoundsCenterOffset;

	// SmoothDamp
	private float cameraVelocityX;
	private float cameraVelocityY;

	private Vector3 targetPos;
	private Vector2 cameraPos;
	private Vector2 leftTopAppend;

	// 自定义moveareabounds使用的相机大小
	public Vector2 customScreenSize = new Vector2(640f, 1136f);

	// 在bounds上下左右的额外扩展距离
	public Vector2 customMoveAreaAppend = new Vector2(0f, 100f);

	protected override void Update ()
	{
		base.Update ();
		// Runs every frame even when targetPos is unchanged, so that SmoothDamp keeps converging
		// on it.
		UpdateCameraPosition (targetPos, true);
		this.GetInstance<CameraPositionUpdateSignal> ().Dispatch ();
	}

	// -------------------------- function --------------------------

	public void Init (Bounds mapBounds, float cameraWidth, Vector3 position)
	{
		float customWidth = customScreenSize.x;
		float customHeight = customScreenSize.y;
		// Height follows the custom aspect, not the screen: width 6.4 with 640x1136 gives 6.4 *
		// 1136 / 640 = 11.36.
		float cameraHeight = cameraWidth * (customHeight / customWidth);

		leftTopAppend = customMoveAreaAppend * cameraWidth / customWidth;
		// With a padding of (0, 1) the centre rises 0.5 and the size grows by 1, so only the top
		// edge moves up by 1 and the bottom stays where it was.
		moveAreaBounds = new Bounds ((Vector2)mapBounds.center + leftTopAppend * 0.5f, (Vector2)mapBounds.size + leftTopAppend);

		MyCamera.orthographicSize = cameraHeight * 0.5f;
		cameraSize = new Vector2 (cameraWidth, cameraHeight);

		SetMode (false);

		// Starts at x 0 with the camera's top edge on the area's top, then snaps to position
		// without tweening.
		cameraPos = new Vector2 (0, moveAreaBounds.max.y - cameraSize.y * 0.5f);
		Trans.position = cameraPos;
		UpdateCameraPosition (position, false);
		targetPos = position;
	}

	// -------------------------- getter & setter --------------------------

	public Vector2 CameraLeftTop {
		get {
			Vector3 pos = Trans.position;
			return new Vector2(pos.x - cameraSize.x * 0.5f, Trans.position.y + cameraSize.y * 0.5f);
		}
	}

	public Vector2 CameraRightBottom {
		get {
			Vector3 pos = Trans.position;
			return new Vector2(pos.x + cameraSize.x * 0.5f, Trans.position.y - cameraSize.y * 0.5f);
		}
	}

	public Vector2 Position {
		get {
			return Trans.position;
		}
	}

	// --------------------- for fightMode ----------------------
	public void SetCameraTargetPosition (bool fightMode, Vector3 position)
	{
		targetPos = position;
	}

	private void SetMode (bool fightMode)
	{
		// With inBoundsSizeScale at zero the half size is zero, so any gap between the target and
		// the zone centre moves the camera.
		inBoundsCenterOffset = new Vector2 (cameraSize.x * inBoundsCenterOffsetScale.x, cameraSize.y * inBoundsCenterOffsetScale.y);
		inBoundsHalfSize = new Vector2 (cameraSize.x * 0.5f * inBoundsSizeScale.x, cameraSize.y * 0.5f * inBoundsSizeScale.y);
	}

	private void UpdateCameraPosition (Vector3 position, bool isTween)
	{
		// Y
		if (cameraSize.y >= moveAreaBounds.size.y) {
			cameraPos = new Vector2 (cameraPos.x, moveAreaBounds.max.y - cameraSize.y * 0.5f);
		}
		else {
			if (allowMoveUp && position.y > cameraPos.y + inBoundsCenterOffset.y + inBoundsHalfSize.y) {
				var destinationPos = Mathf.Min (position.y - inBoundsHalfSize.y - inBoundsCenterOffset.y, moveAreaBounds.max.y - cameraSize.y * 0.5f);
				if (isTween) {
					// Up and down share cameraVelocityY, and each call advances SmoothDamp by only
					// one step.
					float tempY = Mathf.SmoothDamp (cameraPos.y, destinationPos, ref cameraVelocityY, smoothTime);
					cameraPos = new Vector2 (cameraPos.x, tempY);
				}
				else {
					cameraPos = new Vector2 (cameraPos.x, destinationPos);
				}
			}
			if (allowMoveDown && position.y < cameraPos.y + inBoundsCenterOffset.y - inBoundsHalfSize.y) {
				// Aims to put the target on the zone's lower edge, but no lower than min.y plus
				// half the height. Example: offset 1.136, half size 0, target y -5 gives -6.136
				// before clamping.
				var destinationPos = Mathf.Max (position.y + inBoundsHalfSize.y - inBoundsCenterOffset.y, moveAreaBounds.min.y + cameraSize.y * 0.5f);
				if (isTween) {
					float tempY = Mathf.SmoothDamp (cameraPos.y, destinationPos, ref cameraVelocityY, smoothTime);
					cameraPos = new Vector2 (cameraPos.x, tempY);
				}
				else {
					cameraPos = new Vector2 (cameraPos.x, destinationPos);
				}
			}
		}

		// X
		if (cameraSize.x >= moveAreaBounds.size.x) {
			// A camera wider than the area stays on the area's horizontal centre.
			cameraPos = new Vector2 (moveAreaBounds.center.x, cameraPos.y);
		}
		else {
			if (allowMoveLeft && position.x < cameraPos.x + inBoundsCenterOffset.x - inBoundsHalfSize.x) {
				var destinationPos = Mathf.Max (position.x + inBoundsHalfSize.x - inBoundsCenterOffset.x, moveAreaBounds.min.x + cameraSize.x * 0.5f);
				if (isTween) {
					float tempX = Mathf.SmoothDamp (cameraPos.x, destinationPos, ref cameraVelocityX, smoothTime);
					cameraPos = new Vector2 (tempX, cameraPos.y);
				}
				else {
					cameraPos = new Vector2 (destinationPos, cameraPos.y);
				}
			}
			if (allowMoveRight && position.x > cameraPos.x + inBoundsCenterOffset.x + inBoundsHalfSize.x) {
				var destinationPos = Mathf.Min (position.x - inBoundsHalfSize.x - inBoundsCenterOffset.x, moveAreaBounds.max.x - cameraSize.x * 0.5f);
				if (isTween) {
					float tempX = Mathf.SmoothDamp (cameraPos.x, destinationPos, ref cameraVelocityX, smoothTime);
					cameraPos = new Vector2 (tempX, cameraPos.y);
				}
				else {
					cameraPos = new Vector2 (destinationPos, cameraPos.y);
				}
			}
		}
		Trans.position = cameraPos;
	}
}
