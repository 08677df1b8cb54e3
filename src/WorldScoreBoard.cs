/*
 * Shows a world's best score and titles it as a world best or a local best, depending on whether
 * PlayGameServices is signed in. Assigning world binds the "Best Score" output to the world id
 * plus the best score suffix. The title is set in Start and again on each AuthenticationResult
 * from the leaderboard implementation.
 */
using UnityEngine;
using App.Levels;
using g;

public class WorldScoreBoard : MonoBehaviour 
{
	World _world;
	bool _init = false;
	
	LeaderboardImplementation _platform;
	UILanguageLabel _worldBestLabel;
	
	public World world
	{
		get { return _world; }
		set { _SetData(value); }
	}
	
	void Start()
	{
		// _Init needs a world; if none is set yet, the world setter runs it later.
		if (!_init && _world != null)
		{
			_Init();
		}
		
		// Looked up first: _HandleAuthenticationResult below sets the title on it
		_worldBestLabel = ChildFinder.FindInChildrenByName <UILanguageLabel>(this.gameObject, "World Best Text");
		
		if (Singleton<LeaderboardManager>.Instance.leaderboardManagerImplementation != null && 
		    Singleton<LeaderboardManager>.Instance.leaderboardManagerImplementation is LeaderboardImplementation)
		{
			_platform = Singleton<LeaderboardManager>.Instance.leaderboardManagerImplementation;
			
			_platform.AuthenticationResult += _HandleAuthenticationResult;
			// Called once directly so the title is right before any authentication callback
			// arrives.
			_HandleAuthenticationResult(!_platform.authenticationFailed);
		}
	}
	
	void _Init()
	{
		if (_init) return;
		
		UIVarOutput varOutput = ChildFinder.FindInChildrenByName <UIVarOutput>(this.gameObject, "Best Score");
		varOutput.varPicker.selected = _world.id + Constants.kBestScoreItemXVarNameSuffix;
		
		_init = true;
	}
	
	void OnDestroy()
	{
		if (_platform != null)
		{
			_platform.AuthenticationResult -= _HandleAuthenticationResult;
		}
	}
	
	void _HandleAuthenticationResult(bool success)
	{
		if (_worldBestLabel != null)
		{
			_worldBestLabel.languageID = Constants.kWorldBestTextWrapperVarName;
			
			// The wording follows isSignedIn() rather than the success argument.
			if (!PlayGameServices.isSignedIn())
			{
				_worldBestLabel.languageID = Constants.kWorldLocalBestTextWrapperVarName;
			}
			
			_worldBestLabel.UpdateLabel();
		}
	}
	
	void _SetData(World newWorld)
	{
		_world = newWorld;
		
		_Init();
	}
}
