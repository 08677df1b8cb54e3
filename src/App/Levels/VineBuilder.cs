/*
 * Grows a vine from a newly spawned base, one grid step at a time. Init places the base beside the
 * platforms, mirroring it to the other side if it would overlap one, then builds a list of unit
 * moves, pre-spawns one hidden vine piece per move, and starts the tip moving. Each tween
 * completion reveals the next piece and starts the next move, pausing while a watched bool var is
 * true. After the last move the tip opens into a platform and OnMinibasePositioned fires. A static
 * side value alternates between calls, so successive bases land on opposite sides.
 */
using App.Definitions;
using G;
using Callbacks;
using Strings;
using System;
using System.Collections;
using UnityEngine;


namespace App.Levels
{
	public class VineBuilder
	{
const float VINE_PIECE_SIZE = 3f;
/// <summary>
/// Vertical offset applied to the starting point of the piece layout, so the first piece sits
/// slightly down inside the base.
/// </summary>
const float BASE_SPAWN_OFFSET_Y = -0.5f;

		/// <summary>
		/// Ordered unit steps (Vector3.up, left or right) that the tip follows, boxed in an
		/// ArrayList.
		/// </summary>
		private ArrayList _moveList;
		
		/// <summary>
		/// Index of the move in progress; it also indexes _vinePieceRotations, so the two lists
		/// must stay the same length.
		/// </summary>
		private int _moveIndex;
		
		private GameObject _vineTip;
		
		private GameObject _childBase;
		
		/// <summary>
		/// Target local position of the current tween, used to snap the tip exactly into place when
		/// the tween ends.
		/// </summary>
		private Vector3 _vineGoal;
		
		/// <summary>
		/// Hidden vine pieces, one per entry in _moveList and in the same order; each is shown when
		/// its move completes.
		/// </summary>
		private ArrayList _vinePieceRotations;

		public VineBuilder()
		{
			this._moveList = new ArrayList();
		}
				
		/// <summary>
		/// Shared by all builders: -1 or 1. It chooses the side (x = -3 or 3) of the next base and
		/// is negated at the end of every Init, so consecutive vines alternate sides.
		/// </summary>
		private static int lastSpawnDir = -1;
		
		public void Init(int n)
		{
			GameObject platformsRoot = GameObject.Find(StringTable.yn());
			PlatformCollider[] platformColliders = platformsRoot.GetComponentsInChildren<PlatformCollider>();
			this._childBase = Singleton<ResourceManager>.Instance.InstantiateByName(StringTable.Mk() + n, Vector3.zero, platformsRoot);
			Vector3 spawnPos = default(Vector3);
			// The base is positioned in the platform root's local space, so subtracting the root's
			// y turns the var plus 3 into a root-relative height.
			spawnPos.y = Singleton<VarManager>.Instance.GetVar<float>(StringTable.fk()) + 3f - platformsRoot.transform.position.y;
			spawnPos.z = 5f;
			spawnPos.x = VineBuilder.lastSpawnDir * 3;
			this._childBase.transform.localPosition = spawnPos;
			this._childBase.transform.localRotation = default(Quaternion);
			
			//bounds of the whole spawned base
			Collider[] baseColliders = this._childBase.GetComponentsInChildren<Collider>();
			// Starts from the first collider's bounds, so the base prefab needs at least one
			// collider; the loop then grows the box to cover every collider.
			Bounds baseBounds = baseColliders[0].bounds;
			foreach (Collider baseCollider in baseColliders)
			{
				baseBounds.Encapsulate(baseCollider.bounds);
			}
			
			//check whether the base would sit on top of an existing platform
			bool overlapsPlatform = false;
			foreach (PlatformCollider platformCollider in platformColliders)
			{
				foreach (Collider platformPart in platformCollider.GetComponentsInChildren<Collider>())
				{
					Bounds partBounds = platformPart.bounds;
					// Extends each platform part 10 units downward, so a base spawned below a
					// platform, not just touching it, still counts as overlapping.
					partBounds.SetMinMax(partBounds.min + new Vector3(0f, -10f, 0f), partBounds.max);
					if (baseBounds.Intersects(partBounds))
					{
						overlapsPlatform = true;
						NELogger.Log(StringTable.abd() + platformPart.transform.position);
						// Only leaves the inner loop; the outer loop keeps scanning, but the flag
						// stays true.
						break;
					}
				}
			}
			if (overlapsPlatform)
			{
				// Mirrors the base across world x = 0; this uses world position, while spawnPos
				// above is local.
				Vector3 flippedPos = this._childBase.transform.position;
				flippedPos.x *= -1f;
				this._childBase.transform.position = flippedPos;
			}
			Singleton<ResourceManager>.Instance.InstantiateByName(StringTable.lz(), spawnPos, null);
			this._vineTip = Singleton<ResourceManager>.Instance.InstantiateByName(StringTable.Mm(), this._childBase.transform.localPosition, this._childBase);
			// Random.Range with ints excludes the max, so it yields -2, -1 or 0; multiplied by the
			// side this gives an offset from -2 to 2, which becomes the tip's net sideways shift.
			int horizontalOffset = VineBuilder.lastSpawnDir * UnityEngine.Random.Range(-2, 1);
			if (overlapsPlatform)
			{
				// A mirrored base gets a straight vertical vine, so no sideways steps are wanted.
				horizontalOffset = 0;
			}
			// The tip needs this component before _Move runs, because _Move subscribes to its
			// OnComplete.
			this._vineTip.AddComponent<iTweenDelegate>();
			
			//build the path the vine grows along
			for (int i = 0; i < 6; i++)
			{
				this._moveList.Add(Vector3.up);
			}
			if (!overlapsPlatform)
			{
				for (int i = 0; i < 3; i++)
				{
					if (horizontalOffset < 0)
					{
						this._moveList.Add(Vector3.right);
					}
					else
					{
						this._moveList.Add(Vector3.left);
					}
				}
			}
			for (int i = 0; i < 2; i++)
			{
				this._moveList.Add(Vector3.up);
			}
			if (!overlapsPlatform)
			{
				// Comes back |offset|+3 steps the other way, so the net shift equals
				// horizontalOffset. With offset 2 the path goes 3 left, then 5 right, ending 2
				// right; with offset 0 it goes 3 left, then 3 right. Without overlap the path has
				// 16 + |offset| moves; with overlap it has 10 up moves.
				for (int i = 0; i < Mathf.Abs(horizontalOffset) + 3; i++)
				{
					if (horizontalOffset < 0)
					{
						this._moveList.Add(Vector3.left);
					}
					else
					{
						this._moveList.Add(Vector3.right);
					}
				}
			}
			for (int i = 0; i < 2; i++)
			{
				this._moveList.Add(Vector3.up);
			}
			// Pieces must exist before the first move completes, because _OnTipMoveComplete
			// reveals them by index.
			this._PopulateRotations();
			this._moveIndex = 0;
			this._Move();
			VineBuilder.lastSpawnDir *= -1;
		}
		
		/// <summary>
		/// Walks the move list from a point just in front of and slightly below the base, and
		/// places one piece at each point a move reaches. The piece type and z rotation come from
		/// the turn formed by this move and the next one; the last move is treated as if followed
		/// by up.
		/// </summary>
		private void _PopulateRotations() {
			
			this._vinePieceRotations = new ArrayList();
			GameObject parent = this._childBase;	
			Vector3 currentPos = this._childBase.transform.localPosition;
			currentPos.z = currentPos.z+1f;
			currentPos.y += BASE_SPAWN_OFFSET_Y; //push it slightly down in the base
			
			for(int i = 0; i < this._moveList.Count; ++i) {
				//get the direction we are going
				Vector3 e1dir = (Vector3)this._moveList[i];
				
				currentPos += e1dir;
				Vector3 e2 = currentPos+Vector3.up;
				if(i < this._moveList.Count - 1) {
					//figure out next element, for calculating angle of current rotation
					e2 = currentPos+(Vector3)this._moveList[i+1];
				}
				
				// This equals the current move plus the next one. For example, up then left gives
				// (-1, 1), which is 135 degrees, and up then up gives (0, 2), which is 90 degrees.
				Vector3 positiveDiff = e2 - (currentPos-(Vector3)this._moveList[i]);	
				//angle of the turn, in degrees
				float angle = Mathf.Round(Mathf.Atan2(positiveDiff.y, positiveDiff.x)/(2*Mathf.PI)*360);
				
				// Straight runs give 90 (vertical), 0 (rightward) or 180 (leftward). Turns give 45
				// or 135, and the current direction picks the corner shape and which end of the
				// turn this is. The paths built in Init produce only these combinations, which
				// keeps exactly one piece per move.
				if (angle == 90f)
				{
					this._vinePieceRotations.Add(Singleton<ResourceManager>.Instance.InstantiateByName(StringTable.mi(), currentPos, parent, Quaternion.Euler(0f, 0f, 0f)));
				}
				else if (angle == 0f)
				{
					this._vinePieceRotations.Add(Singleton<ResourceManager>.Instance.InstantiateByName(StringTable.mj(), currentPos, parent, Quaternion.Euler(0f, 0f, -90f)));
				}
				else if (angle == 180f)
				{
					this._vinePieceRotations.Add(Singleton<ResourceManager>.Instance.InstantiateByName(StringTable.mi(), currentPos, parent, Quaternion.Euler(0f, 0f, 90f)));
				}
				else if (angle == 135f && e1dir == Vector3.up)
				{
					this._vinePieceRotations.Add(Singleton<ResourceManager>.Instance.InstantiateByName(StringTable.mk(), currentPos, parent, Quaternion.Euler(0f, 0f, 90f)));
				}
				else if (angle == 135f && e1dir == Vector3.left)
				{
					this._vinePieceRotations.Add(Singleton<ResourceManager>.Instance.InstantiateByName(StringTable.ml(), currentPos, parent, Quaternion.Euler(0f, 0f, 90f)));
				}
				else if (angle == 45f && e1dir == Vector3.up)
				{
					this._vinePieceRotations.Add(Singleton<ResourceManager>.Instance.InstantiateByName(StringTable.ml(), currentPos, parent, Quaternion.Euler(0f, 0f, 0f)));
				}
				else if (angle == 45f && e1dir == Vector3.right)
				{
					this._vinePieceRotations.Add(Singleton<ResourceManager>.Instance.InstantiateByName(StringTable.mk(), currentPos, parent, Quaternion.Euler(0f, 0f, 0f)));
				}
			}
			
			// Pieces start hidden and are revealed one by one as the tip passes them.
			foreach(GameObject pieceRotation in this._vinePieceRotations) {
				pieceRotation.SetActive(false);
			}
		}
		
		/// <summary>
		/// Starts one tip step, or ejects the platform once every move is done. The goal is the
		/// tip's position plus the current move. The tween parameters go into a Hashtable keyed by
		/// string table entries, with a 0.1 value and linear easing.
		/// </summary>
		private void _Move()
		{
			if (this._moveIndex >= this._moveList.Count)
			{
				this._EjectPlatform();
				return;
			}
			this._vineGoal = this._vineTip.transform.localPosition + (Vector3)this._moveList[this._moveIndex];
			iTweenDelegate tipTween = this._vineTip.GetComponent<iTweenDelegate>();
			// Subscribed on every step and removed in _OnTipMoveComplete, so each completion
			// advances exactly one move.
			tipTween.OnComplete += _OnTipMoveComplete;
			Hashtable hashtable = new Hashtable();
			hashtable.Add(StringTable.wi(), 0.1f);
			hashtable.Add(StringTable.wW(), iTween.EaseType.linear);
			hashtable.Add(StringTable.wm(), this._vineGoal);
			hashtable.Add(StringTable.wM(), true);
			hashtable.Add(StringTable.wL(), StringTable.abE());
			hashtable.Add(StringTable.wk(), this._vineTip);
			iTween.MoveTo(this._vineTip, hashtable);
		}
		
		private void _OnTipMoveComplete(iTweenDelegate tween, GameObject element)
		{
			tween.OnComplete -= _OnTipMoveComplete;
			// Snaps to the exact goal so tween inaccuracy does not build up across steps.
			this._vineTip.transform.localPosition = this._vineGoal;
			GameObject piece = (GameObject)this._vinePieceRotations[this._moveIndex];
			piece.SetActive(true);
			Singleton<EventManager>.Instance.DispatchEvent(new PowerUpEvent(PowerUpEvent.MINIBASE_VINE_PIECE_SPAWNED, null));
			this._moveIndex++;
			// While this bool var is true the vine pauses: it waits for that var's change event
			// instead of moving on, and _VariableChanged resumes it.
			if (Singleton<VarManager>.Instance.GetVar<bool>(StringTable.Rj()))
			{
				Singleton<EventManager>.Instance.AddEventListener(StringTable.Rj(), new EventCallback(_VariableChanged));
				return;
			}
			this._Move();
		}
		
		private void _VariableChanged(EventData e)
		{
			// Resumes only once the var has become false; other change events leave it waiting.
			if (!Singleton<VarManager>.Instance.GetVar<bool>(StringTable.Rj()))
			{
				Singleton<EventManager>.Instance.RemoveEventListener(StringTable.Rj(), new EventCallback(_VariableChanged));
				this._Move();
			}
		}
		
		/// <summary>
		/// Opens the tip: it moves two named children out to x = -2.5 and 2.5, widens the stem's
		/// tiled sprite to 180, spawns a prefab at the tip, dispatches MINIBASE_VINE_TOP_SPAWNED,
		/// then notifies subscribers.
		/// </summary>
		private void _EjectPlatform()
		{
			Vector3 piecePos;
			GameObject leftPiece = g.ChildFinder.FindChildByName(this._vineTip, StringTable.abe());
			piecePos = leftPiece.transform.localPosition;
			piecePos.x = -2.5f;
			leftPiece.transform.localPosition = piecePos;
			GameObject rightPiece = g.ChildFinder.FindChildByName(this._vineTip, StringTable.abF());
			piecePos = rightPiece.transform.localPosition;
			piecePos.x = 2.5f;
			rightPiece.transform.localPosition = piecePos;
			GameObject stem = g.ChildFinder.FindChildByName(this._vineTip, StringTable.aaD());
			tk2dTiledSprite tiledSprite = stem.GetComponent<tk2dTiledSprite>();
			Vector2 dimensions = tiledSprite.dimensions;
			dimensions.x = 180f;
			tiledSprite.dimensions = dimensions;
			
			Singleton<ResourceManager>.Instance.InstantiateByName(StringTable.lz(), this._vineTip.transform.position, null);
			
			Singleton<EventManager>.Instance.DispatchEvent(new PowerUpEvent(PowerUpEvent.MINIBASE_VINE_TOP_SPAWNED, null));
			if (this.OnMinibasePositioned != null)
			{
				this.OnMinibasePositioned();
			}
		}
		
		/// <summary>
		/// Raised once the vine has finished growing; it is null-checked before the call, so having
		/// no subscriber is fine.
		/// </summary>
		public event VineBuilder.PositionedHandler OnMinibasePositioned;

		public delegate void PositionedHandler();
	}
}
