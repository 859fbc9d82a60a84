using UnityEngine;

/// <summary>
/// The player. FloorController reads its state and sets its die states when it falls on the floor.
/// </summary>
public class PlayerController : MonoBehaviour
{
	public enum PlayerState { Idle, Jumping, HitByBoss, Die, TutorialDie }

	public static PlayerController _sharedInstance;

	public PlayerState _playerState = PlayerState.Idle;

	void Awake ()
	{
		_sharedInstance = this;
	}

	public void SetDieState(bool isFall)
	{
		_playerState = PlayerState.Die;
	}

	// The tutorial's own death: the tutorial goes on instead of the run ending.
	public void SetTutorialDieState()
	{
		_playerState = PlayerState.TutorialDie;
	}
}
