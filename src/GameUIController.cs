/*
 * On Awake, registers itself as the shared instance holding quest progress.
 */
using UnityEngine;

public class GameUIController : MonoBehaviour
{
	public static GameUIController _sharedInstance;

	public QuestUIController _questUICtrl = new QuestUIController();

	void Awake ()
	{
		_sharedInstance = this;
	}
}
