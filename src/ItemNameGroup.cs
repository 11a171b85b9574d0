/*
 * Slides one of four power-up banners into view when SkillManager reports that pickup, then hides
 * it again after a pause. Each frame the four handlers check their flag. A set flag moves that
 * banner to world y 0, sends the other three back to the rest height, resets the timer and clears
 * the flag so it fires once. While the banner sits exactly at y 0 the timer runs, and after 1.5 s
 * the banner returns.
 */
using UnityEngine;

public class ItemNameGroup : MonoBehaviour {
	
	public GameObject scoreLevel;
	public GameObject magnet;
	public GameObject superBullet;
	public GameObject speedUp;
	//动态参数
	public iTween.EaseType easeType;
	//内部使用参数
	float time;
	/// <summary>
	/// All four banners return to this height, read from scoreLevel's position in Start.
	/// </summary>
	float startPosY;
	
	int magnetState;
	void Start () {
		startPosY = scoreLevel.transform.position.y;
	}
	
	void Update () {
	ScoreLevel();
	MagnetState();
	SuperBullet();
	SpeedUp();
	}
	
	void ScoreLevel(){
		if(SkillManager.isScoreItem){
			// One timer is shared by all four banners, and a new pickup resets it so the newest
			// banner gets the full 1.5 s.
			time=0;
				iTween.MoveTo(scoreLevel,iTween.Hash(
				"y",0,"time",0.25f,"easetype",easeType
				));
				iTween.MoveTo(magnet,iTween.Hash(
				"y",startPosY,"time",0.25f,"easetype",iTween.EaseType.easeInCirc
				));
				iTween.MoveTo(superBullet,iTween.Hash(
				"y",startPosY,"time",0.25f,"easetype",iTween.EaseType.easeInCirc
				));
				iTween.MoveTo(speedUp,iTween.Hash(
				"y",startPosY,"time",0.25f,"easetype",iTween.EaseType.easeInCirc
				));
			SkillManager.isScoreItem =false;
		}
		// Compares floats exactly, so the timer only runs while y is exactly 0.
		if(scoreLevel.transform.position.y ==0){
			time+=Time.deltaTime;
			if(time >1.5f){
				// Hiding uses a 0.3 s easeInBack, while banners pushed aside by another pickup use
				// a 0.25 s easeInCirc.
				iTween.MoveTo(scoreLevel,iTween.Hash(
					"y",startPosY,"time",0.3f,"easetype",iTween.EaseType.easeInBack
					));
				time=0;
			}
		}
	}
	
	void MagnetState(){
		if(SkillManager.isMagnetItem){
			time=0;
				iTween.MoveTo(magnet,iTween.Hash(
				"y",0,"time",0.25f,"easetype",easeType
				));
				iTween.MoveTo(scoreLevel,iTween.Hash(
					"y",startPosY,"time",0.25f,"easetype",iTween.EaseType.easeInCirc
					));
				iTween.MoveTo(superBullet,iTween.Hash(
				"y",startPosY,"time",0.25f,"easetype",iTween.EaseType.easeInCirc
				));
				iTween.MoveTo(speedUp,iTween.Hash(
				"y",startPosY,"time",0.25f,"easetype",iTween.EaseType.easeInCirc
				));
			// Clearing the flag here keeps the slide from restarting every frame.
			SkillManager.isMagnetItem =false;
		}
		if(magnet.transform.position.y ==0){
			time+=Time.deltaTime;
			if(time >1.5f){

				iTween.MoveTo(magnet,iTween.Hash(
					"y",startPosY,"time",0.3f,"easetype",iTween.EaseType.easeInBack
					));
				time=0;
			}
		}
	}
	
	void SuperBullet(){
		if(SkillManager.isSuperBullet){
			time=0;
				iTween.MoveTo(superBullet,iTween.Hash(
				"y",0,"time",0.25f,"easetype",easeType
				));
				iTween.MoveTo(scoreLevel,iTween.Hash(
					"y",startPosY,"time",0.25f,"easetype",iTween.EaseType.easeInCirc
					));
				iTween.MoveTo(magnet,iTween.Hash(
				"y",startPosY,"time",0.25f,"easetype",iTween.EaseType.easeInCirc
				));
				iTween.MoveTo(speedUp,iTween.Hash(
				"y",startPosY,"time",0.25f,"easetype",iTween.EaseType.easeInCirc
				));
			SkillManager.isSuperBullet=false;
		}
		if(superBullet.transform.position.y ==0){
			time+=Time.deltaTime;
			if(time >1.5f){
				iTween.MoveTo(superBullet,iTween.Hash(
					"y",startPosY,"time",0.3f,"easetype",iTween.EaseType.easeInBack
					));
				time=0;
			}
		}
	}
	
	void SpeedUp(){
		if(SkillManager.isSpeedUp){
			time=0;
				iTween.MoveTo(speedUp,iTween.Hash(
				"y",0,"time",0.25f,"easetype",easeType
				));
				iTween.MoveTo(scoreLevel,iTween.Hash(
					"y",startPosY,"time",0.25f,"easetype",iTween.EaseType.easeInCirc
					));
				iTween.MoveTo(magnet,iTween.Hash(
				"y",startPosY,"time",0.25f,"easetype",iTween.EaseType.easeInCirc
				));
				iTween.MoveTo(superBullet,iTween.Hash(
				"y",startPosY,"time",0.25f,"easetype",iTween.EaseType.easeInCirc
				));
			SkillManager.isSpeedUp=false;
		}
		if(speedUp.transform.position.y ==0){
			time+=Time.deltaTime;
			if(time >1.5f){
				iTween.MoveTo(speedUp,iTween.Hash(
					"y",startPosY,"time",0.3f,"easetype",iTween.EaseType.easeInBack
					));
				time=0;
			}
		}
	}
}
