/*
 * Draws a bar at the current brick, matching its x position and width, spanning the camera's full
 * height and carrying its alpha. Its color steps through ColorManager levels under the aDu() name,
 * one level per COLOR_CHANGE via an iTween value tween, and returns to level 0 on RESET_GAME.
 * Brick events redo the layout at once; Update redoes it only in frames without such an event,
 * then reapplies color.
 */
using System.Collections;
using UnityEngine;

public class XPosIndicator : MonoBehaviour {

	public BrickManager brickManager;

	private Vector3 position;

	Vector3 scale;
	tk2dTiledSprite barSprite;
	WaterFullAnimation waterAni;

	/// <summary>
	/// Color level index; ColorManager clamps indexes past its last level, so later COLOR_CHANGE
	/// events keep the final color.
	/// </summary>
	int lastShow;

	Color fromColor;
	Color toColor;

	float alpha = 1;
	/// <summary>
	/// Set by event-driven layout and cleared at the end of Update, so a frame with a brick event
	/// skips the repeat layout.
	/// </summary>
	bool updated;

	void Start() {
		position = transform.position;
		scale = transform.localScale;

		barSprite = GetComponent<tk2dTiledSprite>();

		waterAni = GetComponent<WaterFullAnimation>();
		waterAni.resourceName = Strings.StringTable.ow();
		waterAni.startPosY = -18;
		waterAni.length = 1;
		waterAni.size = 20;
		waterAni.moveToPosY = -0.14f;

		Singleton<EventManager>.Instance.AddEventListener(App.Definitions.GameEvent.COLOR_CHANGE, this.HandleColorChange);
		Singleton<EventManager>.Instance.AddEventListener(App.Definitions.GameEvent.RESET_GAME, this.HandleResetGame);
		Singleton<EventManager>.Instance.AddEventListener(App.Definitions.GameEvent.BRICK_MOVED, this.HandleBrickChanged);
		Singleton<EventManager>.Instance.AddEventListener(App.Definitions.GameEvent.BRICK_SPAWNED, this.HandleBrickChanged);

		this.ResetIndicator();
	}

	void OnDestroy() {
		if (Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener(App.Definitions.GameEvent.COLOR_CHANGE, this.HandleColorChange);
			Singleton<EventManager>.Instance.RemoveEventListener(App.Definitions.GameEvent.RESET_GAME, this.HandleResetGame);
			Singleton<EventManager>.Instance.RemoveEventListener(App.Definitions.GameEvent.BRICK_MOVED, this.HandleBrickChanged);
			Singleton<EventManager>.Instance.RemoveEventListener(App.Definitions.GameEvent.BRICK_SPAWNED, this.HandleBrickChanged);
		}
	}

	void ResetIndicator() {
		iTween.Stop (gameObject);
			
		lastShow = 0;
		fromColor = Singleton<ColorManager>.Instance.GetColorForLevel (lastShow, Strings.StringTable.aDu());
		ApplyColor ();
	}

	void HandleBrickChanged(G.EventData ev) {
		UpdateForBrick ((Brick)ev.data);
	}

	void UpdateForBrick(Brick brick) {
		if (brick == null)
			return;

		alpha = Shop.AlphaHelper.GetAlpha(brick.gameObject);

		// Position uses brickManager.currentBrick, while width and alpha use the brick passed in.
		position.x = brickManager.currentBrick.transform.position.x;
		position.y = Camera.main.transform.position.y;
		scale.x = brick.GetRealWidth ();
		// orthographicSize is half the view height, so doubling it spans the full height.
		scale.y = Camera.main.orthographicSize * 2;

		transform.position = position;
		transform.localScale = scale;

		// Inverse scale cancels this object's scale on the water container; a brick width of 2.5
		// gives x scale 0.4.
		waterAni.containerObj.transform.localScale = new Vector3 ((1 / scale.x), (1 / scale.y), (1 / scale.z));

		waterAni.UpdateClip (scale.x, scale.y);

		updated = true;
	}

	void Update() {
		if (brickManager.currentBrick == null) {
			renderer.enabled = false;
			return;
		}
		renderer.enabled = true;

		if (!updated)
			UpdateForBrick(brickManager.currentBrick);
		
		ApplyColor ();
		updated = false;
	}

	void HandleResetGame(G.EventData ev) {
		ResetIndicator ();
	}

	void HandleColorChange(G.EventData ev) {
		lastShow += 1;
		TweenToColor (Singleton<ColorManager>.Instance.GetColorForLevel (lastShow, Strings.StringTable.aDu()));
	}

	void TweenToColor(Color toColor) {
		this.toColor = toColor;

		Hashtable hash = new Hashtable();
		hash.Add(Strings.StringTable.wi(), 2);
		hash.Add(Strings.StringTable.wh(), 0);
		hash.Add(Strings.StringTable.wI(), 1);
		hash.Add(Strings.StringTable.xI(), true);
		hash.Add(Strings.StringTable.wW(), Strings.StringTable.Yu());
		hash.Add(Strings.StringTable.wj(), Strings.StringTable.ZU());
		hash.Add(Strings.StringTable.wJ(), gameObject);
		hash.Add(Strings.StringTable.wL(), Strings.StringTable.wx());
		hash.Add(Strings.StringTable.wk(), gameObject);
		
		iTween.ValueTo(gameObject, hash);
	}

	void SetColor(Color fromColor) {
		this.fromColor = fromColor;
		ApplyColor ();
	}

	void ApplyColor() {
		Color color2 = fromColor;
		// Brick alpha multiplies the level color's alpha, e.g. 0.8 times 0.5 gives 0.4.
		color2.a *= alpha;
		barSprite.color = color2;
	}

	void _HandleTweenUpdate(float value) {
		// SetColor overwrites fromColor each step, so each step blends from the previous step's
		// color; at value 1 the result is exactly toColor.
		Color color = Color.Lerp(fromColor, toColor, value);
		SetColor(color);
	}

	void _HandleTweenComplete() {
		// Pins fromColor to the target so later ApplyColor calls keep it.
		fromColor = toColor;
	}
}
