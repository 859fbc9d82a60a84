/*
 * Trigger floor that tracks the camera horizontally, kills a player touching it mid-jump or
 * mid-hit, and credits corpses dropped on it to a quest.
 */
using UnityEngine;using System.Collections;
public class FloorController : MonoBehaviour {Transform _mainCamera;
void Start() {_mainCamera=Camera.main.transform;}
/// <summary>
/// Before the tutorial is cleared, a tutorial death replaces SetDieState.
/// </summary>
void OnTriggerEnter(Collider coll) {if(coll.tag=="Player"){if(PlayerController._sharedInstance._playerState==PlayerController.PlayerState.Jumping||PlayerController._sharedInstance._playerState==PlayerController.PlayerState.HitByBoss){if(GameDataManager.GetIsTutorialClear())PlayerController._sharedInstance.SetDieState(true);else PlayerController._sharedInstance.SetTutorialDieState();}}
else if(coll.tag=="MonsterRagdoll"){GameUIController._sharedInstance._questUICtrl.ProcessQuestClear(GameManager.QuestType.DroptheCorpse,1);}}
/// <summary>
/// Height stays 0; only x and z follow.
/// </summary>
void Update() {transform.position=new Vector3(_mainCamera.transform.position.x,0,_mainCamera.transform.position.z);}}
